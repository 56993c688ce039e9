/*
 * Tracks two competing requests, close and open, each of which can be set once until Init. A
 * getter reports its request only while the other request has not been set.
 */
namespace AldeRen
{
    public class OTT2
    {
        bool tStep1_1;
        bool tStep1_2;
        bool tStep2_1;
        bool tStep2_2;

        #region IsClose
        public bool _1_SetClose()
        {
            // tStep1_2 is only ever cleared, so after the first true result every later call
            // returns false until Init.
            if (tStep1_1 && !tStep1_2) return false;

            tStep1_1 = true;
            tStep1_2 = false;
            return true;
        }
        public bool _1_GetIsClose
        {
            get
            {
                // If both requests are set, both getters return false.
                return tStep1_1 && !tStep1_2 && (!tStep2_1 || tStep2_2);
            }
        }
        #endregion

        #region IsOpen
        public bool _2_SetOpen()
        {
            if (tStep2_1 && !tStep2_2) return false;

            tStep2_1 = true;
            tStep2_2 = false;
            return true;
        }
        public bool _2_GetIsOpen
        {
            get
            {
                return tStep2_1 && !tStep2_2 && (!tStep1_1 || tStep1_2);
            }
        }
        #endregion

        public void Init()
        {
            tStep1_1 = false;
            tStep1_2 = false;
            tStep2_1 = false;
            tStep2_2 = false;
        }
    }
}
