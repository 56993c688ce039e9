/*
 * Sets up one scene's dialogue in every language. MTalk keeps six groups, each a list with one MTk
 * per language, created with 1, 6, 2, 5, 2 and 1 lines (17 in total). Ctrl builds an MTalk, then
 * calls Func once per line with the group, the shared MLang.str tables, two running indexes and
 * the TalkPos.P entries. m1 to m6 return one group's MTk for a given language, and Init forwards
 * to MTk.Init on every stored object.
 */
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
namespace AldeRen.Talk.G1
{
    public class MTalk
    {
        public List<MTk> M1=new List<MTk>();
        public List<MTk> M2=new List<MTk>();
        public List<MTk> M3=new List<MTk>();
        public List<MTk> M4=new List<MTk>();
        public List<MTk> M5=new List<MTk>();
        public List<MTk> M6=new List<MTk>();
        /// <summary>
        /// Line counts per group. They add up to 17, which is the row count of each MLang table and
        /// the length of TalkPos.P, and Ctrl makes exactly this many Func calls for each group.
        /// </summary>
        private const int n1 = 1;
        private const int n2 = 6;
        private const int n3 = 2;
        private const int n4 = 5;
        private const int n5 = 2;
        private const int n6 = 1;
        public MTalk(float _delay)
        {
            float d = _delay;
            int sn = TKBase.c4;
            // Index i of every list is a language slot, so each list has TKBase.LanguageTypeCount
            // entries.
            for (int i = 0; i < TKBase.LanguageTypeCount; i++)
            {  
                M1.Add(new MTk(n1,sn, d)); 
                M2.Add(new MTk(n2,sn, d));
                M3.Add(new MTk(n3,sn, d));
                M4.Add(new MTk(n4,sn, d));
                M5.Add(new MTk(n5,sn, d));
                M6.Add(new MTk(n6,sn, d));
            }
        }
        /// <summary>
        /// Reuses the objects built in the constructor instead of replacing them, so MTk references
        /// already returned by m1 to m6 still point to live list entries.
        /// </summary>
        public void Init()
        {
            for (int j = 0; j < TKBase.LanguageTypeCount; j++)
            {
                M1[j].Init();
                M2[j].Init();
                M3[j].Init();
                M4[j].Init();
                M5[j].Init();
                M6[j].Init();
            }
        }
    }
    public static class TalkPos
    {
        /// <summary>
        /// One Up or Down value per dialogue line, 17 in total, in the same order as the MLang
        /// rows. For example, entry 5 is the first Up.
        /// </summary>
        public static ETalkPos[] P = new ETalkPos[]
        {
            ETalkPos.Down,
            ETalkPos.Down,
            ETalkPos.Down,
            ETalkPos.Down,
            ETalkPos.Down,
            ETalkPos.Up,
            ETalkPos.Down,
            ETalkPos.Down,
            ETalkPos.Up,
            ETalkPos.Up,
            ETalkPos.Down,
            ETalkPos.Down,
            ETalkPos.Down,
            ETalkPos.Up,
            ETalkPos.Down,
            ETalkPos.Up,
            ETalkPos.Down,
        };
    }
    public class Ctrl : TKBase
    {
        private MTalk m = null;
        /// <summary>
        /// Indexes the group list by the language's numeric value. A value outside 0 to
        /// LanguageTypeCount - 1 makes the List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public MTk m1(ELang _l)
        {
            return m.M1 [(int)_l];
        }
        public MTk m2(ELang _l)
        {
            return m.M2[(int)_l];
        }
        public MTk m3(ELang _l)
        {
            return m.M3[(int)_l];
        }
        public MTk m4(ELang _l)
        {
            return m.M4[(int)_l];
        }
        public MTk m5(ELang _l)
        {
            return m.M5[(int)_l];
        }
        public MTk m6(ELang _l)
        {
            return m.M6[(int)_l];
        }
         
        /// <summary>
        /// count runs across all 17 calls, while tmp restarts at -1 before each group. Arguments
        /// are evaluated left to right, so trace M3: its calls pass tmp 0 and 1 with count 7 and 8,
        /// and the single M6 call passes tmp 0 with count 16.
        /// </summary>
        public Ctrl (float _delay)
        {
            count = -1;
            m = new MTalk(_delay);
             
            tmp = -1;
            Func(m.M1, MLang.str, tmp = tmp + 1, TalkPos.P, count=count+1);
            tmp = -1;
            Func(m.M2, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            Func(m.M2, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            Func(m.M2, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            Func(m.M2, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            Func(m.M2, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            Func(m.M2, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            tmp = -1;
            Func(m.M3, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            Func(m.M3, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            tmp = -1;
            Func(m.M4, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            Func(m.M4, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            Func(m.M4, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            Func(m.M4, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            Func(m.M4, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            tmp = -1;
            Func(m.M5, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            Func(m.M5, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
            tmp = -1;
            Func(m.M6, MLang.str, tmp = tmp + 1, TalkPos.P, count = count + 1);
             

        }
        public void Init()
        {
         
            m.Init();
        }

    }
}
