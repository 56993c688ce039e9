/*
 * Declares two wave classes, W00 and W01, that add nothing beyond WaveBase.
 */
using Microsoft.Xna.Framework;
using AldeRen;

using RalriNix._06_Eny._3C;

namespace RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1_Magic._5
{
    public class W00 :WaveBase
    {
        public W00()
        {

        }
    }

    public class W01 : WaveBase
    {
        public W01()
        {

        }
    }
}
