/*
 * Provides the magic3 wave in three difficulty variants behind one Magic wrapper, which inits all
 * three and draws only the one matching Cfg.eDifficulty. Each variant runs one W00 pattern from
 * its difficulty's namespace and reports through WaveEnyBase state: listWaveED[0] mirrors the
 * pattern's isCplt1, and IsAllWaveCplt is what the controller's GetIsOver_07_magic3 reads. Once
 * IsOverDelay is true, Draw returns at once. Magic bullets are cleared on every drawn frame before
 * the pattern draws, and again on the frame it reports completion.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny;

namespace RalriNix._10_Play.G4.Wave._09_Magic3未使用
{
    /// <summary>stg4 的magic3</summary>
	public class Magic
    {
        #region ・外部相关
        public Magic_1N _1N = new Magic_1N();

        public Magic_2H _2H = new Magic_2H();

        public Magic_3L _3L = new Magic_3L();

        #endregion



        public Magic() { }

        public void Init()
        {
            this._1N.Init();
            this._2H.Init();
            this._3L.Init();
        }

        public void Draw()
        {
            // Any difficulty value other than these three draws nothing.
            switch (Cfg.eDifficulty)    //根据难易度分开，执行波。 GET(StghampCtrl_04_Ctrl波开头)
            {
                case AldeRen.EDifficulty._1N: this._1N.Draw(); break;
                case AldeRen.EDifficulty._2H: this._2H.Draw(); break;
                case AldeRen.EDifficulty._3L: this._3L.Draw(); break;
            }
        }
    }

    /// <summary>stg4的magic3_1N(可以改变时间)</summary>
	public class Magic_1N : WaveEnyBase
    {
        Wave.Wave_1N._1Eny1_Magic._3.W00 w0 = new Wave.Wave_1N._1Eny1_Magic._3.W00();
        AldeRen.OTT ott00 = new AldeRen.OTT(2.0f);

        public Magic_1N()
        {
            // WaveCount is 1 because each variant runs only the single W00 pattern.
            this.WaveCount = 1;
        }

        /// <summary>根据是否是刚开始，初始化敌人的结构体。　高难度的初始化也可以比较。</summary>
        public void Init()
        {
            // BaseInit runs first so the base completion state is reset before the pattern and
            // timer restart.
            BaseInit();
            w0.Init();
            ott00.Init();
        }

        /// <summary>Wave总括</summary>
        public void Draw()
        {
            // Once IsOverDelay is true nothing below runs, including the bullet clears.
            if (IsOverDelay) return;

            //●执行完了的波结论
            this.listWaveED[0] = w0.isCplt1;

            //●magic3的删除结论
            this.Draw_4_结界Chk_Complex();

            //●一星级的子弹全部删除后
            Game1.ClearMagicColl_All();

            //●绘图总括
            w0.Draw();

            //●Wave的完了结论。
            if (w0.isCplt1)
            {
                // Set on each frame the pattern reports completion; this is the flag the
                // controller polls for this wave.
                IsAllWaveCplt = true;         //完了结论

                IsOverDelayChk();            //２秒延迟

                Game1.ClearMagicColl_All();
            }

        }

        /// <summary>magic3的删除结论</summary>
        private void Draw_4_结界Chk_Complex()
        {


        }
    }

    /// <summary>stg4的magic3_2H(可以改变时间)</summary>
	public class Magic_2H : WaveEnyBase
    {
        Wave.Wave_2H._1Eny1_Magic._3.W00 w0 = new Wave.Wave_2H._1Eny1_Magic._3.W00();
        AldeRen.OTT ott00 = new AldeRen.OTT(2.0f);

        public Magic_2H()
        {
            // Same flow as the normal variant, using the hard W00 pattern.
            this.WaveCount = 1;
        }

        /// <summary>根据是否是刚开始，初始化敌人的结构体。　高难度的初始化也可以比较。</summary>
        public void Init()
        {
            BaseInit();
            w0.Init();
            ott00.Init();
        }

        /// <summary>Wave总括</summary>
        public void Draw()
        {
            if (IsOverDelay) return;

            //●执行完了的波结论
            this.listWaveED[0] = w0.isCplt1;

            //●magic3的删除结论
            this.Draw_4_结界Chk_Complex();

            //●一星级的子弹全部删除后
            Game1.ClearMagicColl_All();

            //●绘图总括
            w0.Draw();

            //●Wave的完了结论。
            if (w0.isCplt1)
            {
                IsAllWaveCplt = true;         //完了结论
                IsOverDelayChk();            //２秒延迟

                Game1.ClearMagicColl_All();
            }

        }

        /// <summary>magic3的删除结论</summary>
        private void Draw_4_结界Chk_Complex()
        {


        }
    }

    /// <summary>stg4的magic3_3L(可以改变时间)</summary>
    public class Magic_3L : WaveEnyBase
    {
        Wave.Wave_3L._1Eny1_Magic._3.W00 w0 = new Wave.Wave_3L._1Eny1_Magic._3.W00();
        AldeRen.OTT ott00 = new AldeRen.OTT(2.0f);

        public Magic_3L()
        {
            // Same flow as the normal variant, using the lunatic W00 pattern.
            this.WaveCount = 1;
        }

        /// <summary>根据是否是刚开始，初始化敌人的结构体。　高难度的初始化也可以比较。</summary>
        public void Init()
        {
            BaseInit();
            w0.Init();
            ott00.Init();
        }

        /// <summary>Wave总括</summary>
        public void Draw()
        {
            if (IsOverDelay) return;

            //●执行完了的波结论
            this.listWaveED[0] = w0.isCplt1;

            //●magic3的删除结论
            this.Draw_4_结界Chk_Complex();

            //●一星级的子弹全部删除后
            Game1.ClearMagicColl_All();

            //●绘图总括
            w0.Draw();

            //●Wave的完了结论。
            if (w0.isCplt1)
            {
                IsAllWaveCplt = true;         //完了结论
                IsOverDelayChk();            //２秒延迟

                Game1.ClearMagicColl_All();
            }

        }

        /// <summary>magic3的删除结论</summary>
        private void Draw_4_结界Chk_Complex()
        {


        }
    }
}
