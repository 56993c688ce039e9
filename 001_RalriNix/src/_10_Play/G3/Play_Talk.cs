/*
 * Shows the five G3 dialogue segments tk1–tk5, each with its own speaker icon and its text in the
 * current language. While any segment is open, meaning begun and not yet last, Draw keeps
 * Cfg.IsHit_IncreaseStop true. DrawSub closes a segment by setting IsLast, and Play_Ctrl reads
 * that flag to move the stage on.
 */
namespace RalriNix._10_Play.G3
{
    using RalriNix._08_UI;
    using AldeRen;
    using AldeRen.Talk;
    using System;

    public class Play_Talk : TalkBase
    {
        public AldeRen.Talk.G3.Ctrl txt = new AldeRen.Talk.G3.Ctrl(Cfg.Delay_Talk);
        private MIcon_RD icon姐1 = new MIcon_RD(EIconType.姐);
        private MIcon_RD icon姐2 = new MIcon_RD(EIconType.姐);
        private MIcon_RD icon姐3 = new MIcon_RD(EIconType.姐);
        private MIcon_LD icon妹4 = new MIcon_LD(EIconType.妹);
        private MIcon_RD icon姐5 = new MIcon_RD(EIconType.姐);

        public void Draw()
        {
            // The else-if chain only decides the flag value. The drawing below handles every open
            // segment, even if several are open at once.
            if (this.tk1.IsBegin && !this.tk1.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (this.tk2.IsBegin && !this.tk2.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (this.tk3.IsBegin && !this.tk3.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (this.tk4.IsBegin && !this.tk4.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (this.tk5.IsBegin && !this.tk5.IsLast) Cfg.IsHit_IncreaseStop = true;

            else Cfg.IsHit_IncreaseStop = false;

            if (this.tk1.IsBegin && !this.tk1.IsLast)
            {
                this.DrawIcon(this.icon姐1);
                this.DrawSub(ref this.tk1, this.txt.m1(this.eLang));
            }
            if (this.tk2.IsBegin && !this.tk2.IsLast)
            {
                this.DrawIcon(this.icon姐2);
                this.DrawSub(ref this.tk2, this.txt.m2(this.eLang));
            }
            if (this.tk3.IsBegin && !this.tk3.IsLast)
            {
                this.DrawIcon(this.icon姐3);
                this.DrawSub(ref this.tk3, this.txt.m3(this.eLang));
            }
            if (this.tk4.IsBegin && !this.tk4.IsLast)
            {
                // Segment 4 is the only one using MIcon_LD with EIconType.妹.
                this.DrawIcon(this.icon妹4);
                this.DrawSub(ref this.tk4, this.txt.m4(this.eLang));
            }
            if (this.tk5.IsBegin && !this.tk5.IsLast)
            {
                this.DrawIcon(this.icon姐5);
                this.DrawSub(ref this.tk5, this.txt.m5(this.eLang));
            }
        }

        /// <summary>
        /// The segment is passed by ref so that changes to talkStep and IsLast are written to the
        /// tk field itself. Txt and Pos are parallel lists indexed by talkStep. With three lines,
        /// steps 0–2 are drawn and step 3 sets IsLast, which closes the segment on the next Draw.
        /// </summary>
        public void DrawSub(ref RalriNix._08_UI.Talk _t, MTk _m)
        {
            this.Chk_Mouse(ref _t, ref _m);
            this.Chk_Keyboard(ref _t, ref _m);

            if (_t.talkStep < _m.Txt.Count)
                _t.Draw(_m.Txt[_t.talkStep], _m.Pos[_t.talkStep]);
            else _t.IsLast = true;
        }

        public void Init()
        {
            this.BaseInit();
            this.txt.Init();
            this.icon姐1.Init();
            this.icon姐2.Init();
            this.icon姐3.Init();
            this.icon妹4.Init();
            this.icon姐5.Init();
        }
    }
}
