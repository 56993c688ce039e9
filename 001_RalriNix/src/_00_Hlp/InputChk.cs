/*
 * Reads mouse, keyboard and gamepad input fresh each time a property is read, and merges them into
 * game actions. Each action is true when its keyboard key holds, or for some actions a mouse
 * button, or when its InputChk_GamePad query holds. Only the touch snapshot is stored here, so
 * gamepad answers are as fresh as the last InputChk_GamePad.Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;


namespace RalriNix._00_Hlp
{
    public static class InputChk
	{
		#region Mouse

		/// <summary>
		/// Each mouse property takes a new Mouse.GetState sample, so two reads in one frame may
		/// disagree.
		/// </summary>
		public static bool IsMouseLReleased { get { return Mouse.GetState().LeftButton == ButtonState.Released; } }
        public static bool IsMouseLPressed { get { return Mouse.GetState().LeftButton == ButtonState.Pressed; } }
		public static bool IsMouseRPressed { get { return Mouse.GetState().RightButton == ButtonState.Pressed; } }

		public static int MouseScollWheelValue
		{
			get { return Mouse.GetState().ScrollWheelValue; }
		}
		public static float MouseX
		{
			get { return Mouse.GetState().Position.X; }
		}
		public static float MouseY
		{
			get { return Mouse.GetState().Position.Y; }
		}
		public static Point MousePos
		{
			get { return Mouse.GetState().Position; }
		}

		#endregion



		#region KeyB
		public static bool Is上Up
		{
            get
            {
                // With a pad connected, up counts as released only when W is up and Is_Up_Up also
                // holds. Without a pad, Is_Up_Up is false, so the result falls back to W alone.
                return (InputChk_GamePad.IsConnected) ? Is上Up_GamepadConn_Yes : Is上Up_GamepadConn_No;
            }
		}
		public static bool Is上Down
		{
			get { return (Keyboard.GetState().IsKeyDown(Keys.W)) || (InputChk_GamePad.Is_Up_Down); }
		}
		public static bool Is下Up
		{
            get
            {
                return (InputChk_GamePad.IsConnected) ? Is下Up_IsGamepadConn_Yes : Is下Up_IsGamepadConn_No;
            }
		}
		public static bool Is下Down
		{
			get { return (Keyboard.GetState().IsKeyDown(Keys.S)) || (InputChk_GamePad.Is_Down_Down); }
		}

        public static bool Is左Down 
		{
            get { return (Keyboard.GetState().IsKeyDown(Keys.A)) || (InputChk_GamePad.Is_L_Down); }
		}

        public static bool Is右Down
		{
			get { return (Keyboard.GetState().IsKeyDown(Keys.D)) || (InputChk_GamePad.Is_R_Down); }
		}

		/// <summary>
		/// Fires on J, the left mouse button or pad X. IsL below likewise accepts L, the right
		/// mouse button, B or TopR.
		/// </summary>
		public static bool IsJ
		{
			get { return (Keyboard.GetState().IsKeyDown(Keys.J)) || (IsMouseLPressed) || (InputChk_GamePad.Is_X_Down); }
		}

		public static bool IsL
		{
            get { return (Keyboard.GetState().IsKeyDown(Keys.L)) || (IsMouseRPressed) || (InputChk_GamePad.Is_B_Down) || (InputChk_GamePad.Is_TopR_Down); }
		}
		public static bool IsK
		{
			get { return (Keyboard.GetState().IsKeyDown(Keys.K)) || (InputChk_GamePad.Is_A_Down); }
		}

		public static bool IsEsc
		{
			get { return (Keyboard.GetState().IsKeyDown(Keys.Escape)) || (InputChk_GamePad.Is_Back_Down); }
		}
        public static bool IsEnter
        {
			get { return (Keyboard.GetState().IsKeyDown(Keys.Enter)) || (InputChk_GamePad.Is_Start_Down); }
        }


		#endregion

		/// <summary>
		/// Touch snapshot, replaced on each Update_PlayerPos call; it keeps its default until the
		/// first call.
		/// </summary>
		public static TouchCollection touchColl;
		public static void Update_PlayerPos()
		{
			touchColl = TouchPanel.GetState();
			Update_PlayerPos_Sub3();
		}


		private static void Update_PlayerPos_Sub3()
		{
		}





        private static bool Is上Up_GamepadConn_Yes { get { return Keyboard.GetState().IsKeyUp(Keys.W) && InputChk_GamePad.Is_Up_Up; } }
        private static bool Is上Up_GamepadConn_No { get { return Keyboard.GetState().IsKeyUp(Keys.W) || InputChk_GamePad.Is_Up_Up; } }
        private static bool Is下Up_IsGamepadConn_Yes { get { return Keyboard.GetState().IsKeyUp(Keys.S) && InputChk_GamePad.Is_Down_Up; } }
        private static bool Is下Up_IsGamepadConn_No { get { return Keyboard.GetState().IsKeyUp(Keys.S) || InputChk_GamePad.Is_Down_Up; } }
	}
}
