/*
 * Init builds a fresh list of PtpOneTime entries that each run from Vector2.Zero to a random
 * offset, and Update advances all of them together.
 */
using AldeRen;

using Microsoft.Xna.Framework;

using System.Collections.Generic;

using AldeRen.Ptp;

namespace RalriNix._00_Hlp.BreakCtrl_Eny
{
    public class EnyBreaksRanDirHlp
    {
        const int minNum = 3, maxNum = 5;

        public List<PtpOneTime> listPtp;

        Vector2 v2Ed;

        public void Init()
        {
            this.listPtp = new List<PtpOneTime>();

            for (int i = 0; i <= RanHlp.Int(minNum, maxNum); i++)
            {
                // Each end point lies within ±30 on both axes before it is scaled by Res.V2.
                v2Ed = new Vector2(RanHlp.Flt(-30, 30), RanHlp.Flt(-30, 30)) * Res.V2;

                this.listPtp.Add(new PtpOneTime(Vector2.Zero, v2Ed));
            }
        }

        public void Update()
        {
            for (int i = 0; i < this.listPtp.Count; i++) this.listPtp[i].Update_Q(Spd.E0045);
        }
    }
}
