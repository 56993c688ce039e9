/*
 * Holds the two routes for Ctrl1.Ctrl. InitPrm builds a fresh path1, resets ott1, and sets path2
 * to null, which makes Ctrl1.Ctrl rebuild path2 on its next IsPath2 frame.
 */
using RalriNix._06_Eny;
using RalriNix._09_BG._1Comp.G2.Bg93_InvEny01.Path;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;


namespace RalriNix._09_BG._1Comp.G2.Bg93_InvEny01.Ctrl1
{
    public class Init : InitBase
    {
        #region 自然path，分path1和path2
        public Path.Path path1;
        public Path.Path path2;
        #endregion

        public float EnyItv = 0.22f;
        public OTT ott1 = new OTT(0.5f);

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend)
        {
            this.Init(_brk);

            #region
            path1 = new Path.Path(new FA1_太空巨蜂Inv(1).fa, _spd, _hp, 0, _amend);
            path2 = null;
            #endregion

            #region
            ott1.Init();
            #endregion
        }
    }
}
