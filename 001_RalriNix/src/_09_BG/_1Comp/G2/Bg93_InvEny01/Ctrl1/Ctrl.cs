/*
 * Moves one enemy along one of two routes held in its Init object. Init clears both route flags
 * and builds path1. Draw updates and draws path1 while IsPath1 is set. Once IsPath2 is set, Draw
 * builds path2 from path1's current position and then runs path2 instead.
 */
using RalriNix._06_Eny;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;


namespace RalriNix._09_BG._1Comp.G2.Bg93_InvEny01.Ctrl1
{
    /// <summary>
    /// #cav01 敌机01控制类
    /// </summary>
    public class Ctrl : CtrlBase
    {
        private bool IsOver = false;

        /// <summary>
        /// 本类本阶段使用何种Path
        /// </summary>
        public bool IsPath1 = false, IsPath2 = false;
        private float hp;
        private Vector2 spd;

        public Init init = new Init();

        public Ctrl()
        {
            
        }

        public void Init(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend)
        {
            BaseInit();
            IsPath1 = false;
            IsPath2 = false;
            IsOver = false;
            hp = _hp;
            spd = _spd;

            init.InitPrm(_hp, _brk, _spd, _amend);
        }

        public void Draw(SpriteBatch _sb)
        {
            #region
            if (IsPath1)
            {
                init.path1.Update();
                init.path1.Draw_HPCheck(_sb, init.eBrkType);
            }
            else if (IsPath2)
            {
                // The first IsPath2 frame only builds path2 and draws nothing. The route made by
                // the constructor is replaced with a single segment from path1's current position
                // to (-200, -200) scaled by Res.V2, so the enemy leaves from where it already is.
                if (init.path2 == null)
                {
                    Vector2 p1 = init.path1.RealPos;
                    Vector2 p2 = new Vector2(-200, -200) * Res.V2;
                    init.path2 = new Path.Path(new FA1_太空巨蜂Inv(1).fa, spd, hp, 0, Vector2.Zero);
                    init.path2.Path1 = new Path_Type1();
                    init.path2.Path1.Add(new AldeRen.Ptp.PtpOneTime(p1, p2), 0);
                }
                else
                {
                    init.path2.Update();
                    init.path2.Draw_HPCheck(_sb, init.eBrkType);
                }
            }
            #endregion
        }
    }
}
