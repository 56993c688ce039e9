/*
 * Runs a wave of enemy controllers that start one after another. Init fills every slot with a Ctrl
 * built from the same fixed HP, break type and speeds. Each Draw call then copies per-enemy
 * HP-zero flags into IsHp0 and lets slot i act only after ElpsTime passes i times NextTimeLmt_Sub.
 * Completion reads only the last slot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._3C.G2.L1直线一排子弹目标随Braver变化
    {
    public class EN : ENBase
        {
        int EnyNum=1;
        public float EnyItv = 0.018f;
        float xAmend, amendX= 5 * AldeRen.Res.W;

        public Ctrl[] listCtrl;
        public bool[] IsHp0;

        /// <summary>
        /// Slots stay null until Init runs, so Draw, IsOver, SetCombo or RealPos called earlier
        /// throw NullReferenceException.
        /// </summary>
        public EN(int _EnyNum,float _xAmend) : base(_EnyNum) { EnyNum = _EnyNum; listCtrl = new Ctrl[EnyNum]; xAmend = _xAmend; IsHp0 = new bool[EnyNum]; }

        /// <summary>
        /// Only the last slot is checked, and a count of zero makes these properties throw
        /// IndexOutOfRangeException.
        /// </summary>
        public bool IsOver_Blt { get { return listCtrl[listCtrl.Length - 1].init.blt.IsOver; } }
        public bool IsOver_Eny { get { return listCtrl[listCtrl.Length - 1].init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        /// <summary>
        /// Forwards to the first non-null of eny1, eny2 and eny3; if all three are null, nothing
        /// happens.
        /// </summary>
        public void SetCombo(int _i,int _val) { if (listCtrl[_i].init.path.eny1 != null) listCtrl[_i].init.path.eny1.SetCombo(_val); else if (listCtrl[_i].init.path.eny2 != null) listCtrl[_i].init.path.eny2.SetCombo(_val); else if (listCtrl[_i].init.path.eny3 != null) listCtrl[_i].init.path.eny3.SetCombo(_val);  }
        public Vector2 RealPos(int _i) { return listCtrl[_i].init.path.RealPos; }

        public void Init(float _nextLmt,Vector2 _amend,int _score)
            {
            BaseInit();

            NextLmt = _nextLmt;
            for (int i = 0; i < EnyNum; i++)
                {
                listCtrl[i] = new Ctrl();
                listCtrl[i].Init(AldeRen.Hp.G2_最后一波蝙蝠, AldeRen.EBrkType.s1, AldeRen.Spd.E0270, AldeRen.Spd.B380, _amend, _score);
                IsHp0[i] = false;
                }
            }


        public void Draw(string _s)
            {
            BaseDraw(listCtrl[listCtrl.Length - 1].init.path.IsHp0, listCtrl[listCtrl.Length - 1].init.path.RealPos, _s);
            for (int i = 0; i < listCtrl.Length; i++)
                {
                IsHp0[i] = listCtrl[i].init.path.IsHp0;
                // Example: if NextTimeLmt_Sub were 0.5, slot 0 runs once ElpsTime exceeds 0 and
                // slot 2 once it exceeds 1.0. The flag copy above still runs for slots that are
                // waiting.
                if (ElpsTime > i * NextTimeLmt_Sub) listCtrl[i].Draw();
                }
            }
        }
    }
