/*
 * Moves a dragon-body enemy along a fixed Bezier route held by bezierCtrl and runs its hit checks.
 * Without a sprite batch, the check runs against the normal FA3C; with one, it runs against the
 * inverted FA3C in a darker tint. The constructor builds both enemy pairs from the red or blue
 * texture and calls Init to reset the curve and the end timer. Update advances movement each frame
 * unless a bullet-time bomb is active. Each Draw_HPCheck overload gathers the current point of
 * every curve, runs the hit check and decides whether the enemy is over.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._2Path._06贝塞尔._1
{
    public class _01:PathBase 
    {
        public RalriNix._00_Hlp.Effect2D.Bezier.StaticPath.Bezier_Static001 bezierCtrl 
            = new _00_Hlp.Effect2D.Bezier.StaticPath.Bezier_Static001();

        
        //方法临时使用
        Vector2 v2Temp;

        int[] listX;
        int[] listY;
        int width;
        int height;

        Vector2[] listV2Temp2;

        List<Microsoft.Xna.Framework.Vector2> listV2Temp=new List<Vector2>();

        /// <summary>
        /// End timer for this enemy; each Draw_HPCheck call advances it once and merges its result
        /// into IsOver.
        /// </summary>
        AldeRen.OTT ottOverDelay = new AldeRen.OTT(16f);

        /// <summary>
        /// Both FA3 objects share one-entry offset arrays at (0,0), and width and height always
        /// come from the red texture. _cttType 0 picks the red image and any other value picks
        /// blue. Only eny3 receives the score.
        /// </summary>
        public _01(float _enyHP, int _cttType, int _score)
        {
            listX = new int[1];
            listY = new int[1];
            listX[0] = 0;
            listY[0] = 0;
            width=Game1.Ctt.c.DragonBody_Red._01Texture.Width;
            height=Game1.Ctt.c.DragonBody_Red._01Texture.Height;
            fa3Inv =
                new _043_FA._3_Inv.FA3(
                    _cttType==0?Game1.Ctt.c.DragonBody_Red._01Texture:Game1.Ctt.c.DragonBody_Blue._01Texture, 
                    listX, listY,
                    width,height);
            eny3Inv = new _043_FA._3_Inv.FA3C(_enyHP,fa3Inv);

            fa3 = new _043_FA._3.FA3(
                    _cttType==0?Game1.Ctt.c.DragonBody_Red._01Texture:Game1.Ctt.c.DragonBody_Blue._01Texture, 
                    listX, listY,
                    width,height);
            eny3 = new _043_FA._3.FA3C(_enyHP, fa3);
            eny3.faCtrl.BaseScore = _score;

            Init();
        }

        void Init()
        {
            bezierCtrl.Init();
            ottOverDelay.Init();
        }

        public void Update()
        {
            // While a bullet-time bomb is running, the whole update is skipped, so the speed ramp,
            // the position copy and the curve step all freeze.
            if (Game1.Braver.Bomb.IsBegin && Cfg.eBombType == AldeRen.EBombType.BulletTime)
                return;

            // Raises MovSpdPrm by the elapsed time each frame until it reaches MovSpdPrmLmt; the
            // final step can pass the limit by up to one increment.
            if (MovSpdPrm < MovSpdPrmLmt)
                MovSpdPrm += AldeRen.MovTimeHlp.TElps;

            BgPos = RealPos;
            
            bezierCtrl.Update();

        }

        
        Color c = new Color(80, 80, 80, 80);//颜色稍微变暗一点
        public void Draw_HPCheck(AldeRen.EBrkType _type)
        {
            if (IsOver)
                return;


            listV2Temp.Clear();

            BaseDraw();

            // For each of the Num curves, takes the point in ListCanvas[i] at index ListFlag[i].
            // The list was cleared first, so it holds only this frame's positions, one per curve.
            for (int i = 0; i < bezierCtrl.ctrl.Num; ++i)
            {

                v2Temp =
                        bezierCtrl.ctrl.
                        ListCanvas[i]
                        [bezierCtrl.ctrl.ListFlag[i]];
                listV2Temp.Add(v2Temp);
            }

            
            EnyHPChk.HPCheck3(eny3,
            listV2Temp,
                enyRec,

                Game1.Ctt.c.DragonBody_Red._04Scale,
                Game1.Ctt.c.DragonBody_Red._03Center,

                _type, 1, IsOverFA
                );

            // These values are read from EnyHPChk right after HPCheck3, so they must stay after
            // that call to pick up this check's results.
            Decrease = EnyHPChk.Decrease;
            IsHp0 = EnyHPChk.IsHp0;
            IsOver = EnyHPChk.IsOver_EnyBreakFlame;
            // The timer can also end the enemy, without clearing the break-flame state.
            IsOver |= ottOverDelay.Update(Cfg.ItvPlus);
        }
        public void Draw_HPCheck(Microsoft.Xna.Framework.Graphics.SpriteBatch _sb,AldeRen.EBrkType _type)
        {
            if (IsOver)
                return;

            listV2Temp.Clear();

            BaseDraw();

            for (int i = 0; i < bezierCtrl.ctrl.Num; ++i)
            {

                v2Temp =
                        bezierCtrl.ctrl.
                        ListCanvas[i]
                        [bezierCtrl.ctrl.ListFlag[i]];
                listV2Temp.Add(v2Temp);
            }
            // The enemy is over when the last collected point equals the final point of the last
            // canvas. This needs Num to be at least 1, because an empty list makes Count - 1 equal
            // -1 and the index throws.
            listV2Temp2 = bezierCtrl.ctrl.ListCanvas[bezierCtrl.ctrl.ListCanvas.Count - 1];
            IsOver = listV2Temp[listV2Temp.Count - 1] == listV2Temp2[listV2Temp2.Length - 1];
            // The timer can also end the enemy, without clearing the end-of-path result above.
            IsOver |= ottOverDelay.Update(Cfg.ItvPlus);
            // Checks eny3Inv rather than eny3, drawing with the given sprite batch and the tint c.
            EnyHPChk.HPCheck3(
                eny3Inv,
            listV2Temp,
                enyRec,

                Game1.Ctt.c.DragonBody_Red._04Scale,
                Game1.Ctt.c.DragonBody_Red._03Center,

                _type, 1, IsOverFA,
                _sb,c
                );
        }
    }
}
