/*
 * Builds and drives a two-layer crystal enemy: an inner and an outer sprite, each wrapped in an
 * FA1C animation and moved by its own Path.Path0 at the same speed. The constructor prepares the
 * animations, tints and offsets. Init creates the paths and resets the shield and particle
 * effects, and must run before Draw or before reading IsHp0, RealPos or Path000. Each Draw updates
 * both paths and draws the ring and center particles at the outer crystal plus a fixed offset. It
 * then draws either the shield ring or, after Set护盾无效, its fading copy.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using PathSys;
using FA = RalriNix._043_FA;
using _1_Inv = RalriNix._043_FA._1_Inv;

namespace RalriNix._06_Eny._4Boss.G3.B1.P1._3L.Ctrl.Eny {

    public class Crystal {

        public Crystal_Ptc_Round ptc圆 = new Crystal_Ptc_Round(0.8f, cPtc1);
        public Crystal_Ptc_Center ptc中心 = new Crystal_Ptc_Center(0.8f, cPtc2);

        private Vector2 v2Base = Vector2.Zero;

        /// <summary>
        /// HP state, position and path all come from the outer path; Hp always returns the same
        /// fixed string.
        /// </summary>
        public bool IsHp0 { get { return p_引导水晶外围.IsHp0; } }
        public string Hp { get { return "-1"; } }
        public Vector2 RealPos { get { return p_引导水晶外围.RealPos; } }

        public Path.Path0 p_引导水晶;//realPos用来绘图
        public Path.Path0 p_引导水晶外围;//realPos用来绘图
        public Path_Type1 Path000 { get { return p_引导水晶外围.Path1; } }

        Vector2 spd;

        public Crystal(float _hp, Vector2 _spd) {

            //引导水晶
            spd = _spd;
            // Sets the source rectangle on the shared content picture before the animation is
            // built from it.
            Game1.Ctt.c引导水晶.Pic._02Rec = new Rectangle(0, 0, 160, 160);
            fa引导水晶 = new _1_Inv.FA1C(_hp, Game1.Ctt.c引导水晶.Pic, scalePrm);
            // Both tint slots get the same color.
            fa引导水晶.hpColorCtrl_Step2.cWhite = c引导水晶;
            fa引导水晶.hpColorCtrl_Step2.cRed = c引导水晶;
            pos_引导水晶 = new Vector2(8f * Res.W, -11f * Res.H);
            // The offset (8,-11) is scaled by Res.V2 and by scalePrm, giving 6.4 and -8.8 before
            // the Res.V2 factor.
            posAmend_引导水晶 = new Vector2(8f, -11f) * Res.V2 * scalePrm;

            //引导水晶外围
            Game1.Ctt.c引导水晶外围.Pic._02Rec = new Rectangle(0, 0, 384, 276);
            fa引导水晶外围 = new _1_Inv.FA1C(_hp, Game1.Ctt.c引导水晶外围.Pic, scalePrm);
            fa引导水晶外围.hpColorCtrl_Step2.cWhite = c引导水晶外围;
            fa引导水晶外围.hpColorCtrl_Step2.cRed = c引导水晶外围;
            pos_引导水晶外围 = Vector2.Zero;
            posAmend_引导水晶外围 = Vector2.Zero * scalePrm * Res.V2;

            //修正
            posAmend_地球 = new Vector2(13f, -15f) * Res.V2 * scalePrm;
        }

        const float scalePrm = 0.8f;
        FA._1_Inv.FA1C fa引导水晶;
        Vector2 pos_引导水晶;
        Vector2 posAmend_引导水晶;
        Vector2 posAmend_地球;

        FA._1_Inv.FA1C fa引导水晶外围;
        Vector2 pos_引导水晶外围;
        Vector2 posAmend_引导水晶外围;

        static Color c引导水晶 = new Color(200, 200, 200, 100);
        static Color c引导水晶外围 = new Color(200, 200, 200, 100);

        static Color cPtc1 = new Color(100, 100, 100, 100);
        static Color cPtc2 = new Color(120, 120, 120, 120);

        /// <summary>
        /// Writes the same HP to both paths. The paths are created in Init, so calling this earlier
        /// hits null references.
        /// </summary>
        public void SetNewHP(float _hp) {
            p_引导水晶外围.eny1.HP = _hp;
            p_引导水晶.eny1.HP = _hp;
        }

        bool isDraw护盾;
        Braver_Magic_DefenseField r护盾 = new Braver_Magic_DefenseField();
        Braver_Magic_DefenseField r护盾消失特效 = new Braver_Magic_DefenseField();
        AldeRen.OTT ott护盾消失特效 = new AldeRen.OTT(0.159f);
        public void Set护盾无效() { 
            if(isDraw护盾)isDraw护盾 = false;
        }
        
        public void Init() {

            isDraw护盾 = true;
            r护盾.Init();
            r护盾消失特效.Init();

            ptc圆.Init();
            ptc中心.Init();


            v2Base = Res.ScrCenter;

            p_引导水晶 = new Path.Path0(fa引导水晶, 0f, 0f, posAmend_引导水晶, spd);
            p_引导水晶.SetNoAddBlts();

            p_引导水晶外围 = new Path.Path0(fa引导水晶外围, 0f, 0f, posAmend_引导水晶外围, spd);
            p_引导水晶外围.SetNoAddBlts();
        }

        public void Draw() {

            p_引导水晶.Update();
            p_引导水晶.Draw_HPCheck(AldeRen.EBrkType.b2);

            p_引导水晶外围.Update();
            p_引导水晶外围.Draw_HPCheck(AldeRen.EBrkType.b1);

            ptc圆.Draw(Game1.sbBltA, p_引导水晶外围.RealPos + posAmend_地球);
            ptc中心.Draw(Game1.sbBltA, p_引导水晶外围.RealPos + posAmend_地球);
            if (isDraw护盾) {
                r护盾.Draw(p_引导水晶.RealPos);
            } else {
                // Once the shield is off, the fade ring is drawn only while ott护盾消失特效.Update
                // returns false. That timer was built with 0.159 and Init does not rebuild it.
                if (!ott护盾消失特效.Update(Cfg.ItvPlus)) r护盾消失特效.Draw(p_引导水晶.RealPos);
            }
        }
    }
}
