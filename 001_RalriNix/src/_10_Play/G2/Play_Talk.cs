/*
 * Shows the eight G2 talks. Each talk tkN, once begun and until it is last, draws the current line
 * of its txt message for the current language, and finishing a talk sets the IsLast flag that the
 * stage logic polls. While any talk is open, Cfg.IsHit_IncreaseStop is held true, and it is
 * cleared otherwise.
 */
using RalriNix._08_UI;
using System;
using System.Linq;

namespace RalriNix._10_Play.G2
{
    public class Play_Talk : TalkBase
    {

        /// <summary>
        /// True once talk 6's step has reached or passed the line count for the current language.
        /// </summary>
        public bool IsOver_Talk6 { get { return tk6.talkStep >= txt.m6(eLang).Txt.Count; } }

        //==========================================================================
        public AldeRen.Talk.G2.Ctrl txt = new AldeRen.Talk.G2.Ctrl(Cfg.Delay_Talk);

        //--------------------------------------
        private AldeRen.Talk.MIcon_RD icon妹1 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.妹);
        private AldeRen.Talk.MIcon_RD icon妹2 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.妹);
        private AldeRen.Talk.MIcon_RD icon妹3 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.妹);
        private AldeRen.Talk.MIcon_RD icon妹4 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.妹);
        private AldeRen.Talk.MIcon_RD icon妹5 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.妹);
        private AldeRen.Talk.MIcon_RD icon妹6 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.妹);
        private AldeRen.Talk.MIcon_RD icon妹7 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.妹);
        private AldeRen.Talk.MIcon_RD icon妹8 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.妹);

        public void Init()
        {
            BaseInit();
            txt.Init();
            icon妹1.Init();
            icon妹2.Init();
            icon妹3.Init();
            icon妹4.Init();
            icon妹5.Init();
            icon妹6.Init();
            icon妹7.Init();
            icon妹8.Init();
        }

        /// <summary>
        /// The if/else chain only decides the shared flag. The draws below are independent, so two
        /// open talks would both draw. Talks 5 and 7 draw no icon, and all the others use icon妹1.
        /// </summary>
        public void Draw()
        {
            //------------        
            if (tk1.IsBegin && !tk1.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (tk2.IsBegin && !tk2.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (tk3.IsBegin && !tk3.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (tk4.IsBegin && !tk4.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (tk5.IsBegin && !tk5.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (tk6.IsBegin && !tk6.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (tk7.IsBegin && !tk7.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (tk8.IsBegin && !tk8.IsLast) Cfg.IsHit_IncreaseStop = true;
            else Cfg.IsHit_IncreaseStop = false;

            //------------
            if (tk1.IsBegin && !tk1.IsLast) { DrawIcon(icon妹1); DrawSub(ref tk1, txt.m1(eLang)); }
            if (tk2.IsBegin && !tk2.IsLast) { DrawIcon(icon妹1); DrawSub(ref tk2, txt.m2(eLang)); }
            if (tk3.IsBegin && !tk3.IsLast) { DrawIcon(icon妹1); DrawSub(ref tk3, txt.m3(eLang)); }
            if (tk4.IsBegin && !tk4.IsLast) { DrawIcon(icon妹1); DrawSub(ref tk4, txt.m4(eLang)); }
            if (tk5.IsBegin && !tk5.IsLast) { DrawSub(ref tk5, txt.m5(eLang)); }
            if (tk6.IsBegin && !tk6.IsLast) { DrawIcon(icon妹1); DrawSub(ref tk6, txt.m6(eLang)); }
            if (tk7.IsBegin && !tk7.IsLast) { DrawSub(ref tk7, txt.m7(eLang)); }
            if (tk8.IsBegin && !tk8.IsLast) { DrawIcon(icon妹1); DrawSub(ref tk8, txt.m8(eLang)); }

        }

        /// <summary>
        /// The input checks run before the bounds test, so a step they move is compared with the
        /// line count before it is used as an index. For example, with 3 lines, step 3 sets IsLast
        /// instead of reading Txt[3]. Pos is indexed with the same step, so it needs at least as
        /// many entries as Txt.
        /// </summary>
        public void DrawSub(ref Talk _t, AldeRen.Talk.MTk _m)
        {
            Chk_Mouse(ref _t, ref _m);
            Chk_Keyboard(ref _t, ref _m);
            if (_t.talkStep >= _m.Txt.Count) _t.IsLast = true;
            else _t.Draw(_m.Txt[_t.talkStep], _m.Pos[_t.talkStep]);
        }
    }
}
