/*
 * Staggers seventeen Blt1 instances: Init resets them together, and Draw forwards to instance i
 * once fTime exceeds i * 0.1, so instance 3 starts after 0.3. The clock pauses while _isHp0 or
 * Cfg.IsStatus_BraverCollided is true, yet instances already started keep receiving Draw calls.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace RalriNix._06_Eny._4Boss.G4.B1_7.Blt.P2_Blt01
{
    public class Blt2
    {
        public Blt1[] list = new Blt1[BGNum];

        const int BGNum = 17;
        float fTime = 0;
        const float itv = 0.1f;

        public Blt2()
        {
            for (int i = 0; i < BGNum; i++)
                list[i] = new Blt1();
        }

        public void Init()
        {
            fTime = 0;
            for (int i = 0; i < BGNum; i++)
                list[i].Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < BGNum; i++)
            {
                if (fTime > i * itv)
                    list[i].Draw(_enyPos, _isHp0);
                else
                    return;
            }
        }
    }
}
