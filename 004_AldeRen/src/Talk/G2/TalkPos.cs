/*
 * Holds one ETalkPos per dialogue row, 29 in all, indexed by the same running count as the MLang
 * rows.
 */
namespace AldeRen.Talk.G2
{
    public static class TalkPos
    {
        /// <summary>
        /// Shared by all languages. A row inserted in MLang needs an entry here at the same index,
        /// or every later row pairs with the wrong value.
        /// </summary>
        public static ETalkPos[] P = {
           ETalkPos.Down,
           ETalkPos.Down,
           ETalkPos.Down,
           ETalkPos.Down,
           ETalkPos.Down,
           ETalkPos.Up,
           ETalkPos.Down,
           ETalkPos.Down,
           ETalkPos.Down,
           ETalkPos.Up,
           ETalkPos.Up,
           ETalkPos.Up,
           ETalkPos.Up,
           ETalkPos.Up,
           ETalkPos.Up,
           ETalkPos.Up,
           ETalkPos.Up,
           ETalkPos.Down,
           ETalkPos.Up,
           ETalkPos.Down,
           ETalkPos.Up,
           ETalkPos.Down,
           ETalkPos.Up,
           ETalkPos.Up,
           ETalkPos.Down,
           ETalkPos.Up,
           ETalkPos.Up,
           ETalkPos.Down,
           ETalkPos.Down,
           };
    }

}
