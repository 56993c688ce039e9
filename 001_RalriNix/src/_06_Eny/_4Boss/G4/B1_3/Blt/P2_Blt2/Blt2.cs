/*
 * Starts 17 Blt1 instances one after another, 0.1 apart on the clock fTime, and passes the enemy
 * position and _isHp0 to each started instance every frame. fTime stops while _isHp0 or
 * Cfg.IsStatus_BraverCollided holds, which delays instances not yet started. Init resets the clock
 * and every instance.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P2_Blt2
{
    public class Blt2
    {
        const int BGNum = 17;
        float fTime;
        const float itv = 0.1f;

        public Blt1[] list = new Blt1[BGNum];

        public Blt2()
        {
            for (int i = 0; i < BGNum; i++)
            {
                list[i] = new Blt1();
            }
        }

        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < BGNum; i++)
            {
                list[i].Init();
            }
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)              // 畫P1 Boss 的打圈圈BULLET
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < BGNum; i++)
            {
                // Instance i starts once fTime exceeds i * 0.1, so the last one (16) waits until
                // 1.6, and the break stops at the first instance not yet due.
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos, _isHp0);
                }
                else
                {
                    break;
                }
            }
        }
    }
}
