/*
 * Shows the first stage's six dialogues. Each pass, Draw checks which of tk1 to tk6 has begun but
 * not reached its last page, and sets Cfg.IsHit_IncreaseStop while any is open. For each open talk
 * it draws that talk's icon and current page from txt in language eLang. DrawSub advances a talk
 * by mouse or keyboard and marks it last once talkStep passes its page list.
 */
using RalriNix._08_UI;
using AldeRen;
using System;

namespace RalriNix._10_Play.G1
{
    /// <summary>
    /// 文字管理
    /// </summary>
    public class Play_Talk : TalkBase
    {
        /// <summary>
        /// Built with Cfg.Delay_Talk; m1 to m6 return the page texts and positions for talks 1 to 6
        /// in a given language.
        /// </summary>
        public AldeRen.Talk.G1.Ctrl txt = new AldeRen.Talk.G1.Ctrl(Cfg.Delay_Talk);
        /// <summary>
        /// One icon instance per talk, so each talk draws its own icon.
        /// </summary>
        AldeRen.Talk.MIcon_RD icon妹1 = new AldeRen.Talk.MIcon_RD(EIconType.妹);
        AldeRen.Talk.MIcon_RD icon妹2 = new AldeRen.Talk.MIcon_RD(EIconType.妹);
        AldeRen.Talk.MIcon_RD icon妹3 = new AldeRen.Talk.MIcon_RD(EIconType.妹);
        AldeRen.Talk.MIcon_RD icon妹4 = new AldeRen.Talk.MIcon_RD(EIconType.妹);
        AldeRen.Talk.MIcon_RD icon妹5 = new AldeRen.Talk.MIcon_RD(EIconType.妹);
        AldeRen.Talk.MIcon_RD icon妹6 = new AldeRen.Talk.MIcon_RD(EIconType.妹);

        public Play_Talk()
        {
        }

        /// <summary>
        /// Resets the base talk state, the text controller and all six icons.
        /// </summary>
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
        }

        public void Draw()
        {
            //是否正在说话的载体，没说话的时候需要允许敌人继续增加
            if (tk1.IsBegin && !tk1.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (tk2.IsBegin && !tk2.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (tk3.IsBegin && !tk3.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (tk4.IsBegin && !tk4.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (tk5.IsBegin && !tk5.IsLast) Cfg.IsHit_IncreaseStop = true;
            else if (tk6.IsBegin && !tk6.IsLast) Cfg.IsHit_IncreaseStop = true;
            else Cfg.IsHit_IncreaseStop = false;

            // These are separate ifs, so if two talks are open at once, both are drawn on the same
            // pass.
            if (tk1.IsBegin && !tk1.IsLast)
            {
                DrawIcon(icon妹1);
                DrawSub(ref tk1, txt.m1(eLang));
            }
            if (tk2.IsBegin && !tk2.IsLast)
            {
                DrawIcon(icon妹2);
                DrawSub(ref tk2, txt.m2(eLang));
            }
            if (tk3.IsBegin && !tk3.IsLast)
            {
                DrawIcon(icon妹3);
                DrawSub(ref tk3, txt.m3(eLang));
            }
            if (tk4.IsBegin && !tk4.IsLast)
            {
                DrawIcon(icon妹4);
                DrawSub(ref tk4, txt.m4(eLang));
            }
            if (tk5.IsBegin && !tk5.IsLast)
            {
                DrawIcon(icon妹5);
                DrawSub(ref tk5, txt.m5(eLang));
            }
            if (tk6.IsBegin && !tk6.IsLast)
            {
                DrawIcon(icon妹6);
                DrawSub(ref tk6, txt.m6(eLang));
            }
        }

        #region SubFunc
        /// <summary>
        /// Input checks run before the bound check, so a click that moves talkStep past the end
        /// marks IsLast in the same call without drawing; e.g. with 3 pages, talkStep 3 ≥ 3 sets
        /// IsLast. The ref parameter writes the step and IsLast back into the tk field.
        /// </summary>
        public void DrawSub(ref RalriNix._08_UI.Talk _t, AldeRen.Talk.MTk _m)
        {
            //更新鼠标继续播放
            Chk_Mouse(ref _t, ref _m);
            //更新键盘继续播放
            Chk_Keyboard(ref _t, ref _m);
            //表示已经最后一段
            if (_t.talkStep >= _m.Txt.Count) _t.IsLast = true;
            //否则继续绘制
            else _t.Draw(_m.Txt[_t.talkStep], _m.Pos[_t.talkStep]);
        }
        #endregion
    }
}
