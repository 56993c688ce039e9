/*
 * Moves a dragon-body enemy along a fixed Bezier route held by bezierCtrl and runs its hit checks.
 * Without a sprite batch, the check runs against the normal FA3C; with one, it runs against the
 * inverted FA3C in a darker tint. The constructor builds both enemy pairs from the red or blue
 * texture and then resets the curve and the end timer. Update moves the enemy unless a bullet-time
 * bomb is running. Both Draw_HPCheck overloads collect the current point of each curve, run the
 * check and set IsOver by break flame, by path end or by the timer.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._2Path._06贝塞尔._1
{
    public class _02:PathBase 
    {
        public RalriNix._00_Hlp.Effect2D.Bezier.StaticPath.Bezier_Static002 bezierCtrl 
            = new _00_Hlp.Effect2D.Bezier.StaticPath.Bezier_Static002();

        
        //方法临时使用
        Vector2 v2Temp;

        int[] listX;
        int[] listY;
        int width;
        int height;

        Vector2[] listV2Temp2;

        List<Microsoft.Xna.Framework.Vector2> listV2Temp=new List<Vector2>();

        /// <summary>
        /// End timer; each Draw_HPCheck call ticks it once, and its firing forces IsOver to true.
        /// </summary>
        AldeRen.OTT ottOverDelay = new AldeRen.OTT(16f);

        /// <summary>
        /// The offset arrays hold a single (0,0) entry and are shared by both FA3 objects. Size
        /// always comes from the red texture, while _cttType 0 chooses the red image and any other
        /// value chooses blue. Only eny3 gets the score.
        /// </summary>
        public _02(float _enyHP, int _cttType, int _score)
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
            // Skips the frame during a bullet-time bomb, so the speed ramp and the curve both hold
            // still.
            if (Game1.Braver.Bomb.IsBegin && Cfg.eBombType == AldeRen.EBombType.BulletTime)
                return;

            // Increases MovSpdPrm by the frame's elapsed time until it reaches MovSpdPrmLmt; it
            // can pass the limit by one increment at most.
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

            // Collects ListCanvas[i][ListFlag[i]] for each curve, which is that curve's current
            // point. Clearing the list beforehand keeps earlier frames out of the check.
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

            // EnyHPChk holds the results of the HPCheck3 call just made, so these reads must come
            // after it.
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
            // Compares the newest point of the last curve with that curve's final point; when they
            // match, the route is done. The method returned early if IsOver was already set, so
            // setting it to true here is the only change possible. An empty point list, with Num
            // at 0, would make the index -1 and throw.
            listV2Temp2 = bezierCtrl.ctrl.ListCanvas[bezierCtrl.ctrl.ListCanvas.Count - 1];
            if (listV2Temp[listV2Temp.Count - 1] == listV2Temp2[listV2Temp2.Length - 1])
                IsOver = true;
            // The timer can also end the enemy, without clearing the end-of-path result above.
            IsOver |= ottOverDelay.Update(Cfg.ItvPlus);
            // Uses eny3Inv with the sprite batch and the tint c instead of eny3.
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
