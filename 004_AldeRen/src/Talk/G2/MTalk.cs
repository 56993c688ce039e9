/*
 * Holds a scene's eight dialogue groups. Each group is a list with one MTk per language, all
 * created with the same delay and TKBase.c4. Ctrl hands the groups to Func and reads them back by
 * language index.
 */
namespace AldeRen.Talk.G2
{
    using System.Collections.Generic;

    public class MTalk
    {
        /// <summary>
        /// These are the group sizes. Each one equals the number of Func calls Ctrl makes for that
        /// group, 29 in total, which is the row count of every MLang table.
        /// </summary>
        private const int n1 = 3;
        private const int n2 = 1;
        private const int n3 = 1;
        private const int n4 = 4;
        private const int n5 = 8;
        private const int n6 = 8;
        private const int n7 = 2;
        private const int n8 = 2;

        public List<MTk> M1 = new List<MTk>();
        public List<MTk> M2 = new List<MTk>();
        public List<MTk> M3 = new List<MTk>();
        public List<MTk> M4 = new List<MTk>();
        public List<MTk> M5 = new List<MTk>();
        public List<MTk> M6 = new List<MTk>();
        public List<MTk> M7 = new List<MTk>();
        public List<MTk> M8 = new List<MTk>();
        public MTalk(float _delay)
        {
            float delay = _delay;
            int line = TKBase.c4;

            // One MTk per language is added to each list, so index i of M1 to M8 all refers to the
            // same language.
            for (int i = 0; i < TKBase.LanguageTypeCount; i++)
            {
                M1.Add(new MTk(n1, line, delay));
                M2.Add(new MTk(n2, line, delay));
                M3.Add(new MTk(n3, line, delay));
                M4.Add(new MTk(n4, line, delay));
                M5.Add(new MTk(n5, line, delay));
                M6.Add(new MTk(n6, line, delay));
                M7.Add(new MTk(n7, line, delay));
                M8.Add(new MTk(n8, line, delay));
            }
        }

        public void Init()
        {
            // Relies on each list still holding LanguageTypeCount entries, as the constructor made
            // it.
            for (int i = 0; i < TKBase.LanguageTypeCount; i++)
            {
                M1[i].Init();
                M2[i].Init();
                M3[i].Init();
                M4[i].Init();
                M5[i].Init();
                M6[i].Init();
                M7[i].Init();
                M8[i].Init();
            }
        }
    }
}
