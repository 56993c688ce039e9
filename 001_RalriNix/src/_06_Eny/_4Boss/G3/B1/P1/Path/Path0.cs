/*
 * Builds the boss's path from a fixed list of 16 points and exposes flags that read progress along
 * it. Both constructors create the base object from their FA argument and initialize with the
 * stored speed, then build the path offset by _amend. Each flag pair reads Path1.IsReach at index
 * k and Path1.Ptp[k + 1].IsBegin.
 */
using System.Collections.Generic;
using RalriNix._06_Eny._2Path;
using AldeRen;


namespace RalriNix._06_Eny._4Boss.G3.B1.P1.Path
{
    public class Path0 : PathBase
    {
        Microsoft.Xna.Framework.Vector2 spd;
        const float delay = 0;

        #region 控制参考
        public bool Is_0_到达中上位置 { get { return Path1.IsReach[3]; } }
        public bool Is_0_离开中上位置 { get { return Path1.Ptp[4].IsBegin; } }

        /// <summary>
        /// From here the indices run 9 to 14 with no gaps, so each leaving check shares its index
        /// with the next arriving check, e.g. Ptp[10] and IsReach[10].
        /// </summary>
        public bool Is_1_到达左上位置 { get { return Path1.IsReach[9]; } }
        public bool Is_1_离开左上位置 { get { return Path1.Ptp[10].IsBegin; } }

        public bool Is_2_到达左下位置 { get { return Path1.IsReach[10]; } }
        public bool Is_2_离开左下位置 { get { return Path1.Ptp[11].IsBegin; } }

        public bool Is_3_到达右下位置 { get { return Path1.IsReach[11]; } }
        public bool Is_3_离开右下位置 { get { return Path1.Ptp[12].IsBegin; } }

        public bool Is_4_到达右上位置 { get { return Path1.IsReach[12]; } }
        public bool Is_4_离开右上位置 { get { return Path1.Ptp[13].IsBegin; } }

        public bool Is_5_到达中上位置 { get { return Path1.IsReach[13]; } }
        public bool Is_5_离开中上位置 { get { return Path1.Ptp[14].IsBegin; } }
        #endregion


        /// <summary>
        /// spd is stored first because Init hands it to BaseInit, and makePath runs last.
        /// </summary>
        public Path0(_043_FA._1_Inv.FA1C _fa, float _hp, float _overDelay,
            Microsoft.Xna.Framework.Vector2 _amend, Microsoft.Xna.Framework.Vector2 _spd)// _spd不能是0，否则会有除0异常
        {
            spd = _spd;
            BaseCreateFA1(_fa, _amend);

            Init(_overDelay);
            makePath(_amend);
        }

        /// <summary>
        /// Steps run in the same order as the FA1C overload, but _hp also reaches BaseCreateFA2.
        /// </summary>
        public Path0(_043_FA._2_Inv.FA2 _fa, float _hp, float _overDelay,
            Microsoft.Xna.Framework.Vector2 _amend, Microsoft.Xna.Framework.Vector2 _spd)// _spd不能是0，否则会有除0异常
        {
            spd = _spd;
            BaseCreateFA2(_fa, _hp, _amend);

            Init(_overDelay);
            makePath(_amend);
        }

        private void makePath(Microsoft.Xna.Framework.Vector2 _amend)
        {
            // pList and wList are filled in step with one weight per point, so keep their indices
            // aligned when you edit them.
            List<Microsoft.Xna.Framework.Vector2> pList = new List<Microsoft.Xna.Framework.Vector2>();
            List<float> wList = new List<float>();

            // The first point is (592 + 100, 0 - 100) = (692, -100).
            pList.Add(new Microsoft.Xna.Framework.Vector2(592, 0) + new Microsoft.Xna.Framework.Vector2(100, -100)); wList.Add(0);
            pList.Add(new Microsoft.Xna.Framework.Vector2(592, 0)); wList.Add(0);

            pList.Add(new Microsoft.Xna.Framework.Vector2(551, 31)); wList.Add(0);
            pList.Add(new Microsoft.Xna.Framework.Vector2(541, 36)); wList.Add(0);

            pList.Add(new Microsoft.Xna.Framework.Vector2(400, 70)); wList.Add(0);
            pList.Add(new Microsoft.Xna.Framework.Vector2(390, 73)); wList.Add(0);
            pList.Add(new Microsoft.Xna.Framework.Vector2(380, 76)); wList.Add(0);
            pList.Add(new Microsoft.Xna.Framework.Vector2(375, 79)); wList.Add(0);
            pList.Add(new Microsoft.Xna.Framework.Vector2(365, 82)); wList.Add(0);
            pList.Add(new Microsoft.Xna.Framework.Vector2(355, 85)); wList.Add(0);
            pList.Add(new Microsoft.Xna.Framework.Vector2(256, 122)); wList.Add(0);
            pList.Add(new Microsoft.Xna.Framework.Vector2(264, 571)); wList.Add(0);
            pList.Add(new Microsoft.Xna.Framework.Vector2(539, 452)); wList.Add(0);
            pList.Add(new Microsoft.Xna.Framework.Vector2(520, 81)); wList.Add(0);
            // (400, 70) also appears at index 4. This second copy and the final point take
            // delay999999 instead of 0.
            pList.Add(new Microsoft.Xna.Framework.Vector2(400, 70)); wList.Add(delay999999);
            pList.Add(new Microsoft.Xna.Framework.Vector2(400, 300)); wList.Add(delay999999);

            up.makePath_sub2(pList, wList, _amend);
        }

        #region Init
        private void Init(float _overDelay)
        {
            BaseInit(spd, _overDelay);
        }
        #endregion

        #region Updata
        public void Update()
        {
            BaseUpdate();
        }


        #endregion

        #region Draw
        public void Draw_HPCheck(EBrkType _type)
        {
            Draw(_type);
        }
        #endregion
    }
}
