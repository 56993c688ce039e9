/*
 * Holds one bullet stream: per-bullet arrays sized by the constructor argument, plus the angle
 * counter fRoTimes, which the owner advances and reads when a bullet spawns.
 */
using System;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt4
{
    public class G1_BossBlt_4_L_BltModel
    {
        public Single fRoTimes;
        public Vector2[] Pos;
        public Single[] fRo;
        public Int32[] intRo;
        public Boolean[] isNeedDraw;

        public G1_BossBlt_4_L_BltModel(Int32 _num)
        {
            Pos = new Vector2[_num];
            fRo = new Single[_num];
            intRo = new Int32[_num];
            isNeedDraw = new Boolean[_num];
        }
    }
}
