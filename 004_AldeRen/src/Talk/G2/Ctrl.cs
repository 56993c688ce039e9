/*
 * Builds the dialogue for one scene. The constructor creates an MTalk with the given delay, then
 * passes each of its eight groups to Func together with MLang.str and TalkPos.P. m1 to m8 return
 * one group's MTk for one language, and Init resets them all through MTalk.
 */
namespace AldeRen.Talk.G2
{
    using System;

    public class Ctrl : TKBase
    {
        private MTalk m;

        /// <summary>
        /// Casts the language to int and uses it as the list index, so every ELang value used must
        /// fall between 0 and TKBase.LanguageTypeCount - 1. m2 to m8 follow the same pattern for
        /// their own groups.
        /// </summary>
        public MTk m1(ELang _l)
        {
            return m.M1[(int)_l];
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

        public MTk m7(ELang _l)
        {
            return m.M7[(int)_l];
        }

        public MTk m8(ELang _l)
        {
            return m.M8[(int)_l];
        }

        /// <summary>
        /// count and tmp are not declared in this class. count rises once per call, 0 through 28
        /// across all 29 Func calls, one value for each row of every MLang table and each entry of
        /// TalkPos.P. tmp restarts at 0 for each group and gives the position inside that group.
        /// </summary>
        public Ctrl(float _delay)
        {
            count = -1;
            m = new MTalk(_delay);
            tmp = -1;

            // The number of calls per group (3, 1, 1, 4, 8, 8, 2, 2) equals MTalk's n1 to n8.
            // Adding or moving a call shifts the count of every later call, so the MLang rows and
            // TalkPos.P would have to change to match.
            Func(m.M1, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M1, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M1, MLang.str, ++tmp, TalkPos.P, ++count);
            // Reset before each new group, so the group's first call passes 0.
            tmp = -1;
            Func(m.M2, MLang.str, ++tmp, TalkPos.P, ++count);
            tmp = -1;
            Func(m.M3, MLang.str, ++tmp, TalkPos.P, ++count);
            tmp = -1;
            Func(m.M4, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M4, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M4, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M4, MLang.str, ++tmp, TalkPos.P, ++count);
            tmp = -1;
            Func(m.M5, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M5, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M5, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M5, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M5, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M5, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M5, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M5, MLang.str, ++tmp, TalkPos.P, ++count);
            tmp = -1;
            Func(m.M6, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M6, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M6, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M6, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M6, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M6, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M6, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M6, MLang.str, ++tmp, TalkPos.P, ++count);
            tmp = -1;
            Func(m.M7, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M7, MLang.str, ++tmp, TalkPos.P, ++count);
            tmp = -1;
            Func(m.M8, MLang.str, ++tmp, TalkPos.P, ++count);
            Func(m.M8, MLang.str, ++tmp, TalkPos.P, ++count);
        }

        

        /// <summary>
        /// Forwards to MTalk.Init, which calls Init on every MTk of all eight groups in every
        /// language.
        /// </summary>
        public void Init()
        {
            m.Init();
        }

    }

}
