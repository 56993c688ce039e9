/*
 * Holds the three difficulty sets of this stage and relays Init and Draw to them. Init resets
 * every set, while Draw runs only the one matching Cfg.eDifficulty.
 */
using AldeRen;

namespace RalriNix._10_Play.G3.Wave._06
{
    /// <summary>
    /// 【基底クラス】
    /// ゲーム開始後　全ての敵が移動を開始 「自機」は移動無効
    /// ゲーム開始後　OTTで指定された時間を過ぎたならば　「自機」は移動有効
    /// すべての波動が終了するまでゲーム可能
    /// GameForm_Play_Wave_Proc -> 「敵機」「自機」「弾」の描画を行います。
    /// </summary>
    public class Eny06
    {
        #region var

        public Eny06_1N _1N = new Eny06_1N();
        public Eny06_2H _2H = new Eny06_2H();
        public Eny06_3L _3L = new Eny06_3L();

        #endregion

        #region constructor

        public Eny06()
            : base()
        {
        }

        #endregion

        public void Init()
        {
            this._1N.Init();
            this._2H.Init();
            this._3L.Init();
        }

        public void Draw()
        {
            // A difficulty value that matches none of the three cases leaves the frame without any
            // wave drawn.
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N:
                    this._1N.Draw();
                break;
                case EDifficulty._2H:
                    this._2H.Draw();
                break;
                case EDifficulty._3L:
                    this._3L.Draw();
                break;
            }
        }
    }
}
