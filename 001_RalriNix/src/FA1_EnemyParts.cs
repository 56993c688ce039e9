/*
 * Each class here wraps one FA1C object, built from a hit-point value and a picture read from the
 * shared Game1.Ctt content holder. Classes without the Inv suffix use the FA1C from _043_FA._1,
 * and those with it use the FA1C from _043_FA._1_Inv. Every constructor reads Game1.Ctt
 * immediately, so that content must already be loaded before any of these are created.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using RalriNix._043_FA;
namespace RalriNix {
	public class FA1_四眼八爪 {
		public _043_FA._1.FA1C fa;
		public FA1_四眼八爪(float _hp) { fa = new _043_FA._1.FA1C(_hp, Game1.Ctt.c四眼八爪.Pic); }
	}
	public class FA1_四眼八爪Inv {
		public _043_FA._1_Inv.FA1C fa;
		public FA1_四眼八爪Inv(float _hp) { fa = new _043_FA._1_Inv.FA1C(_hp, Game1.Ctt.c四眼八爪.Pic); }
	}
	public class FA1_太空巨蜂 {
		public _043_FA._1.FA1C fa;
		public FA1_太空巨蜂(float _hp) { fa = new _043_FA._1.FA1C(_hp, Game1.Ctt.c太空巨蜂.Pic); }
	}
	public class FA1_太空巨蜂Inv {
		public _043_FA._1_Inv.FA1C fa;
		/// <summary>
		/// Unlike FA1_太空巨蜂, this variant passes the c太空巨蜂Small picture rather than c太空巨蜂.
		/// </summary>
		public FA1_太空巨蜂Inv(float _hp) { fa = new _043_FA._1_Inv.FA1C(_hp, Game1.Ctt.c太空巨蜂Small.Pic); }
	}
	public class FA1_太空巨蜂Act1 {
		public _043_FA._1.FA1C fa;
		public FA1_太空巨蜂Act1(float _hp) { fa = new _043_FA._1.FA1C(_hp, Game1.Ctt.c太空巨蜂Act1.Pic); }
	}
	public class FA1_太空巨蜂Act1Inv {
		public _043_FA._1_Inv.FA1C fa;
		public FA1_太空巨蜂Act1Inv(float _hp) { fa = new _043_FA._1_Inv.FA1C(_hp, Game1.Ctt.c太空巨蜂Act1.Pic); }
	}
	public class FA1_姐姐 {
		public _043_FA._1.FA1C fa;
		public FA1_姐姐(float _hp) { fa = new _043_FA._1.FA1C(_hp, Game1.Ctt.c姐姐.Pic); }
	}
	public class FA1_姐姐Inv {
		public _043_FA._1_Inv.FA1C fa;
		public FA1_姐姐Inv(float _hp) { fa = new _043_FA._1_Inv.FA1C(_hp, Game1.Ctt.c姐姐.Pic); }
	}
	public class FA1_魔女 {
		public _043_FA._1.FA1C fa;
		public FA1_魔女(float _hp) { fa = new _043_FA._1.FA1C(_hp, Game1.Ctt.c魔女.Pic); }
	}
	public class FA1_魔女Inv {
		public _043_FA._1_Inv.FA1C fa;
		public FA1_魔女Inv(float _hp) { fa = new _043_FA._1_Inv.FA1C(_hp, Game1.Ctt.c魔女.Pic); }
	}

	/// <summary>
	/// The three Braver2 classes exist only in the _1_Inv form. They differ only in which picture
	/// of cBraver2 they pass: PicN, PicL or PicR.
	/// </summary>
	public class FA1_Braver2Inv_Normal {
		public _043_FA._1_Inv.FA1C fa;
		public FA1_Braver2Inv_Normal(float _hp) { fa = new _043_FA._1_Inv.FA1C(_hp, Game1.Ctt.cBraver2.PicN); }
	}
	public class FA1_Braver2Inv_L {
		public _043_FA._1_Inv.FA1C fa;
		public FA1_Braver2Inv_L(float _hp) { fa = new _043_FA._1_Inv.FA1C(_hp, Game1.Ctt.cBraver2.PicL); }
	}
	public class FA1_Braver2Inv_R {
		public _043_FA._1_Inv.FA1C fa;
		public FA1_Braver2Inv_R(float _hp) { fa = new _043_FA._1_Inv.FA1C(_hp, Game1.Ctt.cBraver2.PicR); }
	}
}
