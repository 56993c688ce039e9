/*
 * Wraps boss 2's entry-path enemy for the wave controller. Init places the boss controller with 0
 * and Vector2.Zero, and Draw passes the entry enemy's current HP as text to the boss draw. IsOver
 * and Update only forward to the boss controller.
 */
using RalriNix._00_Hlp;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using RalriNix._06_Eny._4Boss.G4.B2.Appear;

namespace RalriNix._10_Play.G4.Wave._08_Boss2
{
	public class _0_Appear
    {
        #region ・属性

        public bool IsOver { get { return this.bossCtrl.ctrl.init.enyPath0.IsOver; } }

        #endregion



        public RalriNix._06_Eny._4Boss.G4.B2.Appear.EN bossCtrl = new RalriNix._06_Eny._4Boss.G4.B2.Appear.EN();

        public _0_Appear() { }

        /// <summary>作成追加敌人后，强制调用依次.Init()</summary>
        public void Init()
        {
            this.bossCtrl.Init(0, Vector2.Zero);      //在B2.Fight.SctInit()等需要实例化之后。
        }

        public void Draw()
        {
            this.bossCtrl.Draw(this.bossCtrl.ctrl.init.enyPath0.eny1.HP.ToString());
        }

        public void Update()
        {
            this.bossCtrl.Update();
        }

    }

}
