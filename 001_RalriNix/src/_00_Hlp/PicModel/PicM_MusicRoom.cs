/*
 * Holds one music-room track entry as plain properties, and defines a small particle whose
 * constructor randomises its state.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.PicModel;
using RalriNix._00_Hlp.Effect2D.Ptc;
using AldeRen;

namespace RalriNix._00_Hlp.PicModel
{
    public class PicM_MusicRoomData
    {
        public int _1_Num { get; set; }

        public string _2_MusicName { get;set; }

        public string _3_AuthorName { get; set; }

        public string _4_AlbumsName { get; set; }

        public bool _5_IsPlaying { get; set; }
    }


    public class PicM_MusicRoomPtc
    {
        internal Vector2 v2Pos_Amend;
        internal float fTime = 0f;
        internal float spd = 0f;
        internal float scale = 0f;
        public PicM_MusicRoomPtc(List<Vector2> _listP)
        {
            // Offset, speed and scale are random and multiplied by Res.W; the offset spans ±50 on
            // each axis.
            v2Pos_Amend = new Vector2(RanHlp.Flt(-50f, 50f), RanHlp.Flt(-50f, 50f)) * Res.W;
            // Only the count of _listP is used: fTime starts at a whole number from RanHlp.Int(0,
            // Count - 1).
            fTime = RanHlp.Int(0, _listP.Count - 1);
            spd = RanHlp.Flt(30f, 50f) * Res.W;
            scale = RanHlp.Flt(0.08f, 0.16f) * Res.W;
        }
    }
}
