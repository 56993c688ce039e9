/*
 * Runs the bomb. While idle it polls input and starts a bomb when InputChk.IsL is held and bombs
 * remain, then each frame advances a timer and draws the effect chosen by Cfg.eBombType. When the
 * timer passes Cfg.BombTimeLmt, one bomb is taken from Game1.hit槽, the effect is reset through its
 * Init, and the controller goes idle. A key still held then starts the next bomb on the following
 * frame if bombs remain.
 */
using AldeRen;
using RalriNix._00_Hlp;
using Microsoft.Xna.Framework;

namespace RalriNix._01_Braver.Bomb
{
    public class Ctrl
    {
        private _1_DefenseField _1_护盾 = new _1_DefenseField();
        private _2_BulletTime _2_子弹时间 = new _2_BulletTime();

        /// <summary>
        /// Both flags mirror the same key state, one the inverse of the other, and they are
        /// refreshed only while no bomb is running.
        /// </summary>
        private bool isMouseRBDown, isMouseRBUp;
        private bool isBegin;
        public bool IsBegin { get { return isBegin; } }
        private float fTime;

        public Ctrl()
        {
            Init();
        }
        public void Init()
        {
            _1_护盾.Init();
            _2_子弹时间.Init();

            isMouseRBDown = false;
            isMouseRBUp = true;
            isBegin = false;

            fTime = 0f;
        }

        public void Draw()
        {
            // With no bombs counted by Game1.hit槽, nothing is polled or drawn, including a bomb
            // already running.
            if (Game1.hit槽.GetBombCount == 0)
                return;

            if (!isBegin)
            {
                Draw_CheckKeyState();
                Draw_CheckIsBegin();
            }

            if (isBegin)
            {
                // The timer starts from zero at activation, so a bomb lasts until its accumulated
                // TElps first exceeds Cfg.BombTimeLmt.
                fTime += MovTimeHlp.TElps;

                if (Cfg.eBombType == EBombType.DefenseField)
                    _1_护盾.Draw(Game1.Braver.PReal);
                else if (Cfg.eBombType == EBombType.BulletTime)
                    _2_子弹时间.Draw();

                switch(Cfg.eBombType)
                {
                    case EBombType.DefenseField:
                        _1_护盾.Draw(Game1.Braver.PReal);
                        break;

                    case EBombType.BulletTime:
                        _2_子弹时间.Draw();
                        break;
                }

                if (fTime > Cfg.BombTimeLmt)
                {
                    Game1.hit槽.DecreaseBomb();
                    isBegin = false;

                    switch(Cfg.eBombType)
                    {
                        case EBombType.DefenseField:
                            _1_护盾.Init();
                            break;

                        case EBombType.BulletTime:
                            _2_子弹时间.Init();
                            break;
                    }
                }
            }
        }

        private void Draw_CheckKeyState()
        {
            if (InputChk.IsL)
            { isMouseRBDown = true; isMouseRBUp = false; }
            else
            { isMouseRBDown = false; isMouseRBUp = true; }
        }
        private void Draw_CheckIsBegin()
        {
            // Two separate counts gate the start: Cfg.BombCount here and Game1.hit槽.GetBombCount
            // at the top of Draw.
            if (Cfg.BombCount > 0)
                if (isMouseRBDown && !isMouseRBUp)
                    if (!isBegin)
                    {
                        isBegin = true;
                        fTime = 0f;
                    }
        }
    }
}
