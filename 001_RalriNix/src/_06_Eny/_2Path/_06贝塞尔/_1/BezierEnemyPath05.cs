/*
 * Carries a dragon-body enemy along the curves of a Bezier_Static005 controller and checks its hit
 * points. Construction picks the red texture for _cttType 0 and blue otherwise, and builds two
 * FA3/FA3C pairs with the same HP. Init then prepares the controller and an end-delay timer.
 * Update moves the curve on unless a BulletTime bomb has begun. Each Draw_HPCheck call collects
 * one current point per curve for EnyHPChk.HPCheck3 and folds the timer's result into IsOver.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using RalriNix;
using RalriNix._00_Hlp.Effect2D.Bezier.StaticPath;

namespace RalriNix._06_Eny._2Path._06贝塞尔._1
{
    /// <summary>
    /// Bezier_Static005
    /// </summary>
    public class BezierEnemyPath05 : PathBase
    {

        public Bezier_Static005
            bezierCtrl = new Bezier_Static005();




        #region Init
        private Vector2 v2Temp;

        //内框
        int[] listX, listY;
        int width, height;

        List<Vector2> listV2Temp = new List<Vector2>();
        Vector2[] listV2Temp2;

        //颜色
        Color c = new Color(80, 80, 80, 80);
        
        /// <summary>
        /// Built with 16 and ticked once by every Draw_HPCheck call that passes the early return.
        /// </summary>
        HelperSystem.DelayTimer ottOverDelay = new HelperSystem.DelayTimer(16);

        #endregion Init


        #region New
        /// <param name="_cttType">0Red 1Blue</param>
        public BezierEnemyPath05(float _enyHP, int _cttType,int _score)
        {
            //内框
            listX = new int[1];
            listY = new int[1];
            listX[0] = 0;
            listY[0] = 0;
            width = Game1.Ctt.c.DragonBody_Red._01Texture.Width;
            // Height, like width, is read from the red texture for both colours.
            height = Game1.Ctt.c.DragonBody_Red._01Texture.Height;

            //ctt
            fa3Inv = new RalriNix._043_FA._3_Inv.FA3(_cttType == 0 ? Game1.Ctt.c.DragonBody_Red._01Texture : Game1.Ctt.c.DragonBody_Blue._01Texture, listX, listY, width, height);
            eny3Inv = new RalriNix._043_FA._3_Inv.FA3C(_enyHP, fa3Inv);

            fa3 = new RalriNix._043_FA._3.FA3(_cttType == 0 ? Game1.Ctt.c.DragonBody_Red._01Texture : Game1.Ctt.c.DragonBody_Blue._01Texture, listX, listY, width, height);
            eny3 = new RalriNix._043_FA._3.FA3C(_enyHP, fa3);

            eny3.faCtrl.BaseScore = _score;


            Init();
        }

        private void Init()
        {
            bezierCtrl.Init();

            ottOverDelay.Init();
        }
        #endregion New


        #region Update
        public void Update()
        {
            if (Game1.Braver.Bomb.IsBegin == true)
            {
                // Other bomb types let the update run; only BulletTime stops it.
                if (GameConfig.eBombType == HelperSystem.EBombType.BulletTime) return;
            }


            //旋转
            if (MovSpdPrm < MovSpdPrmLmt)
                MovSpdPrm += HelperSystem.MovTimeHlp.TElps;


            BgPos = RealPos;

            bezierCtrl.Update();
        }
        #endregion Update


        #region Draw
        public void Draw_HPCheck(HelperSystem.EBrkType _type)
        {

            if (IsOver) return;

            BaseDraw();

            listV2Temp.Clear();

            for (int _i = 0; _i < bezierCtrl.ctrl.Num; _i++)
            {
                // With Num 3 and ListFlag {2, 2, 1}, the points are ListCanvas[0][2],
                // ListCanvas[1][2] and ListCanvas[2][1].
                v2Temp = bezierCtrl.ctrl.ListCanvas[_i][bezierCtrl.ctrl.ListFlag[_i]];
                listV2Temp.Add(v2Temp);
            }

            EnyHPChk.HPCheck3(
                eny3,
                listV2Temp,
                enyRec,
                Game1.Ctt.c.DragonBody_Red._04Scale,
                Game1.Ctt.c.DragonBody_Red._03Center,
                _type, 1,
                IsOverFA);

            Decrease = EnyHPChk.Decrease;
            IsHp0 = EnyHPChk.IsHp0;
            IsOver = EnyHPChk.IsOver_EnyBreakFlame;

            // The timer call sits to the left of ||, so it is always evaluated and the timer ticks
            // even when the HP check has already ended the path. Swapping the operands would skip
            // the tick on those frames.
            IsOver = ottOverDelay.Update(GameConfig.ItvPlus) || IsOver;
        }


        public void Draw_HPCheck(SpriteBatch _sb, HelperSystem.EBrkType _type)
        {
            if (IsOver) return;

            BaseDraw();

            listV2Temp.Clear();

            for (int _i = 0; _i < bezierCtrl.ctrl.Num; _i++)
            {
                v2Temp = bezierCtrl.ctrl.ListCanvas[_i][bezierCtrl.ctrl.ListFlag[_i]];
                listV2Temp.Add(v2Temp);
            }

            //Over 消除过长尾巴
            listV2Temp2 = bezierCtrl.ctrl.ListCanvas[bezierCtrl.ctrl.ListCanvas.Count - 1];
            // An exact Vector2 match of the tail point with the final point of the last ListCanvas
            // array ends the path; this needs Num to be at least 1.
            if (listV2Temp[listV2Temp.Count - 1] == listV2Temp2[listV2Temp2.Length - 1])
                IsOver = true;

            // The timer call again sits to the left of ||, so it ticks after the tail check
            // whatever that check found.
            IsOver = ottOverDelay.Update(GameConfig.ItvPlus) || IsOver;

            // Checks eny3Inv and draws with colour c; this overload does not copy HP results back.
            EnyHPChk.HPCheck3(
                eny3Inv,
                listV2Temp,
                enyRec,
                Game1.Ctt.c.DragonBody_Red._04Scale,
                Game1.Ctt.c.DragonBody_Red._03Center,
                _type, 1, 
                IsOverFA, _sb, c);
        }
        #endregion Draw

    }
}
