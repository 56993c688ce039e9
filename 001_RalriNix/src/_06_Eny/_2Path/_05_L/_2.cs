/*
 * Defines one straight enemy move on the left side. The constructor sets up the attack through the
 * base, resets existing segments in Init, and then makePath appends one PtpOneTime segment from p1
 * to p2 with delay 0. Update and Draw_HPCheck only forward to BaseUpdate and Draw.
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


//"A君 L"


namespace RalriNix._06_Eny._2Path._05_L
{
    public class _2 : PathBase
    {
        const float prmY = -150;

        //*****************************************************************************
        //コンストラクタ
        //*****************************************************************************
        public _2(FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA1(_fa, _amend);
            // Because Init comes before makePath, its loop only resets segments that were already
            // in Path1, not the one makePath adds.
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }
        public _2(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        private void makePath(Vector2 _amend)
        {
            // This is the same shape as _05_L._1, moved down by 50 * Res.H. With Res.W = Res.H = 1
            // and _amend (10,0), p1 is (198,0) and p2 is (278,40), a move of (80,40). _amend is
            // added after the multiplication, so it is not scaled.
            float x1 = 188 * Res.W;
            float y1 = 0 * Res.H;
            Vector2 p1 = new Vector2(x1 + _amend.X, y1 + _amend.Y);
            float delay1 = 0;

            float x2 = 268 * Res.W;
            float y2 = 40 * Res.H;
            Vector2 p2 = new Vector2(x2 + _amend.X, y2 + _amend.Y);

            Path1.Add(new PtpOneTime(p1, p2), delay1);
        }


        private void Init(Vector2 _spd, float _overDelay, int _score)
        {
            for (int i = 0; i < Path1.Count; i++)
            {
                // Clears each existing segment's reach flag and resets its Ptp so it starts over.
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
            // Runs BaseUpdate on every call; there is no IsOver check here.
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
