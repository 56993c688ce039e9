/*
 * Draws the G4 dialogue scripts tk1, tk2 and tk3 from TalkBase, each only while it has begun and
 * is not yet marked IsLast, with text chosen by eLang.
 */
using System;
using System.Linq;
using RalriNix._08_UI;

namespace RalriNix._10_Play.G4
{
    public class Play_Talk : TalkBase
    {
        //Talk
        public AldeRen.Talk.G4.Ctrl txt = new AldeRen.Talk.G4.Ctrl(Cfg.Delay_Talk);


        //Common
        AldeRen.Talk.MIcon_RD icon姐1 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.姐);


        public Play_Talk() { }
        public void Init()
        {
            BaseInit();
            txt.Init();

            //Common
            icon姐1.Init();
        }
        public void Draw()
        {
            if (tk1.IsBegin && !tk1.IsLast)
            {
                DrawSub(ref tk1, txt.m1(eLang));
            }

            if (tk2.IsBegin && !tk2.IsLast)
            {
                // icon姐1 appears for tk2 only on step 2, and only if that script has at least two
                // positions; tk3 shows it on every step.
                if (txt.m2(eLang).Pos.Length >= 2)
                    if (tk2.talkStep == 2)
                        DrawIcon(icon姐1);

                DrawSub(ref tk2, txt.m2(eLang));
            }
            if (tk3.IsBegin && !tk3.IsLast)
            {
                DrawIcon(icon姐1);

                DrawSub(ref tk3, txt.m3(eLang));
            }

        }

        void DrawSub(ref Talk _t, AldeRen.Talk.MTk _m)
        {
            Chk_Mouse(ref _t, ref _m);
            Chk_Keyboard(ref _t, ref _m);


            // Mouse and keyboard checks may advance talkStep first. Once it reaches the line
            // count, e.g. step 3 of 3 lines, the script is marked IsLast instead of drawn.
            if (_t.talkStep >= _m.Txt.Count)
                _t.IsLast = true;
            else
                _t.Draw(_m.Txt[_t.talkStep], _m.Pos[_t.talkStep]);
        }
    }
}
