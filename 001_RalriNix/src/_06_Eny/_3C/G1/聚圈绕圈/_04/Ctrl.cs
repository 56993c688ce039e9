/*
 * Controls one circling enemy. The constructor stores every parameter, so the argument-free Init
 * can rebuild the path and bullets from them at any time. Each Draw advances time and updates the
 * path and HP check. It then uses the path's four phase flags to decide whether blt3 fires from
 * the current position.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._3C.G1.聚圈绕圈._04
{
    public class Ctrl: CtrlBase
    {
        #region Init Parameter

        /// <summary>
        /// These copies let Init() rebuild state without the caller passing the parameters again.
        /// </summary>
        private float hp;
        private AldeRen.EBrkType brk;
        private Vector2 spd;
        private Vector2 amend;

        private Vector2 center;
        private float r;
        private float r2;
        private int cirTime;

        private int score;

        #endregion

        #region Init

        public Init init = new Init();
        public Ctrl(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirTime, int _score)
        {
            hp = _hp;
            brk = _brk;
            spd = _spd;
            amend = _amend;
            center = _center;
            r = _r;
            r2 = _r2;
            cirTime = _cirTime;

            score = _score;
        }

        /// <summary>
        /// Must run before Draw, because init.path stays null until InitPrm creates it.
        /// </summary>
        public void Init()
        {
            BaseInit();
            init.InitPrm(hp, brk, spd, amend, center, r, r2, cirTime, score);
        }

        #endregion

        #region Draw

        public void Draw()
        {
            // Unlike the sibling controls, time keeps running after HP hits zero and stops only
            // when the path is over.
            if (!init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;

            init.path.Update(); init.path.Draw_HPCheck(init.eBrkType);

            // The inherited chkPathType sets ePathType from the four path flags, and the switch
            // below reads it.
            chkPathType(init.path.Path1, init.path.Path2, init.path.Path3, init.path.Path4 );

            switch (ePathType)
            {
                // Each phase has its own firing check; T2 and T3 also depend on isFirstRun. Every
                // phase fires the same blt3 from RealPos.
                case AldeRen.EPathType.T1: if (IsT1(init.path.Path1)) 
                    {
                        init.blt3.Draw(init.path.RealPos, init.path.IsHp0); }
                    break;

                case AldeRen.EPathType.T2: if (IsT2(init.path.Path2, init.path.isFirstRun))
                    {
                        init.blt3.Draw(init.path.RealPos, init.path.IsHp0); }
                    break;

                case AldeRen.EPathType.T3: if (IsT3(init.path.Path3, init.path.isFirstRun)) 
                    {
                        init.blt3.Draw(init.path.RealPos, init.path.IsHp0); }
                    break;

                case AldeRen.EPathType.T4: if (IsT4(init.path.Path4))
                    {
                        init.blt3.Draw(init.path.RealPos, init.path.IsHp0); }
                    break;
            }
        }

        #endregion
    }
}
