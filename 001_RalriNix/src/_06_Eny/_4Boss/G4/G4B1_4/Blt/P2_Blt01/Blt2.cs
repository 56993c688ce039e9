/*
 * Releases 17 Blt1 sub-patterns, one per 0.1 of fTime, and each frame redraws every released one
 * with the same enemy position and HP flag. fTime stops advancing while the HP flag or
 * Cfg.IsStatus_BraverCollided is true.
 */
using Microsoft.Xna.Framework;

using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt01
{
    public class Blt2
    {
        private const int BGNum = 17;

        float fTime = 0;
        private const float itv = 0.1f;

        public Blt1[] list = new Blt1[BGNum];

        public Blt2()
            : base()
        {
            for (int i = 0; i < BGNum; i++)
            {
                // All instances are built once here; Init only resets them.
                list[i] = new Blt1(); ;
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

            #region new
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided) fTime += Cfg.ItvPlus / Res.W;
            
            #endregion

            for (int i = 0; i < BGNum; i++)
            {
                // The first instance that is not due ends the loop.
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos, _isHp0);
                }
                else
                {
                    return;
                }
            }

        }

        


    }
}
