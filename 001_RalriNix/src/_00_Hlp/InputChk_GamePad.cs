/*
 * Finds the first attached DirectInput game controller. On each Update it acquires and polls that
 * controller and stores its state in one static field shared by every instance. The static queries
 * read only that field, so they report the last completed Update. A null state makes IsConnected
 * false and every axis or button Down query false. Failed updates in a row are counted, and once
 * the count passes Cfg.GamePad_ErrCountMax, Update stops for good.
 */
using System.Collections.Generic;

using SlimDX.DirectInput;

namespace RalriNix._00_Hlp
{
    public class InputChk_GamePad
    {
        List<DeviceInstance> inputList = new List<DeviceInstance>();
        DirectInput input = new DirectInput();
        Joystick gamepad;
        /// <summary>
        /// Static, so all instances write the same snapshot and the last Update to run wins.
        /// </summary>
        private static JoystickState state;
        public static bool IsConnected { get { return (state != null); } }

        /// <summary>
        /// Axis readings tested below. X or Y equal to prm32767 makes the axis Up queries true. A
        /// value of 0 makes the Up or L Down query true, and prm65535 makes the Down or R Down
        /// query true.
        /// </summary>
        const int prm32767 = 32767;
        const int prm65535 = 65535;

        int errCount = 0;

        public InputChk_GamePad()
        {
            inputList.AddRange(input.GetDevices(SlimDX.DirectInput.DeviceClass.GameController, SlimDX.DirectInput.DeviceEnumerationFlags.AttachedOnly));
            // Only the first enumerated controller is used. With none, gamepad stays null and
            // Update retries the enumeration.
            if (inputList.Count != 0) gamepad = new Joystick(input, inputList[0].InstanceGuid);
            errCount = 0;
        }

        public void Update()
        {
            // This return comes before the try, so the finally never runs again and errCount
            // cannot reset. State stays null from the last failed attempt. With a cap of 3, four
            // failures in a row stop polling.
            if (errCount > Cfg.GamePad_ErrCountMax) return;
            
            try
            {
                // Cleared first so that every early return below leaves null, which the finally
                // counts as an error.
                state = null;

                if (gamepad == null)
                {
                    inputList.Clear();
                    // While no controller has been found, each Update re-enumerates devices and
                    // counts as an error. A pad attached later is therefore seen only if it
                    // appears before the cap is passed.
                    inputList.AddRange(input.GetDevices(SlimDX.DirectInput.DeviceClass.GameController, SlimDX.DirectInput.DeviceEnumerationFlags.AttachedOnly));
                    if (inputList.Count != 0) gamepad = new Joystick(input, inputList[0].InstanceGuid);
                }

                if (gamepad == null) return;

                if (gamepad.Acquire().IsFailure) return;
                if (gamepad.Poll().IsFailure) return;
                if (SlimDX.Result.Last.IsFailure) return;


                state = gamepad.GetCurrentState();
            }
            catch 
            {
                state = null;
            }
            finally
            {
                // Runs after every attempt that passes the cap check; only attempts that leave no
                // state are counted, and a good poll clears the count, so the cap counts errors in
                // a row.
                if (state == null) ++errCount; else errCount = 0;
            }
        }

        /// <summary>
        /// These read the static snapshot only; without a prior Update they are all false.
        /// </summary>
        public static bool Is_Up_Down { get { return isUp_Down(); } }
        public static bool Is_Up_Up { get { return isUp_Up(); } }
        public static bool Is_Down_Down { get { return isDown_Down(); } }
        public static bool Is_Down_Up { get { return isDown_Up(); } }
        public static bool Is_L_Down { get { return isL_Down(); } }
        public static bool Is_L_Up { get { return isL_Up(); } }
        public static bool Is_R_Down { get { return isR_Down(); } }
        public static bool Is_TopR_Down { get { return isTopR_Down(); } }
        public static bool Is_B_Down { get { return isB_Down(); } }
        public static bool Is_Y_Down { get { return isY_Down(); } }
        public static bool Is_A_Down { get { return isA_Down(); } }
        public static bool Is_X_Down { get { return isX_Down(); } }
        public static bool Is_Back_Down { get { return isBack_Down(); } }
        public static bool Is_Start_Down { get { return isStart_Down(); } }



        private static bool isUp_Down()
        {
            return (state != null) && (state.Y != prm32767 && state.Y == 0);
        }
        /// <summary>
        /// Up is true only at exactly prm32767, so a Y between the ends, such as 20000, makes both
        /// isUp_Up and isUp_Down false. With a pad connected, InputChk.Is上Up then reports false.
        /// </summary>
        private static bool isUp_Up()
        {
            return (state != null) && (state.Y == prm32767);
        }

        private static bool isDown_Down()
        {
            return (state != null) && (state.Y != prm32767 && state.Y == prm65535);
        }
        private static bool isDown_Up()
        {
            return (state != null) && (state.Y == prm32767);
        }



        private static bool isL_Down()
        {
            return (state != null) && (state.X != prm32767 && state.X == 0);
        }
        private static bool isL_Up()
        {
            return (state != null) && (state.X == prm32767);
        }

        private static bool isR_Down()
        {
            return (state != null) && (state.X != prm32767 && state.X == prm65535);
        }
        private static bool isR_Up()
        {
            return (state != null) && (state.X == prm32767);
        }




        private static bool isY_Down()
        {
            // Indexes the GetButtons array by the Define.EnumGamepad value of the button.
            return (state != null) && (state.GetButtons()[(int)Define.EnumGamepad.Y] == true);
        }

        /// <summary>
        /// Defined as not Down, so with no state these button Up checks are true. The axis Up
        /// checks, by contrast, are false without state.
        /// </summary>
        private static bool isY_Up()
        {
            return (isY_Down() == false);
        }

        private static bool isB_Down()
        {
            return (state != null) && (state.GetButtons()[(int)Define.EnumGamepad.B] == true);
        }

        private static bool isB_Up()
        {
            return (isB_Down() == false);
        }


        private static bool isA_Down()
        {
            return (state != null) && (state.GetButtons()[(int)Define.EnumGamepad.A] == true);
        }

        private static bool isA_Up()
        {
            return (isA_Down() == false);
        }

        private static bool isX_Down()
        {
            return (state != null) && (state.GetButtons()[(int)Define.EnumGamepad.X] == true);
        }

        private static bool isX_Up()
        {
            return (isX_Down() == false);
        }


        private static bool isTopL_Down()
        {
            return (state != null) && (state.GetButtons()[(int)Define.EnumGamepad.TopL] == true);
        }

        private static bool isTopL_Up()
        {
            return (isTopL_Down() == false);
        }

        private static bool isTopR_Down()
        {
            return (state != null) && (state.GetButtons()[(int)Define.EnumGamepad.TopR] == true);
        }

        private static bool isTopR_Up()
        {
            return (isTopR_Down() == false);
        }



        private static bool isBack_Down()
        {
            return (state != null) && (state.GetButtons()[(int)Define.EnumGamepad.Back] == true);
        }

        private static bool isBack_Up()
        {
            return (isBack_Down() == false);
        }

        private static bool isStart_Down()
        {
            return (state != null) && (state.GetButtons()[(int)Define.EnumGamepad.Start] == true);
        }

        private static bool isStart_Up()
        {
            return (isStart_Down() == false);
        }
    }
}
