using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._2Path;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G3.B1.P2.Path
{
    /// <summary>
    /// Route of phases 2 and 4: in from the top to the upper centre, a wait, out over the top edge,
    /// a wait off screen, then back to the upper centre to stay. Point N is reached by segment
    /// N - 1 and left by segment N, as in P1's route.
    /// </summary>
    public class Path0 : PathBase
    {
        Vector2 spd;

        public Vector2 Is_0_开始移动Pos { get { return Path1.Ptp[1].BgPos; } }
        public bool Is_0_开始移动 { get { return Path1.Ptp[1].IsBegin; } }
        public bool Is_1_到达屏幕外 { get { return Path1.IsReach[1]; } }
        public Vector2 Is_2_开始返回Pos { get { return Path1.Ptp[2].BgPos; } }
        public bool Is_2_开始返回 { get { return Path1.Ptp[2].IsBegin; } }
        public bool Is_3_返回到屏幕内 { get { return Path1.IsReach[2]; } }

        public Path0(_043_FA._1.FA1C _fa, float _overDelay, Vector2 _amend, Vector2 _spd)// _spd不能是0
        {
            spd = _spd;
            BaseCreateFA1(_fa, _amend);
            BaseInit(spd, _overDelay);

            List<Vector2> pList = new List<Vector2>();
            List<float> wList = new List<float>();
            pList.Add(new Vector2(400, -100)); wList.Add(0);
            pList.Add(new Vector2(400, 118)); wList.Add(3);
            pList.Add(new Vector2(400, -300)); wList.Add(2);
            pList.Add(new Vector2(400, 118)); wList.Add(delay999999);
            pList.Add(new Vector2(402, 119)); wList.Add(delay999999);
            up.makePath_sub2(pList, wList, _amend);
        }

        public void Update() { BaseUpdate(); }

        public void Draw_HPCheck(EBrkType _type) { Draw(_type); }
    }
}
