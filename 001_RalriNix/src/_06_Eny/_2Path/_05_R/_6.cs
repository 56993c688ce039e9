/*
 * Defines one straight enemy move on the right side, mirroring _05_L._6 under x → Res.ScrW − x.
 * The constructor sets up the attack through the base, resets existing segments in Init, and then
 * makePath appends one PtpOneTime segment from p1 to p2 with delay 0. Update and Draw_HPCheck only
 * forward to BaseUpdate and Draw.
 */
using RalriNix;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using RalriNix._06_Eny._2Path;
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;


//"A君 R"


namespace RalriNix._06_Eny._2Path._05_R
{
    public class _6 : PathBase
    {
        const float prmY = -150;

        //*****************************************************************************
        //コンストラクタ
        //*****************************************************************************
        public _6(FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA1(_fa, _amend);
            // Because Init comes before makePath, its reset loop does not reach the segment
            // makePath adds.
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }
        public _6(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        private void makePath(Vector2 _amend)
        {
            // x1 works out to Res.ScrW − 188 * Res.W, and x2 below to Res.ScrW − 328 * Res.W. With
            // Res.ScrW 800, Res.W = Res.H = 1 and zero _amend, p1 is (612,50) and p2 is (472,90),
            // a move of (−140,40); this is _05_R._4 moved down by 100 * Res.H.
            float x1 = Res.ScrW + 20 * Res.W - 208 * Res.W;
            float y1 = 50 * Res.H;
            // Amend is added as raw pixels.
            Vector2 p1 = new Vector2(x1 + _amend.X, y1 + _amend.Y);
            float delay1 = 0;

            float x2 = Res.ScrW - 120 * Res.W - 208 * Res.W;
            float y2 = 90 * Res.H;
            // The end uses the same amend as the start, so the offset shifts the whole route
            // without changing its shape.
            Vector2 p2 = new Vector2(x2 + _amend.X, y2 + _amend.Y);

            Path1.Add(new PtpOneTime(p1, p2), delay1);
        }


        private void Init(Vector2 _spd, float _overDelay, int _score)
        {
            for (int i = 0; i < Path1.Count; i++)
            {
                // Each existing segment is marked unreached and its Ptp re-initialised before
                // BaseInit.
                Path1.IsReach[i] = false;
                Path1.Ptp[i].Init();
            }
            BaseInit(_spd, _overDelay, _score);
        }

        //*****************************************************************************
        //更新
        //*****************************************************************************
        public void Update()
        {
            // Forwards to BaseUpdate on every call, with no IsOver check here.
            BaseUpdate();
        }

        //*****************************************************************************
        //描画
        //*****************************************************************************
        public void Draw_HPCheck(EBrkType _type)
        {
            Draw(_type);
        }
    }
}
