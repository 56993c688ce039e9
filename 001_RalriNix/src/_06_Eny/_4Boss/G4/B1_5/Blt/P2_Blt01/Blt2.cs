/*
 * Runs 17 Blt1 instances in sequence, starting instance i once fTime exceeds i * 0.1 and
 * forwarding the enemy position and HP flag to each started one. fTime holds still while HP is
 * zero or Cfg.IsStatus_BraverCollided is true.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P2_Blt01
{
    public class Blt2
    {
        const int BGNum = 17;

        float fTime;

        const float itv = 0.1f;

        public Blt1[] list;

        /// <summary>
        /// Instances are created once here; Init only resets them, so it must be called before
        /// Draw.
        /// </summary>
        public Blt2()
        {
            list = new Blt1[BGNum];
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

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < BGNum; i++)
            {
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos, _isHp0);
                }
                else
                {
                    // Start times rise with i, so the first instance not yet due ends the loop.
                    return;
                }
            }
        }


    }
}
