/*
 * Moves a dragon-body enemy along a fixed Bezier route held by bezierCtrl and runs its hit checks.
 * Without a sprite batch, the check runs against the normal FA3C; with one, it runs against the
 * inverted FA3C in a darker tint. The constructor builds both enemy pairs from the red or blue
 * texture and resets the curve and the end timer. Update advances the movement unless a
 * bullet-time bomb is running. Each Draw_HPCheck overload collects the current point of every
 * curve, runs the hit check and sets IsOver from break flame, path end or the timer.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._2Path._06贝塞尔._1
{
    public class _10:PathBase 
    {
        public RalriNix._00_Hlp.Effect2D.Bezier.StaticPath.Bezier_Static010 bezierCtrl 
            = new _00_Hlp.Effect2D.Bezier.StaticPath.Bezier_Static010();

        
        //方法临时使用
        Vector2 v2Temp;

        int[] listX;
        int[] listY;
        int width;
        int height;

        Vector2[] listV2Temp2;

        List<Microsoft.Xna.Framework.Vector2> listV2Temp=new List<Vector2>();

        /// <summary>
        /// End timer; it ticks on each Draw_HPCheck call, and its result is ORed into IsOver.
        /// </summary>
        AldeRen.OTT ottOverDelay = new AldeRen.OTT(16f);

        /// <summary>
        /// Shares the one-entry (0,0) offset arrays between both FA3 objects and takes their size
        /// from the red texture. _cttType 0 picks red and any other value picks blue. Only eny3
        /// carries the score.
        /// </summary>
        public _10(float _enyHP, int _cttType, int _score)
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
            // Freezes all movement for the frame while a bullet-time bomb is active.
            if (Game1.Braver.Bomb.IsBegin && Cfg.eBombType == AldeRen.EBombType.BulletTime)
                return;

            // Ramps MovSpdPrm by elapsed time up to MovSpdPrmLmt, with at most one increment of
            // overshoot.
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

            // Gathers one current point per curve, from ListCanvas[i] at index ListFlag[i], into
            // the freshly cleared list.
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
                up.enyRec,

                Game1.Ctt.c.DragonBody_Red._04Scale,
                Game1.Ctt.c.DragonBody_Red._03Center,

                _type, 1, IsOverFA
                );

            // Decrease and IsHp0 are written to up rather than to this object's own fields, and
            // the rectangle passed above also comes from up. IsOver on the next line belongs to
            // this object.
            up.Decrease = EnyHPChk.Decrease;
            up.IsHp0 = EnyHPChk.IsHp0;
            IsOver = EnyHPChk.IsOver_EnyBreakFlame;
            // The timer's result is combined with the break-flame value assigned just above.
            IsOver = ottOverDelay.Update(Cfg.ItvPlus) || IsOver;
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
            listV2Temp2 = bezierCtrl.ctrl.ListCanvas[bezierCtrl.ctrl.ListCanvas.Count - 1];
            // Marks the route finished when the newest point of the last curve equals its final
            // point; Num must be at least 1, or the index becomes -1 and throws. On the next line
            // Update sits on the left of ||, so the timer ticks even on the call where the end is
            // reached.
            if (listV2Temp[listV2Temp.Count - 1] == listV2Temp2[listV2Temp2.Length - 1])
                IsOver = true;
            // The timer's result is combined with the end-of-path value set just above.
            IsOver = ottOverDelay.Update(Cfg.ItvPlus) || IsOver;
            // This overload checks eny3Inv with this object's enyRec, drawing through _sb with the
            // tint c.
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
