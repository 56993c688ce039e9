/*
 * Draws a group of FA3 animation copies, one per position in a list, each with its own FA3C_底部粒子
 * particle emitter. The first Draw call creates the emitters, one per position in the list at that
 * time. Each later Draw feeds emitter i with position i and HP, then draws the animation copies
 * through faCtrl.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ContentSys;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._043_FA._2_Inv;
using AldeRen;

namespace RalriNix._043_FA._3_Inv
{
    public class FA3C : FA_Base
    {
        /// <summary>
        /// Scratch reference used only while building the emitter list.
        /// </summary>
        FA3C_底部粒子 ptcTemp;
        public FA3 faCtrl;

        public FA3C(float _hp, FA3 _fa)
        {
            HP = _hp;
            faCtrl = _fa;
            // Left null so that the first Draw, whichever overload it is, builds the emitter list.
            listUnderPtc = null;
        }
        public List<FA3C_底部粒子> listUnderPtc = null;
        public void Draw(SpriteBatch _sb, List<Vector2> _listP, Rectangle _enyRec, Vector2 _scale, Vector2 _center,
          EBrkType _brk, int _BrkCount, bool _isOver)
        {
            // The list is sized only once. Later lists need at least that many positions, and
            // positions beyond that count get no particles.
            if (listUnderPtc == null)
            {
                listUnderPtc = new List<FA3C_底部粒子>();
                for (int i = 0; i < _listP.Count; i++)
                {
                    ptcTemp = new FA3C_底部粒子();
                    ptcTemp.Init();
                    listUnderPtc.Add(ptcTemp);
                }
            }

            // Emitters run before the animation. Passing an HP of zero or below stops their new
            // slots and starts their countdown to stopping.
            for (int i = 0; i < listUnderPtc.Count; i++)
                listUnderPtc[i].Draw(_sb, _listP[i], HP);

            faCtrl.Draw(_listP, _enyRec, HP, _scale, _center, _brk, _BrkCount, _isOver);
        }

        public void Draw(List<Vector2> _listEnyPos, Rectangle _enyRec, Vector2 _scale, Vector2 _center,
                 EBrkType _brk, int _BrkCount, bool _isOver, SpriteBatch _sb)
        {
            if (listUnderPtc == null)
            {
                listUnderPtc = new List<FA3C_底部粒子>();
                for (int i = 0; i < _listEnyPos.Count; i++)
                {
                    ptcTemp = new FA3C_底部粒子();
                    ptcTemp.Init();
                    listUnderPtc.Add(ptcTemp);
                }
            }
            for (int i = 0; i < listUnderPtc.Count; i++)
                listUnderPtc[i].Draw(_sb, _listEnyPos[i], HP);

            faCtrl.Draw(_listEnyPos, _enyRec, HP, _scale, _center, _brk, _BrkCount, _isOver, _sb);
        }
        public void Draw(List<Vector2> _listP, Rectangle _enyRec, Vector2 _scale, Vector2 _center,
                 EBrkType _brk, int _BrkCount, bool _isOver, SpriteBatch _sb, Color _c)
        {
            if (listUnderPtc == null)
            {
                listUnderPtc = new List<FA3C_底部粒子>();
                for (int i = 0; i < _listP.Count; i++)
                {
                    ptcTemp = new FA3C_底部粒子();
                    ptcTemp.Init();
                    listUnderPtc.Add(ptcTemp);
                }
            }
            for (int i = 0; i < listUnderPtc.Count; i++)
                listUnderPtc[i].Draw(_sb, _listP[i], HP);

            faCtrl.Draw(_listP, _enyRec, HP, _scale, _center, _brk, _BrkCount, _isOver, _sb, _c);
        }


    }
}
