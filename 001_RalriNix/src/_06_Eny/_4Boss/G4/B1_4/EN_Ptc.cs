/*
 * Emits a particle burst from a point passed to each Draw call, releasing particle i once the
 * accumulated time passes itv*i. Each released particle keeps a random direction and moves outward
 * while its scale shrinks, and it stops drawing when its scale falls under scaleDrawLmt or its
 * lifetime counter reaches 1. Init creates the arrays, so it must run before Draw. Draw calls Init
 * again to restart the burst once the last particle has finished.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_4
{
    public class EN_Ptc
    {

        //***** 初始變數 *****

        private float itv = 0.07F; //0.065F數字愈大散開時間愈短, 面積愈小
        private int count = 1000; //數字愈大散開面積愈大

        //***** 初始顏色 *****

        private Color c1 = new Color(255, 255, 255, 255);

        //***** 初始設定 *****

        private const float spd0 = 10F;   //光點擴散係數
        public bool IsOver = false;
        private float fTime;
        private Vector2[] listBgPos;
        private float[] fTimes;
        private float[] listScale;
        private const float fTimesLmt = 1F; //線的長度時間
        public OTT ottIsHp0 = new OTT(1F);
        private int[] ranCir360;

        private const float scaleDecPrm = 3F;

        private const float scaleDrawLmt = 0.6F; //散花大小比例

        public EN_Ptc() { }

        public EN_Ptc(int _count)
        { count = _count; }

        public void Init()
        {
            IsOver = false;
            ottIsHp0.Init();
            listBgPos = new Vector2[count];
            fTimes = new float[count];
            ranCir360 = new int[count];
            listScale = new float[count];
            fTime = 0;
            for (int i = 0; i < listBgPos.Length; i++)
            {
                // An X of 9999 marks a particle not yet released; Draw places it at the emitter on
                // the first frame it becomes due.
                listBgPos[i] = new Vector2(9999, 9999);
                listScale[i] = RanHlp.Flt(0.9F, 1F);
                fTimes[i] = 0;
            }
        }

        public void Draw(Vector2 _p)
        {
            if (IsOver) return;

            fTime += MovTimeHlp.TElps;

            for (int i = 0; i < count; i++)
            {
                // This check is reached only after every particle is released, because the loop
                // returns at the first unreleased index.
                if (i == count - 1)//最後一個光感
                    if (fTimes[i] >= fTimesLmt || listScale[i] < scaleDrawLmt)
                        Init();

                // For example, with itv 0.07, particle 10 waits until fTime passes 0.7. The
                // else-return ends the loop here because every later index waits even longer.
                if (fTime > itv * i)
                {
                    if (listBgPos[i].X != 9999)
                    {
                        // Each particle's direction is an index 0..359 into the Cir.c0360 table,
                        // chosen at release and kept for the particle's life.
                        if (fTimes[i] < 1F && listScale[i] >= scaleDrawLmt)
                        {
                            listBgPos[i].X += Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0;
                            listBgPos[i].Y += Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0;

                            fTimes[i] += Cfg.ItvPlus / Res.W;
                            // Scale falls three times as fast as fTimes rises. A particle starting
                            // at scale 1.0 drops below 0.6 once the accumulated ItvPlus/Res.W
                            // reaches about 0.133, long before fTimes reaches 1.
                            listScale[i] -= Cfg.ItvPlus / Res.W * scaleDecPrm;

                            Draw_Sub(listBgPos[i], listScale[i]);
                        }
                    }
                    else
                    {
                        // The release frame only positions and aims the particle; it first moves
                        // and draws on the next frame.
                        listBgPos[i] = _p;
                        ranCir360[i] = RanHlp.Int(0, 360);
                    }
                }
                else
                    return;
            }
        }

        public void Draw_Sub(Vector2 _p, float _scale)
        {
            //***** 散花 *****

            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
        }

        private void IsOverChk(float _hp)
        {
            // IsOver is set once hp is zero or below and ottIsHp0 reports its 1-unit timer done,
            // or once the last particle has been released.
            if (_hp <= 0) if (ottIsHp0.Update(Cfg.ItvPlus)) IsOver = true;

            if (listBgPos[listBgPos.Length - 1].X != 9999) IsOver = true;
        }

       
    }

}
