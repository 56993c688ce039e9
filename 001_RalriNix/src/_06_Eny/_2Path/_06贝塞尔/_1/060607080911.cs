/*
 * Five enemy classes, BezierEnemyPath06, 07, 08, 09 and 11, each move a dragon-body sprite along
 * the fixed curve set of their own Bezier_Static controller and run its hit-point checks. The
 * constructor builds two FA3/FA3C pairs from one texture, where _cttType 0 picks DragonBody_Red
 * and any other value DragonBody_Blue. Init then prepares the curve controller and an end-delay
 * timer. Each frame, Update advances the controller unless a BulletTime bomb has begun. One of the
 * Draw_HPCheck overloads then gathers the current point of every curve into a list for
 * EnyHPChk.HPCheck3. Once IsOver turns true, both overloads return at once, so the enemy is no
 * longer drawn or checked.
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
    /// Bezier_Static006 
    /// </summary>
    public class BezierEnemyPath06 : PathBase
    {

        /// <summary>
        /// Curve controller for this path. Its ctrl exposes Num, ListCanvas (a list of Vector2
        /// arrays) and ListFlag (the current index into each array), which both Draw_HPCheck
        /// overloads read after Update has advanced it.
        /// </summary>
        public Bezier_Static006
            bezierCtrl = new Bezier_Static006();




        #region Init
        private Vector2 v2Temp;

        //内框
        int[] listX, listY;
        /// <summary>
        /// Frame size handed to both FA3 constructors.
        /// </summary>
        int width, height;

        /// <summary>
        /// Reused on every draw call: it is cleared and refilled with one point per entry, so its
        /// Count equals ctrl.Num after the loop.
        /// </summary>
        List<Vector2> listV2Temp = new List<Vector2>();
        /// <summary>
        /// Holds the last array of ListCanvas for the tail-end comparison in the SpriteBatch
        /// overload.
        /// </summary>
        Vector2[] listV2Temp2;

        //颜色
        Color c = new Color(80, 80, 80, 80);

        /// <summary>
        /// Built with 16 and ticked once per Draw_HPCheck call with GameConfig.ItvPlus. Its bool
        /// result is OR-ed into IsOver, which gives the path a way to end besides the HP and tail
        /// checks.
        /// </summary>
        HelperSystem.DelayTimer ottOverDelay = new HelperSystem.DelayTimer(16);
        
        #endregion Init


        #region New
        /// <param name="_cttType">0Red 1Blue</param>
        public BezierEnemyPath06(float _enyHP, int _cttType,int _score)
        {
            //内框
            listX = new int[1];
            listY = new int[1];
            // A single origin entry, (0,0). The same listX and listY arrays are passed to both FA3
            // constructors below.
            listX[0] = 0;
            listY[0] = 0;
            // Width and height come from DragonBody_Red even when _cttType selects the blue
            // texture.
            width = Game1.Ctt.c.DragonBody_Red._01Texture.Width;
            height = Game1.Ctt.c.DragonBody_Red._01Texture.Height;

            //ctt
            fa3Inv = new RalriNix._043_FA._3_Inv.FA3(_cttType == 0 ? Game1.Ctt.c.DragonBody_Red._01Texture : Game1.Ctt.c.DragonBody_Blue._01Texture, listX, listY, width, height);
            // eny3Inv wraps the _3_Inv frame object and is the one the SpriteBatch overload of
            // Draw_HPCheck checks and draws. It starts with the same _enyHP as eny3.
            eny3Inv = new RalriNix._043_FA._3_Inv.FA3C(_enyHP, fa3Inv);

            fa3 = new RalriNix._043_FA._3.FA3(_cttType == 0 ? Game1.Ctt.c.DragonBody_Red._01Texture : Game1.Ctt.c.DragonBody_Blue._01Texture, listX, listY, width, height);
            // eny3 wraps the _3 frame object and is used by the overload that takes no
            // SpriteBatch.
            eny3 = new RalriNix._043_FA._3.FA3C(_enyHP, fa3);

            // The score is set only on eny3's controller, not on eny3Inv.
            eny3.faCtrl.BaseScore = _score;

            // Prepares the curve controller and the end timer before the first Update or draw
            // call.
            Init();
        }

        private void Init()
        {
            // Sets up the curve controller before any Update advances it or any draw call reads
            // its indexes.
            bezierCtrl.Init();

            ottOverDelay.Init();
        }
        #endregion New


        #region Update
        /// <summary>
        /// Per-frame movement step. MovSpdPrm grows by the elapsed time each frame until it reaches
        /// MovSpdPrmLmt, and it can pass the limit by at most one step. For example, with a limit
        /// of 1.0, a value of 0.99 and a TElps of 0.016, it becomes 1.006 and then stays there.
        /// </summary>
        public void Update()
        {
            // Only a bomb of type BulletTime halts this path. While such a bomb has begun, speed,
            // BgPos and the curve controller all stay as they were; other bomb types fall through
            // and the path keeps moving.
            if (Game1.Braver.Bomb.IsBegin == true)
            {
                if (GameConfig.eBombType == HelperSystem.EBombType.BulletTime) return;
            }

            //旋转
            if (MovSpdPrm < MovSpdPrmLmt)
                MovSpdPrm += HelperSystem.MovTimeHlp.TElps;


            // BgPos is copied from RealPos before the controller advances this frame.
            BgPos = RealPos;

            // Advances the curve controller; the draw methods then read the updated ListFlag
            // indexes.
            bezierCtrl.Update();
        }
        #endregion Update


        #region Draw
        /// <summary>
        /// Overload without a SpriteBatch: checks eny3 against the current curve points and copies
        /// the HP results and end state back into the PathBase fields.
        /// </summary>
        public void Draw_HPCheck(HelperSystem.EBrkType _type)
        {

            // Once the path is over, nothing is drawn or checked, and the end timer is no longer
            // ticked.
            if (IsOver) return;

            BaseDraw();

            listV2Temp.Clear();

            // Picks the current point of each curve. With Num 3 and ListFlag {5, 5, 4}, the list
            // becomes ListCanvas[0][5], ListCanvas[1][5] and ListCanvas[2][4].
            for (int _i = 0; _i < bezierCtrl.ctrl.Num; _i++)
            {
                v2Temp = bezierCtrl.ctrl.ListCanvas[_i][bezierCtrl.ctrl.ListFlag[_i]];
                listV2Temp.Add(v2Temp);
            }

            // Scale and center are always taken from DragonBody_Red, whichever texture the
            // constructor chose. The literal 1 and IsOverFA are passed through as they are.
            EnyHPChk.HPCheck3(
                eny3,
                listV2Temp,
                enyRec,
                Game1.Ctt.c.DragonBody_Red._04Scale,
                Game1.Ctt.c.DragonBody_Red._03Center,
                _type, 1,
                IsOverFA);

            // Copies EnyHPChk's Decrease and IsHp0 into this path's own fields after the check.
            Decrease = EnyHPChk.Decrease;
            IsHp0 = EnyHPChk.IsHp0;
            // Plain assignment loses nothing here, because the early return means IsOver was false
            // on entry.
            IsOver = EnyHPChk.IsOver_EnyBreakFlame;

            // |= on bool does not short-circuit, so the timer is ticked on every call even when
            // the HP check has already set IsOver. Writing IsOver || ... instead would stop
            // ticking it on those frames.
            IsOver |= ottOverDelay.Update(GameConfig.ItvPlus);
        }


        /// <summary>
        /// SpriteBatch overload: ends the path when the tail reaches the final point, ticks the end
        /// timer, then checks and draws eny3Inv with tint c. Unlike the other overload, it does not
        /// copy Decrease, IsHp0 or IsOver from EnyHPChk.
        /// </summary>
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
            // ctrl.Num must be at least 1, or listV2Temp[Count - 1] is out of range. Vector2 ==
            // compares both components exactly, so the path ends only when the point from entry
            // Num-1 lands precisely on the last element of the last ListCanvas array, for example
            // index 119 of a 120-point array.
            if (listV2Temp[listV2Temp.Count - 1] == listV2Temp2[listV2Temp2.Length - 1])
                IsOver = true;

            // Ticked after the tail check and before drawing, so on the frame IsOver turns true,
            // HPCheck3 below still runs once; the next call returns early.
            IsOver |= ottOverDelay.Update(GameConfig.ItvPlus);

            // eny3Inv is checked here, with c as the colour argument, while the other overload
            // checks eny3.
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


    /// <summary>
    /// Bezier_Static007 
    /// </summary>
    public class BezierEnemyPath07 : PathBase
    {

        /// <summary>
        /// Same structure as BezierEnemyPath06, driven by Bezier_Static007; the index and
        /// end-of-path rules of that class apply to this controller's ctrl.
        /// </summary>
        public Bezier_Static007
            bezierCtrl = new Bezier_Static007();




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
        /// End timer built with 16. Each Draw_HPCheck call that passes the early return ticks it
        /// once and ORs its result into IsOver.
        /// </summary>
        HelperSystem.DelayTimer ottOverDelay = new HelperSystem.DelayTimer(16);
        
        #endregion Init


        #region New
        /// <param name="_cttType">0Red 1Blue</param>
        public BezierEnemyPath07(float _enyHP, int _cttType,int _score)
        {
            //内框
            listX = new int[1];
            listY = new int[1];
            listX[0] = 0;
            listY[0] = 0;
            width = Game1.Ctt.c.DragonBody_Red._01Texture.Width;
            // Frame size is taken from the red texture for both colour choices.
            height = Game1.Ctt.c.DragonBody_Red._01Texture.Height;

            //ctt
            fa3Inv = new RalriNix._043_FA._3_Inv.FA3(_cttType == 0 ? Game1.Ctt.c.DragonBody_Red._01Texture : Game1.Ctt.c.DragonBody_Blue._01Texture, listX, listY, width, height);
            eny3Inv = new RalriNix._043_FA._3_Inv.FA3C(_enyHP, fa3Inv);

            fa3 = new RalriNix._043_FA._3.FA3(_cttType == 0 ? Game1.Ctt.c.DragonBody_Red._01Texture : Game1.Ctt.c.DragonBody_Blue._01Texture, listX, listY, width, height);
            // eny3 serves the overload without a SpriteBatch and eny3Inv serves the SpriteBatch
            // one; only eny3 gets the score.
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
            // Returns early only when a bomb has begun and its type is BulletTime, which freezes
            // speed, BgPos and the curve.
            if (Game1.Braver.Bomb.IsBegin == true)
            {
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
                // One point per curve, taken at that curve's current ListFlag index.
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
            // IsOver was false on entry because of the early return above, so this assignment
            // discards nothing.
            IsOver = EnyHPChk.IsOver_EnyBreakFlame;

            // Because |= does not short-circuit, the timer advances on every call, even when
            // IsOver is already true here.
            IsOver |= ottOverDelay.Update(GameConfig.ItvPlus);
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
            // Ends the path once the last gathered point equals the final point of the last
            // ListCanvas array; this needs Num to be at least 1.
            if (listV2Temp[listV2Temp.Count - 1] == listV2Temp2[listV2Temp2.Length - 1])
                IsOver = true;

            // Ticked before HPCheck3, so drawing still happens on the frame the path ends.
            IsOver |= ottOverDelay.Update(GameConfig.ItvPlus);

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


    /// <summary>
    /// Bezier_Static008 
    /// </summary>
    public class BezierEnemyPath08 : PathBase
    {

        /// <summary>
        /// Bezier_Static008 drives this path; the rest follows BezierEnemyPath06 step for step.
        /// </summary>
        public Bezier_Static008
            bezierCtrl = new Bezier_Static008();




        #region Init
        private Vector2 v2Temp;

        //内框
        int[] listX, listY;
        int width, height;

        List<Vector2> listV2Temp = new List<Vector2>();
        Vector2[] listV2Temp2;

        //颜色
        Color c = new Color(80, 80, 80, 80);

        HelperSystem.DelayTimer ottOverDelay = new HelperSystem.DelayTimer(16);
        
        #endregion Init


        #region New
        /// <param name="_cttType">0Red 1Blue</param>
        public BezierEnemyPath08(float _enyHP, int _cttType,int _score)
        {
            //内框
            listX = new int[1];
            listY = new int[1];
            listX[0] = 0;
            listY[0] = 0;
            width = Game1.Ctt.c.DragonBody_Red._01Texture.Width;
            // Height, like width, always comes from DragonBody_Red.
            height = Game1.Ctt.c.DragonBody_Red._01Texture.Height;

            //ctt
            fa3Inv = new RalriNix._043_FA._3_Inv.FA3(_cttType == 0 ? Game1.Ctt.c.DragonBody_Red._01Texture : Game1.Ctt.c.DragonBody_Blue._01Texture, listX, listY, width, height);
            eny3Inv = new RalriNix._043_FA._3_Inv.FA3C(_enyHP, fa3Inv);

            fa3 = new RalriNix._043_FA._3.FA3(_cttType == 0 ? Game1.Ctt.c.DragonBody_Red._01Texture : Game1.Ctt.c.DragonBody_Blue._01Texture, listX, listY, width, height);
            // Both FA3C wrappers receive the same starting _enyHP.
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
                // A BulletTime bomb freezes this path for as long as the bomb has begun.
                if (GameConfig.eBombType == HelperSystem.EBombType.BulletTime) return;
            }

            //旋转
            if (MovSpdPrm < MovSpdPrmLmt)
                MovSpdPrm += HelperSystem.MovTimeHlp.TElps;


            BgPos = RealPos;

            // Advances the curve so the draw overloads read fresh ListFlag indexes.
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
                // ListCanvas[_i] is indexed by ListFlag[_i], so each flag must stay within its
                // array.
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

            // Only this overload copies the HP results back.
            Decrease = EnyHPChk.Decrease;
            IsHp0 = EnyHPChk.IsHp0;
            IsOver = EnyHPChk.IsOver_EnyBreakFlame;

            // The timer ticks on every call through the non-short-circuit |=.
            IsOver |= ottOverDelay.Update(GameConfig.ItvPlus);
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
            // Exact Vector2 comparison of the tail point with the last point of the last canvas.
            // An empty point list would make Count - 1 equal -1.
            if (listV2Temp[listV2Temp.Count - 1] == listV2Temp2[listV2Temp2.Length - 1])
                IsOver = true;

            IsOver |= ottOverDelay.Update(GameConfig.ItvPlus);

            // Checks eny3Inv and draws with the colour c.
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


    /// <summary>
    /// Bezier_Static009 
    /// </summary>
    public class BezierEnemyPath09 : PathBase
    {

        /// <summary>
        /// Path bound to Bezier_Static009, otherwise the same as BezierEnemyPath06.
        /// </summary>
        public Bezier_Static009
            bezierCtrl = new Bezier_Static009();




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
        /// DelayTimer built with 16, prepared in Init and ticked from both draw overloads.
        /// </summary>
        HelperSystem.DelayTimer ottOverDelay = new HelperSystem.DelayTimer(16);
        
        #endregion Init


        #region New
        /// <param name="_cttType">0Red 1Blue</param>
        public BezierEnemyPath09(float _enyHP, int _cttType,int _score)
        {
            //内框
            listX = new int[1];
            listY = new int[1];
            listX[0] = 0;
            listY[0] = 0;
            width = Game1.Ctt.c.DragonBody_Red._01Texture.Width;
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
            // Any bomb type other than BulletTime lets the update run.
            if (Game1.Braver.Bomb.IsBegin == true)
            {
                if (GameConfig.eBombType == HelperSystem.EBombType.BulletTime) return;
            }

            //旋转
            if (MovSpdPrm < MovSpdPrmLmt)
                MovSpdPrm += HelperSystem.MovTimeHlp.TElps;


            // BgPos takes RealPos before the curve step.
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
                // Current point of curve _i, read from ListCanvas[_i] at index ListFlag[_i].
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
            // No earlier true value is lost here, since IsOver was false on entry.
            IsOver = EnyHPChk.IsOver_EnyBreakFlame;

            // |= evaluates the timer call every time, so the timer keeps counting even after an HP
            // end.
            IsOver |= ottOverDelay.Update(GameConfig.ItvPlus);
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
            // Tail check: ends the path once the last curve point reaches the end of the last
            // ListCanvas array.
            if (listV2Temp[listV2Temp.Count - 1] == listV2Temp2[listV2Temp2.Length - 1])
                IsOver = true;

            IsOver |= ottOverDelay.Update(GameConfig.ItvPlus);

            // Runs even on the frame the tail check or the timer set IsOver; the next call returns
            // early.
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



    /// <summary>
    /// Bezier_Static011
    /// </summary>
    public class BezierEnemyPath11 : PathBase
    {

        /// <summary>
        /// Bezier_Static011 supplies the curves; construction, update and draw follow
        /// BezierEnemyPath06.
        /// </summary>
        public Bezier_Static011
            bezierCtrl = new Bezier_Static011();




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
        /// Timer built with 16, whose result can end the path from either draw overload.
        /// </summary>
        HelperSystem.DelayTimer ottOverDelay = new HelperSystem.DelayTimer(16);

        #endregion Init


        #region New
        /// <param name="_cttType">0Red 1Blue</param>
        public BezierEnemyPath11(float _enyHP, int _cttType,int _score)
        {
            //内框
            listX = new int[1];
            listY = new int[1];
            listX[0] = 0;
            listY[0] = 0;
            width = Game1.Ctt.c.DragonBody_Red._01Texture.Width;
            height = Game1.Ctt.c.DragonBody_Red._01Texture.Height;

            //ctt
            fa3Inv = new RalriNix._043_FA._3_Inv.FA3(_cttType == 0 ? Game1.Ctt.c.DragonBody_Red._01Texture : Game1.Ctt.c.DragonBody_Blue._01Texture, listX, listY, width, height);
            // eny3Inv pairs with the _3_Inv frame object and is the one drawn with the
            // SpriteBatch.
            eny3Inv = new RalriNix._043_FA._3_Inv.FA3C(_enyHP, fa3Inv);

            fa3 = new RalriNix._043_FA._3.FA3(_cttType == 0 ? Game1.Ctt.c.DragonBody_Red._01Texture : Game1.Ctt.c.DragonBody_Blue._01Texture, listX, listY, width, height);
            eny3 = new RalriNix._043_FA._3.FA3C(_enyHP, fa3);

            // The base score goes to eny3 only.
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
                // A BulletTime bomb stops all movement for this path while it has begun.
                if (GameConfig.eBombType == HelperSystem.EBombType.BulletTime) return;
            }

            //旋转
            if (MovSpdPrm < MovSpdPrmLmt)
                MovSpdPrm += HelperSystem.MovTimeHlp.TElps;


            BgPos = RealPos;

            // Moves the curve on so that the next draw call reads new ListFlag indexes.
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
                // With Num 2 and ListFlag {7, 3}, the list becomes ListCanvas[0][7] and
                // ListCanvas[1][3].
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
            // The HP end state replaces a false IsOver, since true would have returned early.
            IsOver = EnyHPChk.IsOver_EnyBreakFlame;

            // The timer is ticked on every call that gets past the early return.
            IsOver |= ottOverDelay.Update(GameConfig.ItvPlus);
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
            // The path ends when the tail reaches the final point of the last canvas; Num must be
            // at least 1.
            if (listV2Temp[listV2Temp.Count - 1] == listV2Temp2[listV2Temp2.Length - 1])
                IsOver = true;

            // Tick placed before HPCheck3, so the path is still drawn on its last frame.
            IsOver |= ottOverDelay.Update(GameConfig.ItvPlus);

            // Draws and checks eny3Inv with colour c; HP results are not copied back here.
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
