/*
 * Constructing a Game1_Thread immediately starts a new foreground thread running target. Any
 * exception thrown inside target is caught, and only its message is kept in a local variable.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Threading;
namespace RalriNix {
	public class Game1_Thread {
		Thread thread1;ThreadStart threadstart1;
		public Game1_Thread() {
			threadstart1 = new ThreadStart(target);
			thread1 = new Thread(threadstart1);
			thread1.Start();
		}
		private void target() {
			try {
			} catch(Exception _e) { string s = _e.Message; }
		}
	}
}
