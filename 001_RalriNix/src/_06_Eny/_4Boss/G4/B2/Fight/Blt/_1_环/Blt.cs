/*
 * Fires a staggered series of bullet rings from an emitter point, eight bullets per Model. Draw
 * runs every frame and moves and renders the bullets. A shared timer fTime advances only while the
 * boss has HP. When it passes i * itv, model i plays its sound once and seeds all its bullets at
 * the current emitter position. Init must run before the pattern is reused.
 */
using AldeRen;
using Microsoft.Xna.Framework;
namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._1_环
{
    public class Blt
    {
        public bool IsOver;
        private float fTime;
        private int count = 100;
        private float itv = 0.08f;
        private float spd = 1f;

        public Model[] list;

        public class Model
        {
            private const int count = 8;
            public bool isPlaySE = false;
            public Vector2[] p = new Vector2[count];
            public bool[] IsStorm = new bool[count];

            public Model()
            {
                for (int i = 0; i < p.Length; i++) p[i] = new Vector2(9999, 9999);
            }
            public void Init()
            {
                isPlaySE = false;
                for (int i = 0; i < p.Length; i++)
                {
                    p[i].X = 9999;
                    IsStorm[i] = false;
                }
            }
        }

        public Blt(int _bltCount, float _itv, float _spd)
        {
            count = _bltCount;
            itv = _itv;
            spd = _spd;
            list = new Model[count];
            for (int i = 0; i < list.Length; i++) list[i] = new Model();
        }
        public void Init()
        {
            IsOver = false;
            fTime = 0;
            for (int i = 0; i < list.Length; i++) list[i].Init();
        }

        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (!_isHp0) fTime += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < list.Length; i++)
            {
                // Thresholds rise with i, so the loop returns at the first model that is not yet
                // due. With itv 0.08 and fTime 0.2, models 0, 1 and 2 run, and model 3 (due at
                // 0.24) ends the frame. At fTime 0 nothing fires, because the test is strict.
                if (fTime > i * itv)
                {
                    PlaySE(i);

                    // An X of 9999 marks a model that has not launched yet. Model.Init resets only
                    // X, which is the only field this check reads.
                    if (list[i].p[0].X == 9999) for (int j = 0; j < list[i].p.Length; j++) list[i].p[j] = _p;
                    for (int j = 0; j < list[i].p.Length; j++)
                    {
                        // Bullets flagged IsStorm by outside code are frozen: they are not moved,
                        // not drawn and get no collision box.
                        if (!list[i].IsStorm[j])
                        {
                            list[i].p[j] += Cir.c0008.cir[j] * Cfg.ItvPlus * spd;
                            Draw_Blt(list[i].p[j]);
                        }
                    }
                }
                else
                    return;
            }
        }

        private void Draw_Blt(Vector2 _p)
        {
            Game1.Ctt.c.drawpicModel(Game1.sbBltA, _p, Game1.Ctt.cShot.Pic_BltSmallRed);
            Game1.coll._04x04_ForBraver(_p);
        }
        private void PlaySE(int i)
        {
            if (list[i].isPlaySE == false)
            {
                list[i].isPlaySE = true;
                Game1.SE.PlaySE_EnyShot1(0.1f);
            }
        }
    }
}
