/*
 * Holds eight dialogue state objects and exposes, for each, setters for its begin and last flags
 * plus getters. GetIsBegin is true only between begin and last. BaseInit resets the overall IsOver
 * flag and calls Init on every Talk. The Chk methods advance a Talk's step from input: a mouse
 * release after a touch, or J once the current step's timer has finished, with IsFirstRun
 * requiring J to be released before the next press counts. DrawIcon draws a 妹 or 姐 icon at its
 * path position into the batch its overload uses, then updates the icon.
 */
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace RalriNix._08_UI
{
    #region Talk
    /// <summary>
    /// 《对话类》
    /// 1.基类，主要是对话的初始化，绘制逻辑，等外部调用方法之类的。
    /// 2.目前主要对对话对象有赋值的只有类似“GetIsBegin1”的属性。所以不建议实体化对话对象。
    /// ================
    /// 主要有初始化，与绘制逻辑。
    /// ================
    /// 注意：所有与“Menu”相关的绘制都在Ctt-BaseErea.cs内。个别例如城镇与游戏开始的需要记得Set_Menu() 或者在SceneChange里面直接切换。
    /// 与TalkStep_0有关的绘制，都在Ctt-TalkCtt.cs内。
    /// </summary>
    public class TalkBase
    {
        #region #.Get/Set
        /// <summary>
        /// 获取当前文字显示语言
        /// </summary>
        public ELang eLang { get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; } }
        /// <summary>
        /// Each setter writes only while the flag is still false, so repeated calls do nothing. No
        /// member here clears a flag; BaseInit calls each Talk's Init.
        /// </summary>
        public void SetBegin1() { if (!tk1.IsBegin) tk1.IsBegin = true; }
        public void SetBegin2() { if (!tk2.IsBegin) tk2.IsBegin = true; }
        public void SetBegin3() { if (!tk3.IsBegin) tk3.IsBegin = true; }
        public void SetBegin4() { if (!tk4.IsBegin) tk4.IsBegin = true; }
        public void SetBegin5() { if (!tk5.IsBegin) tk5.IsBegin = true; }
        public void SetBegin6() { if (!tk6.IsBegin) tk6.IsBegin = true; }
        public void SetBegin7() { if (!tk7.IsBegin) tk7.IsBegin = true; }
        public void SetBegin8() { if (!tk8.IsBegin) tk8.IsBegin = true; }
        /// <summary>
        /// Begun and not last gives true; begun and last gives false, so this marks a dialogue
        /// currently in progress.
        /// </summary>
        public bool GetIsBegin1 { get { return tk1.IsBegin && !tk1.IsLast; } }
        public bool GetIsBegin2 { get { return tk2.IsBegin && !tk2.IsLast; } }
        public bool GetIsBegin3 { get { return tk3.IsBegin && !tk3.IsLast; } }
        public bool GetIsBegin4 { get { return tk4.IsBegin && !tk4.IsLast; } }
        public bool GetIsBegin5 { get { return tk5.IsBegin && !tk5.IsLast; } }
        public bool GetIsBegin6 { get { return tk6.IsBegin && !tk6.IsLast; } }
        public bool GetIsBegin7 { get { return tk7.IsBegin && !tk7.IsLast; } }
        public bool GetIsBegin8 { get { return tk8.IsBegin && !tk8.IsLast; } }
        public bool GetIsLast1 { get { return tk1.IsLast; } }
        public bool GetIsLast2 { get { return tk2.IsLast; } }
        public bool GetIsLast3 { get { return tk3.IsLast; } }
        public bool GetIsLast4 { get { return tk4.IsLast; } }
        public bool GetIsLast5 { get { return tk5.IsLast; } }
        public bool GetIsLast6 { get { return tk6.IsLast; } }
        public bool GetIsLast7 { get { return tk7.IsLast; } }
        public bool GetIsLast8 { get { return tk8.IsLast; } }
        public void SetLast1() { if (!tk1.IsLast) tk1.IsLast = true; }
        public void SetLast2() { if (!tk2.IsLast) tk2.IsLast = true; }
        public void SetLast3() { if (!tk3.IsLast) tk3.IsLast = true; }
        public void SetLast4() { if (!tk4.IsLast) tk4.IsLast = true; }
        public void SetLast5() { if (!tk5.IsLast) tk5.IsLast = true; }
        public void SetLast6() { if (!tk6.IsLast) tk6.IsLast = true; }
        public void SetLast7() { if (!tk7.IsLast) tk7.IsLast = true; }
        public void SetLast8() { if (!tk8.IsLast) tk8.IsLast = true; }
        #endregion

        //Talk对象。
        public bool IsOver = false;
        public Talk tk1 = new Talk();
        public Talk tk2 = new Talk();
        public Talk tk3 = new Talk();
        public Talk tk4 = new Talk();
        public Talk tk5 = new Talk();
        public Talk tk6 = new Talk();
        public Talk tk7 = new Talk();
        public Talk tk8 = new Talk();

        #region Ctor
        /// <summary>
        /// 对话类
        /// </summary>
        public TalkBase() { }
        #endregion

        #region #.方法

        /// <summary>
        /// 各类初始化
        /// </summary>
        public void BaseInit()
        {
            IsOver = false;

            tk1.Init();
            tk2.Init();
            tk3.Init();
            tk4.Init();
            tk5.Init();
            tk6.Init();
            tk7.Init();
            tk8.Init();
        }

        #region BaseDraw

        /// <summary>
        /// 绘制基类
        /// <para />
        /// 1，！-全局状态-！
        /// </summary>
        /// <param name="_isLastTalkOver">并联对话：最后一个对话是否结束</param>
        public void BaseDraw(bool _isLastTalkOver)
        {
        }
        #endregion

        #endregion
        
        /// <summary>
        /// 逐字显示差值器。因为Icon的绘制
        /// </summary>
        public void Chk_Mouse(ref Talk _talk, ref AldeRen.Talk.MTk _m)
        {
            // Advances only when isTouch is already set and the left button is released; clearing
            // isTouch makes one touch advance exactly one step.
            if (_talk.isTouch && InputChk.IsMouseLReleased)
            {
                _talk.isTouch = false;
                _talk.talkStep++;
            }
        }
        /// <summary>
        /// 逐字显示差值器。因为Icon的绘制
        /// </summary>
        public void Chk_Keyboard(ref Talk _talk, ref AldeRen.Talk.MTk _m)
        {
            // IsFirstRun stays set while J is held, so the press that advanced one step cannot
            // advance the next; releasing J clears it.
            if (_talk.IsFirstRun) if(!InputChk.IsJ) _talk.IsFirstRun = false;


            // The step's timer is updated only after J is released and only while talkStep is
            // inside _m.Ott. If Ott has length 3 and talkStep is 2, a J press after the timer
            // reports done moves to 3, and no further step is taken.
            if (!_talk.IsFirstRun) if (_talk.talkStep < _m.Ott.Length) if (_m.Ott[_talk.talkStep].Update(Cfg.ItvPlus)) if (InputChk.IsJ)
                    {
                        _talk.talkStep++;
                        _talk.IsFirstRun = true;
                    }
        }
        /// <summary>
        /// The MIcon_RD overload draws into Game1.sbNM. Other icon types draw nothing but are still
        /// updated. An exception is swallowed and also skips that frame's update.
        /// </summary>
        public void DrawIcon(AldeRen.Talk.MIcon_RD _m)
        {
            try
            {
                switch (_m.IconType)
                {
                    case EIconType.妹:
                        Game1.Ctt.c.DrawIcon妹(_m.ptp.RealPos, Game1.sbNM, _m.scale妹, _m.c1);
                        break;
                    case EIconType.姐:
                        Game1.Ctt.c.DrawIcon姐(_m.ptp.RealPos, Game1.sbNM, _m.scale姐, _m.c1);
                        break;
                }
                _m.Update();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// The MIcon_LD overload matches the one above except that it draws into Game1.sbBltA.
        /// </summary>
        public void DrawIcon(AldeRen.Talk.MIcon_LD _m)
        {
            try
            {
                switch (_m.IconType)
                {
                    case EIconType.妹:
                        Game1.Ctt.c.DrawIcon妹(_m.ptp.RealPos, Game1.sbBltA, _m.scale妹, _m.c1);
                        break;
                    case EIconType.姐:
                        Game1.Ctt.c.DrawIcon姐(_m.ptp.RealPos, Game1.sbBltA, _m.scale姐, _m.c1);
                        break;
                }
                _m.Update();
            }
            catch (Exception) { }
        }
    }
    #endregion
}
