
/*
 * Runs the options menu's six setting rows once per call: each row first checks the mouse, then
 * only the selected row handles the keyboard, and finally every row draws. The three OTT2 latches
 * live here and are passed into the rows, so a press changes a value once, not once per frame it
 * is held. The rows keep no input state of their own beyond their hover flags.
 */
using RalriNix._00_Hlp;
using AldeRen;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    public class Options_Mgr
    {
        private Options_Mgr_0_Se m0_Se;
        private Options_Mgr_1_Sound m1_Sound;
        private Options_Mgr_2_Language m2_Language;
        private Options_Mgr_3_ArcEffect m3_ArcEffect;
        private Options_Mgr_4_Resolution m4_Resolution;
        private Options_Mgr_5_IsEnMouse m5_IsEnMouse;

        /// <summary>
        /// Shared by all six rows' mouse checks; after any row handles a click and closes it, later
        /// rows in the same frame and all later frames skip their change until the button is
        /// released.
        /// </summary>
        private OTT2 ottMouse = new OTT2();
        private OTT2 ottA = new OTT2();
        private OTT2 ottD = new OTT2();

        public Options_Mgr()
        {
            m0_Se = new Options_Mgr_0_Se();
            m1_Sound = new Options_Mgr_1_Sound();
            m2_Language = new Options_Mgr_2_Language();
            m3_ArcEffect = new Options_Mgr_3_ArcEffect();
            m4_Resolution = new Options_Mgr_4_Resolution();
            m5_IsEnMouse = new Options_Mgr_5_IsEnMouse();
        }

        public void Draw(int _selNum)
        {
            m0_Se.UpdateStatus_Mouse(ottMouse);
            m1_Sound.UpdateStatus_Mouse(ottMouse);
            m2_Language.UpdateStatus_Mouse(ottMouse);
            m3_ArcEffect.UpdateStatus_Mouse(ottMouse);
            m4_Resolution.UpdateStatus_Mouse(ottMouse);
            m5_IsEnMouse.UpdateStatus_Mouse(ottMouse);
            // The rows' mouse checks only close this latch; the reset happens here, after all six
            // checks have run and only while the left button is up, which is what lets a later
            // click act again.
            if (!InputChk.IsMouseLPressed) { if (ottMouse._1_GetIsClose) ottMouse.Init(); }

            // _selNum is 1-based: 1 drives m0_Se through to 6 for m5_IsEnMouse; any other value
            // skips keyboard handling for this call, while the mouse checks and drawing still run.
            switch (_selNum)
            {
                case 1:
                    // ottA and ottD are shared by all rows, so a key still held after the
                    // selection moves keeps its latch closed and the newly selected row does not
                    // step until the key is released.
                    m0_Se.UpdateStatus_Keyboard(ottA, ottD);
                    break;
                case 2:
                    m1_Sound.UpdateStatus_Keyboard(ottA, ottD);
                    break;
                case 3:
                    m2_Language.UpdateStatus_Keyboard(ottA, ottD);
                    break;
                case 4:
                    m3_ArcEffect.UpdateStatus_Keyboard(ottA, ottD);
                    break;
                case 5:
                    m4_Resolution.UpdateStatus_Keyboard(ottA, ottD);
                    break;
                case 6:
                    m5_IsEnMouse.UpdateStatus_Keyboard(ottA, ottD);
                    break;
            }

            // Drawing follows the updates so the hover sizes and values shown are the ones set
            // earlier in this same call.
            m0_Se.Draw();
            m1_Sound.Draw();
            m2_Language.Draw();
            m3_ArcEffect.Draw();
            m4_Resolution.Draw();
            m5_IsEnMouse.Draw();
        }
    }
}
