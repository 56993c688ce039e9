/*
 * Manages a group of bats that follow one path, each with its own control. The constructor sizes
 * both arrays from the count. Init builds a fresh control per slot with shared settings. The Draw
 * overloads release the bats one by one over time, and the second also passes on boss death.
 */
using RalriNix._06_Eny;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._3C.G1._02左上左下右下_自机狙
{
    public class EN : ENBase
    {
        /// <summary>
        /// listCtrl and IsHp0 share index and length; the controls are null until Init.
        /// </summary>
        public Ctrl[] listCtrl;
        public bool[] IsHp0;

        /// <summary>
        /// Group completion follows the last bat, which is released last.
        /// </summary>
        public bool IsOver_Blt { get { return listCtrl[listCtrl.Length - 1].init.blt.IsOver; } }
        public bool IsOver_Eny { get { return listCtrl[listCtrl.Length - 1].init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }

        private int EnyNum = 7;
        public float EnyItv = 0.017f;
        private float amendX = 5f * Res.W;

        public EN(int _EnyNum) : base(_EnyNum)
        {
            // The caller's count replaces the initial 7 before the arrays are allocated.
            EnyNum = _EnyNum;
            listCtrl = new Ctrl[EnyNum];
            IsHp0 = new bool[EnyNum];
        }

        public void Init(float _nextLmt, Vector2 _amend)
        {
            BaseInit();
            NextLmt = _nextLmt;

            for (int i = 0; i < EnyNum; i++)
            {
                listCtrl[i] = new Ctrl();
                // All bats share HP, speeds and _amend; only their release time differs.
                listCtrl[i].Init(Hp.G1_wave1_蝙蝠 , EBrkType.s1, Spd.E0200, Spd.B350, _amend);
                IsHp0[i] = false;
            }
        }

        public void Draw(string _s)
        {
            // The group's HP state and position for the base draw come from its last bat.
            BaseDraw(listCtrl[listCtrl.Length - 1].init.path.IsHp0, listCtrl[listCtrl.Length - 1].init.path.RealPos, _s);
            for (int i = 0; i < listCtrl.Length; i++)
            {
                // The snapshot is taken before Draw, so it reflects the previous frame's state.
                IsHp0[i] = listCtrl[i].init.path.IsHp0;
                // Bat i is released once ElpsTime exceeds i × NextTimeLmt_Sub; with a step of 0.2,
                // bat 4 waits until 0.8.
                if (  ElpsTime > i * NextTimeLmt_Sub  )
                    listCtrl[i].Draw();
            }
        }
        public void Draw(string _s, bool _isBossHp0)
        {
            // The non-short-circuit OR marks the group dead for the base draw when the boss is
            // dead.
            BaseDraw(listCtrl[listCtrl.Length - 1].init.path.IsHp0 | _isBossHp0, listCtrl[listCtrl.Length - 1].init.path.RealPos, _s);
            for (int i = 0; i < listCtrl.Length; i++)
            {
                IsHp0[i] = listCtrl[i].init.path.IsHp0;
                // Unreleased bats never see the boss-death flag because their Draw is skipped.
                if (  ElpsTime > i * NextTimeLmt_Sub  )
                    listCtrl[i].Draw(_isBossHp0);
            }
        }
    }
}
