/*
 * Sets up a guide crystal and its outer ring as two FA1C sprites that travel along Path0 paths
 * from a start point to that point plus (-5, 1.5). Ring and centre particle effects are anchored
 * to the outer ring. The constructor builds the sprites, colours and offsets; SetPos fixes the
 * start once and runs Init, which builds both paths and resets the particle effects; Draw then
 * advances and draws the inner crystal each frame. Draw needs the paths from Init, so SetPos or
 * Init has to run first.
 */
using RalriNix._043_FA._1_Inv;
using RalriNix._09_BG._1Comp.G3.Bg4_Crystal.Path;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._09_BG._1Comp.G3.Bg4_Crystal.Ctrl.Eny
{
    public class Crystal
    {
        private const float scale粒子 = 0.55f;

        private FA1C fa引导水晶;
        private Vector2 pos_引导水晶;
        public Path0 path_引导水晶;              
        private Vector2 posAmend_引导水晶;
        private Vector2 posAmend_地球;

        public bool isSetPos = false;
        public void SetPos(Vector2 _pBg)
        {
            if (!isSetPos)
            {  
                bgPos = _pBg;                
                edPos = _pBg + new Vector2(-5, 1.5f);

                Init();
                                
                // The flag is set after Init returns because Init clears it. In the other order,
                // SetPos would run again on the next call.
                isSetPos = true;
            }
        }
        private Vector2 bgPos;
        private Vector2 edPos;

        private FA1C fa引导水晶外围;
        private Vector2 pos_引导水晶外围;
        public Path0 path_引导水晶外围;                
        private Vector2 posAmend_引导水晶外围;

        private static Color c引导水晶 = new Color(80, 80, 80, 40);
        private static Color c引导水晶外围 = new Color(100, 100, 100, 10);

        Vector2 v2Base = Vector2.Zero;

        public Crystal()
        {            
            Crystal_引导水晶();
            Crystal_地球();
            Crystal_引导水晶外围();
                        
        }

        private void Crystal_引导水晶()
        {
            fa引导水晶 = new FA1C(AldeRen.Hp._999999, Game1.Ctt.c引导水晶.Pic, scale粒子);
            fa引导水晶.SetColor(c引导水晶);
            pos_引导水晶 = new Vector2(8 * AldeRen.Res.W, -11 * AldeRen.Res.H);
            // This is the offset handed to the path: with Res.V2 at (1, 1) it comes to (4.4,
            // -6.05).
            posAmend_引导水晶 = new Vector2(8, -11) * AldeRen.Res.V2 * scale粒子;
        }
        private void Crystal_地球()
        {
            // This extra offset for both particle effects is (7.15, -8.25) at unit resolution.
            posAmend_地球 = new Vector2(13, -15) * AldeRen.Res.V2 * scale粒子;
        }
        private void Crystal_引导水晶外围()
        {            
            fa引导水晶外围 = new FA1C(AldeRen.Hp._999999, Game1.Ctt.c引导水晶外围.Pic, scale粒子);
            fa引导水晶外围.SetColor(c引导水晶外围);
            pos_引导水晶外围 = new Vector2(0,0);
            posAmend_引导水晶外围 = new Vector2(0, 0) * scale粒子;
        }
        public void Init()
        {
            isSetPos = false;
            v2Base = AldeRen.Res.ScrCenter;
            // Both paths share the speed, start and end, and differ only in sprite and offset.
            path_引导水晶 = new Path0(fa引导水晶, AldeRen.Spd.ECrystal_G3, 0, 0, posAmend_引导水晶, bgPos, edPos);
            path_引导水晶外围 = new Path0(fa引导水晶外围, AldeRen.Spd.ECrystal_G3, 0, 0, posAmend_引导水晶外围, bgPos, edPos);
            ptc圆.Init();
            ptc中心.Init();
        }
        public void Draw(SpriteBatch _sbNM, SpriteBatch _sbAdtv)
        {
            Draw_引导水晶(_sbNM);                     
        }
        private void Draw_引导水晶外围(SpriteBatch _sb)
        {            
            path_引导水晶外围.Update();
            path_引导水晶外围.Draw_HPCheck(_sb, EBrkType.b1);        
        }
        private void Draw_引导水晶(SpriteBatch _sb)
        {
            path_引导水晶.Update();
            path_引导水晶.Draw_HPCheck(_sb, EBrkType.b2);
        }
        
        private static Color cPtc1 = new Color(70, 70, 70, 70);
        public Crystal_Ptc_Round ptc圆 = new Crystal_Ptc_Round(scale粒子, cPtc1);

        private void Draw_PtcCircle(SpriteBatch _sb)
        {
            // Both particle effects centre on the outer ring path's RealPos plus posAmend_地球, so
            // path_引导水晶外围 must already exist from Init.
            ptc圆.Draw(_sb, path_引导水晶外围.RealPos + posAmend_地球);
        }

        private static Color cPtc2 = new Color(70, 70, 70, 70);
        public Crystal_Ptc_Center ptc中心 = new Crystal_Ptc_Center(scale粒子,cPtc2);

        private void Draw_PtcCenter(SpriteBatch _sb)
        {
            ptc中心.Draw(_sb, path_引导水晶外围.RealPos + posAmend_地球);
        }        
    }
}
