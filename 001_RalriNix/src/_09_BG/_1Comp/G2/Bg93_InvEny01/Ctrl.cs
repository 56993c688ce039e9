/*
 * Background layer that shows one enemy from Ctrl1.Ctrl, set up by Init with 1 hp, the 爆2_Toraiki
 * break type, speed Spd.E0032 and no offset. Callers choose which route the enemy follows with
 * SetPath1 or SetPath2. After Init neither route is set, and the inner controller draws nothing.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using PathSys;

namespace RalriNix._09_BG._1Comp.G2.Bg93_InvEny01
{
    public class Ctrl : BaseCtrl
    {
        private bool isOver = false;
        public void SetOver2() { isOver = true; }

        public Ctrl1.Ctrl ctrl = new Ctrl1.Ctrl();
        
        public float EnyItv = 0.014f;

        /// <summary>
        /// 设置为，生成的新怪，按照最近的path1。
        /// </summary>
        public void SetPath1()
        {
            // The two flags are always set to opposite values. GetIsPath1 and GetIsPath2 check the
            // exact pair, so both return false after Init.
            ctrl.IsPath1 = true;
            ctrl.IsPath2 = false;
        }
        public bool GetIsPath1() { return ctrl.IsPath1 && !ctrl.IsPath2; }
        /// <summary>
        /// 设置为，生成的新怪，按照最近的path2。
        /// </summary>
        public void SetPath2()
        {
            ctrl.IsPath1 = false;
            ctrl.IsPath2 = true;
        }
        public bool GetIsPath2() { return !ctrl.IsPath1 && ctrl.IsPath2; }

        public Vector2 RealPos1
        {
            get { return ctrl.init.path1.RealPos; }
        }
        public Vector2 RealPos2
        {
            // init.path2 stays null after Init until Ctrl1.Ctrl.Draw builds it on a frame with
            // IsPath2 set, so this getter needs that frame to have passed first.
            get { return ctrl.init.path2.RealPos; }
        }

        public Ctrl(Game game) : base(game) { }

        public void Init()
        {
            BaseInit();
            isOver = false;     

            ctrl.Init(1, EBrkType.爆2_Toraiki, Spd.E0032, Vector2.Zero);
        }

        public override void Draw(GameTime _t)
        {
            if (!isDraw) return;
            if (isOver) return;
            if (!Cfg.IsShowPlay_Bg) return;
            base.Draw(_t);

            #region
            sb.Begin(
                SpriteSortMode.Deferred,
                null,
                null, null, null, null);

            ctrl.Draw(sb);

            sb.End();
            #endregion
        }
    }
}
