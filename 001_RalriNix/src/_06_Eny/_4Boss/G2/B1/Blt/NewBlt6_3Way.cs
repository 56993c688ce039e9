/*
 * Fires three streams of up to 150 bullets each from a given position, and each stream aims along
 * a direction that turns every frame. Init must run before Draw, because Draw dereferences the
 * Modules that Init creates. Each Draw advances a shared launch clock and the three direction
 * indices, launches any slots that are due at the current position, then moves, draws and
 * collision-checks each launched bullet.
 */
#region using

using AldeRen;
using Microsoft.Xna.Framework;

#endregion

namespace RalriNix._06_Eny._4Boss.G2.B1.Blt
{
    public class NewBlt6_3Way
    {
        float fTimes;
        
        const int BNum = 150;
        Module m1;
        Module m2;
        Module m3;

        /// <summary>
        /// Holds one stream; a slot whose X is 9999 has not been launched yet.
        /// </summary>
        private class Module
        {
            public Vector2[] P = new Vector2[BNum]; //位置
            public bool[] IsStorm = new bool[BNum];
            public float[] ro = new float[BNum];
            public int[] intRo = new int[BNum];

            public float roTime;
            public Module(float _fRoTimes, int _bnum)
            {
                P = new Vector2[_bnum];
                IsStorm = new bool[_bnum];
                ro = new float[_bnum];
                intRo = new int[_bnum];

                roTime = _fRoTimes;
                for (int c = 0; c < _bnum; c++)
                {
                    P[c] = new Vector2();
                    P[c].X = 9999f;
                }
            }
        }



        public void Init()
        {
            fTimes = 0f;
            // The streams start 1200 steps apart, which is a third of the 0–3599 index range, and
            // each turns by the same amount per Draw.
            m1=new Module(0,BNum);
            m2=new Module(1200,BNum);
            m3=new Module(2400,BNum);
        }


        float itv = 0.3f;
        float spd = 130;


        float roSpd = 2800;


        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // With itv at 0.3, bullet i launches once fTimes passes i × 0.3. For example, bullet
            // 10 needs fTimes above 3.0, which means accumulated TElps above 0.3.
            fTimes += MovTimeHlp.TElps * 10;

            m1.roTime += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            // Any value above 3599 resets to 0, so the truncated index never passes 3599.
            if (m1.roTime > 3599) m1.roTime = 0;

            m2.roTime += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            if (m2.roTime > 3599) m2.roTime = 0;

            m3.roTime += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * roSpd;
            if (m3.roTime > 3599) m3.roTime = 0;


            for (int i = 0; i < BNum; i++)
            {

                // Slots launch in index order, so the first slot that is not yet due ends the
                // whole call.
                if (fTimes > i * itv)
                {
                    MovBlt1(i, _enyPos);
                    MovBlt2(i, _enyPos);
                    MovBlt3(i, _enyPos);
                }
                else
                {
                    return;
                }
            }




        }

        void MovBlt1(int i, Vector2 _pos)
        {
            //初始化
            if (m1.P[i].X == 9999)
            {
                // On launch, the slot takes the given position and freezes the current index in
                // intRo as its travel direction. Nothing sets X back to 9999, so each slot fires
                // only once per Init.
                m1.P[i] = _pos;
                m1.ro[i] = -(Cir.c3600.ro[(int)m1.roTime] + Cir.c0360.ro[90]);
                m1.intRo[i] = (int) m1.roTime;
            }



            // 完成第一步方向移动 move
            m1.P[i] += Cir.c3600.cir[m1.intRo[i]] * Cfg.ItvPlus * spd;


            Game1.Ctt.c.draw菱形红(m1.P[i], m1.ro[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(m1.P[i]);
        }

        /// <summary>
        /// Follows the same steps as MovBlt1, applied to stream m2.
        /// </summary>
        void MovBlt2(int i, Vector2 _pos)
        {
            //初始化
            if (m2.P[i].X == 9999)
            {
                m2.P[i] = _pos;
                m2.ro[i] = -(Cir.c3600.ro[(int)m2.roTime] + Cir.c0360.ro[90]);
                m2.intRo[i] = (int)m2.roTime;
            }


            // 完成第一步方向移动 move
            m2.P[i] += Cir.c3600.cir[m2.intRo[i]] * Cfg.ItvPlus * spd;


            Game1.Ctt.c.draw菱形红(m2.P[i], m2.ro[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(m2.P[i]);
        }


        /// <summary>
        /// Follows the same steps as MovBlt1, applied to stream m3.
        /// </summary>
        void MovBlt3(int i, Vector2 _pos)
        {
            //初始化
            if (m3.P[i].X == 9999)
            {
                m3.P[i] = _pos;
                m3.ro[i] = -(Cir.c3600.ro[(int)m3.roTime] + Cir.c0360.ro[90]);
                m3.intRo[i] = (int)m3.roTime;
            }


            // 完成第一步方向移动 move
            m3.P[i] += Cir.c3600.cir[m3.intRo[i]] * Cfg.ItvPlus * spd;


            Game1.Ctt.c.draw菱形红(m3.P[i], m3.ro[i], Game1.sbBltA);
            Game1.coll._04x04_ForBraver(m3.P[i]);
        }
    }
}
