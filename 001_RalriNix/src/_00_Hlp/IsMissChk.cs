/*
 * Each Chk overload takes an OTT2 by reference plus a count of bool flags from 1 to 47, one
 * overload per count. Every overload does the same single thing: it calls _1_SetClose on the
 * caller's OTT2 and returns. No body branches on its flags, so the outcome depends only on which
 * OTT2 is passed, never on the flag values. The compiler binds a call by its flag count, so a call
 * with no flags or with more than 47 has no overload to bind to. The class keeps no state, so each
 * call only affects the OTT2 it receives.
 */
namespace RalriNix._00_Hlp
{
    public static class IsMissChk
    {
        /// <summary>
        /// One flag: Chk(ref x, true) and Chk(ref x, false) both end in exactly one _1_SetClose
        /// call on x.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2, bool _01)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Two flags: (true, false), (false, true) and the other pairs all reach the same single
        /// close call.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Three flags. The caller evaluates the three expressions left to right before the body
        /// runs, so their side effects still happen.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Four flags. No flag has a default value, so a call must give exactly four bools to bind
        /// here.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Five flags. Through ref, the close acts on the caller's own variable, which matters when
        /// OTT2 is a value type.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Six flags. A ref argument must be an assignable variable, so an OTT2 held in a property
        /// cannot be passed as it stands.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Seven flags. Arguments may be named, as in _07: true, and still only the close call
        /// results.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Eight flags. No try surrounds the call, so anything _1_SetClose throws reaches the
        /// caller unchanged.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Nine flags. The method returns nothing, so a caller reads any outcome from the OTT2 it
        /// passed.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Ten flags. With all ten false the OTT2 is still closed, just as with all ten true.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Eleven flags. Adding one more flag at a call site moves it to the twelve-flag overload,
        /// with the same effect.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Twelve flags. Dropping one flag at a call site moves it back to the eleven-flag
        /// overload, again with the same effect.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Thirteen flags. As C# requires for ref, the OTT2 argument must be definitely assigned
        /// before the call.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Fourteen flags. Only bool values bind, so an int such as 1 must be written as a
        /// comparison like n == 1.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Fifteen flags. The body holds one statement and no loop, so _1_SetClose runs once per
        /// call.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Sixteen flags. For example, eight true and eight false still give one close and no other
        /// change here.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Seventeen flags. The class is static and has no fields, so repeated calls only interact
        /// through an OTT2 they share.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Eighteen flags. Flags are positional, yet swapping two arguments changes nothing in the
        /// outcome.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Nineteen flags. Binding happens at compile time, so the flag count cannot be chosen at
        /// run time.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Twenty flags. Arguments are evaluated first, so a flag expression that throws stops the
        /// call before _1_SetClose runs.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Twenty-one flags. Two calls in a row on the same OTT2 variable make two separate
        /// _1_SetClose calls.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Twenty-two flags. A readonly field cannot be passed by ref outside its constructor, so
        /// such an OTT2 cannot reach this overload there.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Twenty-three flags. With (true, false) repeated and a final true, the result is still
        /// the single close call.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Twenty-four flags. A bool? argument does not convert implicitly to bool, so it must be
        /// unwrapped first.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Twenty-five flags. Flag expressions that call methods still run in full, for example 25
        /// lookups each evaluated once before the close.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Twenty-six flags. The names run from _01 to _26 in two-digit form, which is how named
        /// arguments must spell them.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Twenty-seven flags. The OTT2 parameter comes first, before any flag, as in every
        /// overload here.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Twenty-eight flags. Constant flags, such as all true, produce the same effect as
        /// computed ones.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Twenty-nine flags. The flags are plain value parameters, so nothing is written back
        /// through them.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Thirty flags. The caller must write the ref keyword at the call site, as in Chk(ref x,
        /// ...).
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Thirty-one flags. No guard comes before the close, so no flag pattern skips it.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Thirty-two flags. Each bool is passed by value; only the OTT2 is passed by reference.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Thirty-three flags. No two overloads here share a flag count, so each call resolves to
        /// exactly one of them.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Thirty-four flags. A call may give the earlier flags by position and then name a later
        /// one, as in _34: false.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Thirty-five flags. For a call with 20 true and 15 false flags, the body still runs its
        /// one statement.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Thirty-six flags. Passing the same bool variable for every flag is allowed and changes
        /// nothing.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35,
         bool _36)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Thirty-seven flags. Because the OTT2 parameter is ref, a plain method return value
        /// cannot be passed for it.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35,
         bool _36, bool _37)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Thirty-eight flags. Since the body reads no flag, moving a condition from _01 to _38
        /// keeps the same effect.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35,
         bool _36, bool _37, bool _38)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Thirty-nine flags. The method is static, so it is called through the class name, as
        /// IsMissChk.Chk(ref x, ...).
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35,
         bool _36, bool _37, bool _38, bool _39)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Forty flags. The number of flags decides the overload, not their values, so forty falses
        /// bind here too.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35,
         bool _36, bool _37, bool _38, bool _39, bool _40)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Forty-one flags. Like the rest, it closes the OTT2 and gives no return value to check.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35,
         bool _36, bool _37, bool _38, bool _39, bool _40,
         bool _41)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Forty-two flags. Two calls with different flag values on the same OTT2 make the same
        /// close call each time.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35,
         bool _36, bool _37, bool _38, bool _39, bool _40,
         bool _41, bool _42)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Forty-three flags. The parameter names _01 to _43 keep their order, so the named
        /// argument _43 is the last.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35,
         bool _36, bool _37, bool _38, bool _39, bool _40,
         bool _41, bool _42, bool _43)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Forty-four flags. A call from another namespace needs RalriNix._00_Hlp in scope or the
        /// full type name.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35,
         bool _36, bool _37, bool _38, bool _39, bool _40,
         bool _41, bool _42, bool _43, bool _44)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Forty-five flags. Flag arguments are evaluated even though their values cannot change
        /// the result, so costly flag expressions still cost their full time.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35,
         bool _36, bool _37, bool _38, bool _39, bool _40,
         bool _41, bool _42, bool _43, bool _44, bool _45)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Forty-six flags. This is one below the largest overload, so a call here can grow by only
        /// one more flag.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35,
         bool _36, bool _37, bool _38, bool _39, bool _40,
         bool _41, bool _42, bool _43, bool _44, bool _45,
         bool _46)
        {
            _ott2._1_SetClose();
        }

        /// <summary>
        /// Forty-seven flags, the largest count. A call with a 48th flag finds no overload and
        /// fails to compile.
        /// </summary>
        public static void Chk(ref AldeRen.OTT2 _ott2,
         bool _01, bool _02, bool _03, bool _04, bool _05,
         bool _06, bool _07, bool _08, bool _09, bool _10,
         bool _11, bool _12, bool _13, bool _14, bool _15,
         bool _16, bool _17, bool _18, bool _19, bool _20,
         bool _21, bool _22, bool _23, bool _24, bool _25,
         bool _26, bool _27, bool _28, bool _29, bool _30,
         bool _31, bool _32, bool _33, bool _34, bool _35,
         bool _36, bool _37, bool _38, bool _39, bool _40,
         bool _41, bool _42, bool _43, bool _44, bool _45,
         bool _46, bool _47)
        {
            _ott2._1_SetClose();
        }
    }
}
