/*
 * Starts 17 Blt1 instances one after another: instance i is drawn once fTime passes i * 0.1, and
 * the loop stops at the first instance not yet due. The clock stops while _isHp0 is true or
 * Cfg.IsStatus_BraverCollided is set. Init resets the clock together with every instance.
 */
using System;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt01
{
    public class Blt2
    {
        private const Int32 BGNum = 17;
        private Single fTime = 0;
        private const Single itv = 0.1f;

        public Blt1[] list = new Blt1[BGNum];
        public Blt2()
        {
            for (Int32 i = 0; i < BGNum; i++)
            { list[i] = new Blt1(); }
        }
        public void Init()
        {
            fTime = 0;
            for (Int32 i = 0; i < BGNum; i++)
            {
                list[i].Init();
            }
        }

        public void Draw(Vector2 _enyPos, Boolean _isHp0)
        {
            if (_isHp0 == false && Cfg.IsStatus_BraverCollided == false)
                fTime += Cfg.ItvPlus / Res.W;
            for (Int32 i = 0; i < BGNum; i++)
            {
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos, _isHp0);
                }
                else { return; }
            }
        }
    }
}
