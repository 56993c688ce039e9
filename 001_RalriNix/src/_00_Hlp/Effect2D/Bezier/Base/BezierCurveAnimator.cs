/*
 * Plays one or more copies of a sampled Bezier curve as staggered progress counters. Init samples
 * the curve once and sets each copy's point index in listFlag to 0. Each Update then moves every
 * copy that has started one point further, and IsOver turns true when the last copy reaches its
 * final point. Init must run before Update.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._00_Hlp.Effect2D.Bezier.Base
{
    public class BezierCurveAnimator
    {
        //<<Properties>>
        int num = 15;
        bool isOver;
        public bool IsOver { get { return isOver; } }
        public int Num { get { return num; } }
        BezierCurveBuilder canvasHelper;
        int itv;
        int[] listFlag;                             //全局单位距离曲线标志.
        public int[] ListFlag { get { return listFlag; } }
        List<Vector2[]> listCanvas;                 //贝塞尔线组.
        public List<Vector2[]> ListCanvas { get { return listCanvas; } }

        public BezierCurveAnimator() { }

        /// <summary>
        /// 实例化
        /// </summary>
        /// <param name="_v0">曲线起点</param>
        /// <param name="_v1">曲线控制点1</param>
        /// <param name="_v2">曲线控制点2</param>     
        /// <param name="_v3">曲线终点</param>
        /// <param name="_ptcCount">曲线点数</param>
        /// <param name="_num">曲线数目</param>
        /// <param name="_itv">粒子速度调整 值越大速度越慢</param>
        public void Init(Vector2 _v0, Vector2 _v1, Vector2 _v2, Vector2 _v3, int _ptcCount, int _num, int _itv)
        {
            isOver = false;
            itv = _itv;
            num = _num;
            //# Init.
            canvasHelper = new BezierCurveBuilder(_v0, _v1, _v2, _v3, _ptcCount);
            listFlag = new int[num];
            listCanvas = new List<Vector2[]>();
            for (int i = 0; i < num; i++)
            {
                listFlag[i] = 0;
                // The same array is added every time, so all copies share one set of points and
                // differ only by their flag.
                listCanvas.Add(canvasHelper.Curves);
            }
        }

        public void Update()
        {
            //可订制速度.
            if (isOver) return;
            for (int i = 0; i < num; i++)
            {
                // Copy i starts once copy 0 has moved itv*i points. With itv 15, copy 2 first
                // advances on the 30th Update.
                if (listFlag[0] >= itv * i && listFlag[i] < listCanvas[i].Length - 1)
                    listFlag[i]++;
            }
            if (listFlag[num - 1] == listCanvas[num - 1].Length - 1)
                isOver = true;
        }
    }
}
