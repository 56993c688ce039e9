/*
 * Per-frame entry points for the player. Draw shows the normal sprite or the break animation
 * depending on Cfg.IsStatus_BraverCollided, then draws shots and bomb. Update passes the touch
 * point to the player and runs the break logic only after a collision.
 */
namespace RalriNix._01_Braver {
	public static class BraverCollChk {
		public static bool IsDrawBraverBlt = true;
		public static bool IsMovBraver = true;
		public static bool IsDrawBraver = true;
		public static void Draw() {
			if (!IsDrawBraver) return;
			if (!Cfg.IsStatus_BraverCollided)
				Game1.Braver.Draw(Game1.sbNM); 
			else 
				Game1.Braver.BraverBreak.Draw();

			Game1.Braver.Blt_2Way.Draw();
			Game1.Braver.Bomb.Draw();
		}
		public static void Update(Microsoft.Xna.Framework.Vector2 _touch) {
			Game1.Braver.Update(_touch,ref Game1.RecBraver);
			if (!Cfg.IsStatus_BraverCollided) {
				if (Game1.Braver.BraverBreak.IsPlaySound) Game1.Braver.BraverBreak.IsPlaySound = false;
			} else {
				Game1.Braver.BraverBreak.Update(_touch);
			}
		}
	}
}
