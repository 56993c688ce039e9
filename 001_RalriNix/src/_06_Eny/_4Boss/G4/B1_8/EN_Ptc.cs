/*
 * Emits dark particles from a point, one slot at a time. Slot i is released once the accumulated
 * time passes 0.07 × i, then flies in a random direction while shrinking, and is no longer drawn
 * once it is small or old. Init sizes all arrays to count and marks every slot as unplaced. Draw
 * places newly released slots at the given point, moves and draws live ones, and calls Init to
 * restart the cycle once the last slot stops. IsOver halts drawing.
 */
using AldeRen;
using Microsoft.Xna.Framework;
namespace RalriNix._06_Eny._4Boss.G4.B1_8
{
    public class EN_Ptc
    {
        /// <summary>
        /// Movement per unit of Cfg.ItvPlus along the chosen direction.
        /// </summary>
        const float spd0 = 10f;
        /// <summary>
        /// 終わり。
        /// </summary>
        public bool IsOver;
        /// <summary>
        /// Accumulated TElps since the last Init; it decides how many slots have been released.
        /// </summary>
        private float fTime;
        /// <summary>
        /// A slot whose X is 9999 has not been placed yet.
        /// </summary>
        private Vector2[] listBgPos;
        /// <summary>
        /// Per-slot age, raised by Cfg.ItvPlus / Res.W on each moving step.
        /// </summary>
        private float[] fTimes;
        private float[] listScale;
        /// <summary>
        /// 次に進むまでの時間1個分の数値
        /// </summary>
        private const float fTimesLmt = 1.0f;
        /// <summary>
        /// 移動方向。
        /// </summary>
        private int[] ranCir360;
        /// <summary>
        /// 小さくなるまでに３回分動く
        /// </summary>
        private const float scaleDecPrm = 3.0f;
        /// <summary>
        /// Slots below this scale stop moving and drawing. Scale falls three times as fast as age
        /// grows, so a slot starting at 0.9 stops when its age passes 0.1, long before fTimesLmt.
        /// </summary>
        private const float scaleDrawLmt = 0.6f;
        public AldeRen.OTT ottIsHp0 = new AldeRen.OTT(1f);
        /// <summary>
        /// この時間に１つづつ表示される。
        /// </summary>
        float itv = 0.07f;
        /// <summary>
        /// Default slot count. The int constructor replaces it, and Init sizes every array from it.
        /// </summary>
        int count = 1000;
        Color c1 = new Color(255, 255, 255, 255);
        public EN_Ptc()
        {

        }
        public EN_Ptc(int _count)
        {
            this.count = _count;
        }
        public void Init()
        {
            IsOver = false;
            ottIsHp0.Init();
            // Arrays are rebuilt on every Init, so each restart begins with fresh positions, ages
            // and scales.
            this.listBgPos = new Vector2[count];
            this.fTimes = new float[count];
            this.ranCir360 = new int[count];
            this.listScale = new float[count];
            this.fTime = 0;
            {
                for (int i = 0; i < this.listBgPos.Length; i++)
                {
                    this.listBgPos[i] = new Vector2(9999, 9999);
                    this.listScale[i] = RanHlp.Flt(0.9f, 1.0f);
                    this.fTimes[i] = 0f;
                }
            }
        }
        /// <summary>
        /// BGの描画
        /// </summary>
        /// <param name="_p"></param>
        public void Draw(Vector2 _p)
        {
            if (IsOver) return;
            this.fTime += MovTimeHlp.TElps;
            for (int i = 0; i < this.count; i++)
            {
                // Restart check for the last slot. Before it moves, its age is 0 and its scale is
                // at least 0.9, so nothing happens. Once it stops, Init resets everything and
                // fTime returns to 0.
                if (i == this.count - 1) { if (!((this.fTimes[i] < fTimesLmt) && (this.listScale[i] >= scaleDrawLmt))) Init(); }
                // Release is ordered by index. With itv 0.07, slot 10 starts once fTime passes
                // 0.7, and the first slot not yet due ends the loop early.
                if ((this.fTime > itv * i))
                {
                    if (this.listBgPos[i].X != 9999)
                    {
                        // < fTimesLmtのときは、どんどん表示はっする。
                        // それ以外のときは、縮小して終らせる。
                        if ((this.fTimes[i] < fTimesLmt) && (this.listScale[i] >= scaleDrawLmt))
                        {
                            this.listBgPos[i].X += Cir.c0360.cir[this.ranCir360[i]].X * Cfg.ItvPlus * spd0;
                            this.listBgPos[i].Y += Cir.c0360.cir[this.ranCir360[i]].Y * Cfg.ItvPlus * spd0;
                            this.fTimes[i] += Cfg.ItvPlus / Res.W;
                            listScale[i] -=   Cfg.ItvPlus / Res.W * scaleDecPrm;
                            Draw_Sub(this.listBgPos[i], listScale[i]);
                        }
                    }
                    else
                    {
                        // A newly placed slot only takes _p and a direction on this call; it moves
                        // and is drawn from the next call on.
                        this.listBgPos[i] = _p;
                        // The result is an index into Cir.c0360.cir, the table used for the
                        // direction step above.
                        ranCir360[i] = AldeRen.RanHlp.Int(0, 360);
                    }

                }
                else
                {
                    return;
                }
            }
        }
        /// <summary>
        /// 粒子の位置、　粒子の大きさ
        /// </summary>
        /// <param name="_p"></param>
        /// <param name="_scale"></param>
        public void Draw_Sub(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
        }

        private void IsOverChk( float _hp)
        {
            // After HP reaches zero, each call feeds Cfg.ItvPlus to ottIsHp0, and IsOver is set on
            // the call where Update returns true.
            if (_hp <= 0) if (ottIsHp0.Update(Cfg.ItvPlus)) IsOver = true;
            // Once the final slot has been placed, the emitter ends as well.
            if (this.listBgPos[this.listBgPos.Length - 1].X != 9999) IsOver = true;
        }
    }
}
