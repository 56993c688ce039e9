/*
 * Tracks the keyboard highlight for the menu, which moves through the values 1, 2, 3 and 7. A move
 * happens on key release, after a matching key-down was seen. The first run is held until J is let
 * go.
 */
using RalriNix._00_Hlp;

namespace RalriNix._08_UI._1MenuLv._03ChapterSel
{
	public class ChptSel01_Key : MainMenuBase
	{
		public ChptSel01_Key()
		{
			BaseInit();

		}

		public void Init()
		{
			BaseInit();
			selNum = 1;
			IsWPressed = false;
			IsSPressed = false;
		}




		public void Draw()
		{
			// Stays in first-run mode for as long as J is held. In that mode no navigation happens
			// and no box is drawn.
			if (isFirstRun) if (!InputChk.IsJ) isFirstRun = false;


			if (!isFirstRun)
			{
				Draw_Chk();
				DrawBox_选中框(selNum);
			}
		}
		private void Draw_Chk()
		{
			if (InputChk.Is上Down)
			{
				IsWPressed = true;
				IsSPressed = false;
			}
			else if (InputChk.Is下Down)
			{
				IsWPressed = false;
				IsSPressed = true;
			}



			// Moving up from 1 or down from 7 leaves selNum unchanged. Moving down from 0 goes to
			// 1.
			if (IsWPressed && InputChk.Is上Up)
			{
				IsWPressed = false;
				IsSPressed = false;
				switch (selNum)
				{
					case 7:
						selNum = 3;
						break;
					case 3:
						selNum = 2;
						break;
					case 2:
						selNum = 1;
						break;
				}
			}
			else if (IsSPressed && InputChk.Is下Up)
			{
				IsWPressed = false;
				IsSPressed = false;
				switch (selNum)
				{
					case 0:
						selNum = 1;
						break;
					case 1:
						selNum = 2;
						break;
					case 2:
						selNum = 3;
						break;
					case 3:
						selNum = 7;
						break;
				}
			}
		}


	}
}
