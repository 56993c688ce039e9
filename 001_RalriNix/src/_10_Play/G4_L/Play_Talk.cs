/*
 * Draws the single G4_L dialogue script tk1 and picks a speaker icon by step: icon姐1 on step 0,
 * icon妹1 on step 1, icon姐2 on step 2, and none after that. IsOver becomes true once the script is
 * marked IsLast, and Play_Ctrl uses it to finish the mission.
 */
using System;
using System.Linq;
using RalriNix._08_UI;

namespace RalriNix._10_Play.G4_L
{
    public class Play_Talk : TalkBase
    {
        public bool IsOver { get { return tk1.IsLast; } }

        //Talk

        public AldeRen.Talk.G4L.Ctrl txt = new AldeRen.Talk.G4L.Ctrl(Cfg.Delay_Talk);


        //Common
        AldeRen.Talk.MIcon_RD icon姐1 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.姐);
        AldeRen.Talk.MIcon_LD icon妹1 = new AldeRen.Talk.MIcon_LD(AldeRen.EIconType.妹);
        AldeRen.Talk.MIcon_RD icon姐2 = new AldeRen.Talk.MIcon_RD(AldeRen.EIconType.姐);


        public Play_Talk() { }
        public void Init()
        {
            BaseInit();
            txt.Init();

            //Common
            icon姐1.Init();
            icon妹1.Init();
            icon姐2.Init();
        }
        public void Draw()
        {
            if (tk1.IsBegin && !tk1.IsLast)
            {
                //Common
                switch (tk1.talkStep)
                {
                    case 0: DrawIcon(icon姐1); break;
                    case 1: DrawIcon(icon妹1); break;
                    case 2: DrawIcon(icon姐2); break;

                    default:
                        break;
                }

                DrawSub(ref tk1, txt.m1(eLang));
            }
        }

        void DrawSub(ref Talk _t, AldeRen.Talk.MTk _m)
        {
            Chk_Mouse(ref _t, ref _m);
            Chk_Keyboard(ref _t, ref _m);


            // Mouse and keyboard input may advance talkStep first. When it reaches the text count,
            // e.g. step 4 of 4 lines, the script ends instead of drawing, and IsOver turns true.
            if (_t.talkStep >= _m.Txt.Count)
                _t.IsLast = true;
            else
                _t.Draw(_m.Txt[_t.talkStep], _m.Pos[_t.talkStep]);
        }
    }
}
