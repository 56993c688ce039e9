/*
 * Frame-by-frame driver for a Bezier enemy. Draw adds elapsed time, updates the path and HP check,
 * then draws each qualifying curve's bullet controller at ListCanvas[i][ListFlag[i]]. Init must
 * run before Draw, since InitPrm creates the path and bullet array. The 30 OTT objects are made in
 * the constructor and reset on every Init.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._008
{
    /// <summary>
    /// 路径基础+碰撞
    /// </summary>
    public class Ctrl : CtrlBase
    {
        Vector2 v2Temp;

        const int listOttBltCount = 30;
        public Init init = new Init();//初始化

        List<OTT> listOttBlt = new List<OTT>();
        //构造函数
        public Ctrl()
        {
            listOttBlt.Clear();
            for (int i = 0; i < listOttBltCount; i++)listOttBlt.Add(new OTT(1.1f));  
        }
        /// <summary>
        /// 初始化 
        /// </summary>
        public void Init(float _hp, EBrkType _brk, float _bSpd, int _cttType, int _score)
        {
            BaseInit();

            for (int i = 0; i < listOttBltCount; i++)
            {
                listOttBlt[i].Init();
            }

            init.InitPrm(_hp, _brk, _bSpd, _cttType, _score);

        }//end Init
         /// <summary>
         /// 画
         /// </summary>
        public void Draw()
        {
            // Time counts only while the enemy is alive and moving, but the path still updates
            // every frame.
            if (!init.path.IsHp0 && !init.path.IsOver)
            {
                init.ElpsTime += MovTimeHlp.TElps;
            }

            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);
            if (BaseDraw())
            {
                for (int i = 0; i < init.path.bezierCtrl.ctrl.Num; i++)
                {
                    // Compares against Num / 8.0f. For example, Num = 32 gives 4.0, so index 4 is
                    // skipped and index 5 draws.
                    if (init.path.bezierCtrl.ctrl.ListFlag[i] > init.path.bezierCtrl.ctrl.Num / 8.0f)
                    {
                        v2Temp = init.path.bezierCtrl.ctrl.ListCanvas[i][init.path.bezierCtrl.ctrl.ListFlag[i]];

                        // Indexing listOttBlt by curve requires Num to be at most listOttBltCount.
                        if (listOttBlt[i].Update(Cfg.ItvPlus)) init.listBlt[i].Draw(v2Temp, init.path.IsHp0);
                    }
                }
            }
        }//end Draw
    }//end class
}//end namespace
