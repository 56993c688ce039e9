/*
 * Moves a dragon-body enemy along a fixed Bezier route held by bezierCtrl and runs its hit checks.
 * Without a sprite batch, the check runs against the normal FA3C; with one, it runs against the
 * inverted FA3C in a darker tint. The constructor builds both enemy pairs and calls Init to reset
 * the curve and the end timer. Update advances the movement each frame except during a bullet-time
 * bomb. The Draw_HPCheck overloads take one current point per curve, run the check and decide when
 * the enemy is over, by break flame, by path end or by the timer.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._2Path._06贝塞尔._1
{
    public class _03:PathBase 
    {
        public RalriNix._00_Hlp.Effect2D.Bezier.StaticPath.Bezier_Static003 bezierCtrl 
            = new _00_Hlp.Effect2D.Bezier.StaticPath.Bezier_Static003();

        
        //方法临时使用
        Vector2 v2Temp;

        int[] listX;
        int[] listY;
        int width;
        int height;

        Vector2[] listV2Temp2;

        List<Microsoft.Xna.Framework.Vector2> listV2Temp=new List<Vector2>();

        /// <summary>
        /// Countdown that ends the enemy; it advances once per Draw_HPCheck call and only ever
        /// turns IsOver on.
        /// </summary>
        AldeRen.OTT ottOverDelay = new AldeRen.OTT(16f);

        /// <summary>
        /// Both FA3 objects use the same one-entry (0,0) offset arrays and the red texture's size.
        /// _cttType selects the image: 0 gives red and any other value gives blue. The score is set
        /// on eny3 only.
        /// </summary>
        public _03(float _enyHP, int _cttType, int _score)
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
            // During a bullet-time bomb the update returns at once, so the speed parameter,
            // background position and curve progress stay unchanged.
            if (Game1.Braver.Bomb.IsBegin && Cfg.eBombType == AldeRen.EBombType.BulletTime)
                return;

            // Accumulates elapsed time into MovSpdPrm until it reaches MovSpdPrmLmt, possibly
            // overshooting by one step.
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

            // Builds this frame's list of current points, one per curve, read at index ListFlag[i]
            // of ListCanvas[i].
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

            // These fields are copied from EnyHPChk just after HPCheck3 fills them, so the order
            // must not change.
            Decrease = EnyHPChk.Decrease;
            IsHp0 = EnyHPChk.IsHp0;
            IsOver = EnyHPChk.IsOver_EnyBreakFlame;
            // The timer can also end the enemy, without clearing the break-flame state.
            if (ottOverDelay.Update(Cfg.ItvPlus))
                IsOver = true;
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
            // The route counts as finished when the last collected point equals the last point of
            // the final canvas. This relies on Num being at least 1, since an empty list would
            // make the index -1 and throw.
            listV2Temp2 = bezierCtrl.ctrl.ListCanvas[bezierCtrl.ctrl.ListCanvas.Count - 1];
            if (listV2Temp[listV2Temp.Count - 1] == listV2Temp2[listV2Temp2.Length-1])
                IsOver = true;
            // The timer can also end the enemy, without clearing the end-of-path result above.
            if (ottOverDelay.Update(Cfg.ItvPlus))
                IsOver = true;

            // Runs the check on eny3Inv, drawing through _sb with the tint c.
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
