/*
 * Defines one straight enemy move on the right side, mirroring _05_L._5 under x → Res.ScrW − x.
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
    public class _5 : PathBase
    {
        const float prmY = -150;
        //*****************************************************************************
        //コンストラクタ
        //*****************************************************************************
        public _5(FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA1(_fa, _amend);
            // Init runs before makePath, so the segment added there is outside Init's reset loop.
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }
        public _5(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        private void makePath(Vector2 _amend)
        {
            float x1 = Res.ScrW + 20 * Res.W - 208 * Res.W;
            float y1 = 0 * Res.H;
            // Adding _amend as a vector is the same component-wise sum the sibling files write out
            // by hand. With Res.ScrW 800, Res.W = Res.H = 1 and zero _amend, p1 is (612,0) and p2
            // is (472,40); this is _05_R._4 moved down by 50 * Res.H.
            Vector2 p1 = new Vector2(x1, y1) + _amend;
            float delay1 = 0;

            float x2 = Res.ScrW - 120 * Res.W - 208 * Res.W;
            float y2 = 40 * Res.H;
            Vector2 p2 = new Vector2(x2, y2) + _amend;

            Path1.Add(new PtpOneTime(p1, p2), delay1);
        }


        private void Init(Vector2 _spd, float _overDelay, int _score)
        {
            for (int i = 0; i < Path1.Count; i++)
            {
                // Clears each existing segment's reach flag and resets its Ptp before BaseInit.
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
            // Passes straight to BaseUpdate on every call.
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
