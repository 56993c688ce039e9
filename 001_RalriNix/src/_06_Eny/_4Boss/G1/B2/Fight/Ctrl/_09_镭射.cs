/*
 * Wraps the laser pattern of the Blt namespace, a class with the same name, in the BltBase life
 * cycle shared with Blt2 and Blt1_RadianBase1. Init resets base state and the pattern, and
 * GetDftAPos passes through to it. Draw runs the HP-zero storm and break effects and the bomb
 * field check, then draws the pattern while the bullet timer allows.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using ContentSys.ContentCtrl;
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    public class _09_镭射 : BltBase,IBlt
    {
        /// <summary>
        /// The full namespace is needed because this class has the same name as the type it wraps.
        /// </summary>
        private RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt._09_镭射 blt = new RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt._09_镭射();

        public _09_镭射()
        {
        }

        public void Init()
        {
            BaseInit();

            blt.Init();
        }
        /// <summary>
        /// Returns the wrapped pattern's value for _i unchanged.
        /// </summary>
        public Vector2 GetDftAPos(int _i)
        {
            return blt.GetDftAPos(_i);
        }


        /// <summary>
        /// In this class IsOver is set only when one of the two timers reaches its limit, and those
        /// timers advance only on frames where _isHp0 is true.
        /// </summary>
        public void Draw(Vector2 _p, bool _isHp0)
        {
            if (IsOver) return;
        
            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_p, Game1.Storm_Big2, storm.StormPos);

                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();

                        breakFA.Draw();
                    }
                }

                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);


            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_p, _isHp0);


            #region IsOver
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

            #endregion



        }


        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) { return; }
        }




        private void Draw_NoHp0_IsLastOutScreen()
        {
        }
    }
}
