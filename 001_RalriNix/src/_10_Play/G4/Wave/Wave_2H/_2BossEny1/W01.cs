/*
 * Holds two boss-side waves that each release their entries in a chain during Draw. In W01,
 * entries w02 to w11 start one after another, each once its predecessor's ElpsTime passes 85
 * percent of that predecessor's NextLmt. isCplt1 is set when w11 passes the same mark, isCplt2
 * comes from the IsOver flags, and once both are true Draw does nothing after BaseDraw. W02
 * follows the same pattern with two mirrored entries, the second starting when the first one's
 * TimeChk turns true.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny;
using RalriNix._06_Eny._3C.G1.两颗分叉;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._2BossEny1
{
    /// <summary>
    /// ボス側が、開始から 2 回目に使う攻撃
    /// </summary>
    public class W01 : WaveBase//2005 Wave_2_L_1 を参照
    {
        /// <summary>
        /// Fraction of each entry's NextLmt that must pass before the next entry starts. With a
        /// NextLmt of 2, the next entry starts once ElpsTime exceeds 1.7.
        /// </summary>
        const float timePrm = 0.85f;//1106 タイミングが悪いので、ここで調整

        const float XPrm = 100;// 1004

        /// <summary>
        /// Draw chains w02 through w11 in field order.
        /// </summary>
        EN w02 = new EN();
        EN w03 = new EN();
        EN w04 = new EN();
        EN w05 = new EN();
        EN w06 = new EN();
        EN w07 = new EN();
        EN w08 = new EN();
        EN w09 = new EN();
        EN w10 = new EN();
        EN w11 = new EN();

        EN w12 = new EN();
        EN w13 = new EN();
        EN w14 = new EN();
        EN w15 = new EN();
        EN w16 = new EN();
        EN w17 = new EN();
        EN w18 = new EN();
        EN w19 = new EN();
        EN w20 = new EN();
        EN w21 = new EN();
        
       //-------------------- 処理
        public W01()
        {
            CName = "12.";
        }
        public void Init()
        {
            // BaseInit comes first; the sub-inits then set up the entries in field order.
            BaseInit();
            Init_Sub1();
            Init_Sub2();
            Init_Sub3();
            Init_Sub4();
        }
        private void Init_Sub1()
        {
            // Start points are at y -15 and end points at y 120, all scaled by Res.V2. The fourth
            // argument is 0.416 multiplied by 1, 0.3125 or 0.78125, giving 0.416, 0.13 or 0.325.
            pBg = new Vector2(374, -15) * Res.V2;//1816 
            edPos = new Vector2(334, 120) * Res.V2;
            w02.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f, Score.S00100);

            pBg = new Vector2(400, -15) * Res.V2;//1816 
            edPos = new Vector2(401, 120) * Res.V2;
            w03.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f, Score.S00100);

            pBg = new Vector2(400, -15) * Res.V2;//1816 
            edPos = new Vector2(371, 120) * Res.V2;
            w04.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.3125f, Score.S00100);

            pBg = new Vector2(410, -15) * Res.V2;//1816 
            edPos = new Vector2(361, 120) * Res.V2;
            w05.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.3125f, Score.S00100);

            pBg = new Vector2(390, -15) * Res.V2;//1816 
            edPos = new Vector2(381, 120) * Res.V2;
            w06.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.78125f, Score.S00100);

            // w07 to w09 start and end at smaller x (190 to 250) than the entries before them.
            pBg = new Vector2(200, -15) * Res.V2;//1816 
            edPos = new Vector2(240, 120) * Res.V2;
            w07.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.3125f, Score.S00100);

            pBg = new Vector2(210, -15) * Res.V2;//1816 
            edPos = new Vector2(230, 120) * Res.V2;
            w08.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.3125f, Score.S00100);

            pBg = new Vector2(190, -15) * Res.V2;//1816 
            edPos = new Vector2(250, 120) * Res.V2;
            w09.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.78125f, Score.S00100);
        }
        private void Init_Sub2()
        {
            // Repeats the points and values of Init_Sub1 for w10 to w17.
            pBg = new Vector2(374, -15) * Res.V2;//1816 
            edPos = new Vector2(334, 120) * Res.V2;
            w10.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f, Score.S00100);

            pBg = new Vector2(400, -15) * Res.V2;//1816 
            edPos = new Vector2(401, 120) * Res.V2;
            w11.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f, Score.S00100);

            pBg = new Vector2(400, -15) * Res.V2;//1816 
            edPos = new Vector2(371, 120) * Res.V2;
            w12.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.3125f, Score.S00100);

            pBg = new Vector2(410, -15) * Res.V2;//1816 
            edPos = new Vector2(361, 120) * Res.V2;
            w13.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.3125f, Score.S00100);

            pBg = new Vector2(390, -15) * Res.V2;//1816 
            edPos = new Vector2(381, 120) * Res.V2;
            w14.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.78125f, Score.S00100);

            pBg = new Vector2(200, -15) * Res.V2;//1816 
            edPos = new Vector2(240, 120) * Res.V2;
            w15.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.3125f, Score.S00100);

            pBg = new Vector2(210, -15) * Res.V2;//1816 
            edPos = new Vector2(230, 120) * Res.V2;
            w16.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.3125f, Score.S00100);

            pBg = new Vector2(190, -15) * Res.V2;//1816 
            edPos = new Vector2(250, 120) * Res.V2;
            w17.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.78125f, Score.S00100);
        }
        private void Init_Sub3()
        {
            // w18 to w21 repeat the first four points and values of Init_Sub1.
            pBg = new Vector2(374, -15) * Res.V2;//1816 
            edPos = new Vector2(334, 120) * Res.V2;
            w18.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f, Score.S00100);

            pBg = new Vector2(400, -15) * Res.V2;//1816 
            edPos = new Vector2(401, 120) * Res.V2;
            w19.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f, Score.S00100);

            pBg = new Vector2(400, -15) * Res.V2;//1816 
            edPos = new Vector2(371, 120) * Res.V2;
            w20.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.3125f, Score.S00100);

            pBg = new Vector2(410, -15) * Res.V2;//1816 
            edPos = new Vector2(361, 120) * Res.V2;
            w21.Init(Hp.G4送Pow, pBg, edPos, 1 * 0.416f * 0.3125f, Score.S00100);
        }
        private void Init_Sub4()
        {
        }
        public void Draw()
        {
            BaseDraw();
            // Once both completion flags are set, nothing below runs, so no entry is drawn any
            // more.
            if (isCplt1 && isCplt2) return;//1117

            // w02 has no gate and draws on every frame until completion.
            w02.Draw(CName + "02");

            // Each line gates on the entry before it. Because of the else-return, a later line
            // runs only when every earlier gate has passed, so isCplt1 and IsCplt.Chk are reached
            // only after w10 has passed its mark.
            if (w02.ElpsTime > w02.NextLmt * timePrm) w03.Draw(CName + "03"); else return;
            if (w03.ElpsTime > w03.NextLmt * timePrm) w04.Draw(CName + "04"); else return;
            if (w04.ElpsTime > w04.NextLmt * timePrm) w05.Draw(CName + "05"); else return;
            if (w05.ElpsTime > w05.NextLmt * timePrm) w06.Draw(CName + "06"); else return;
            if (w06.ElpsTime > w06.NextLmt * timePrm) w07.Draw(CName + "07"); else return;
            if (w07.ElpsTime > w07.NextLmt * timePrm) w08.Draw(CName + "08"); else return;
            if (w08.ElpsTime > w08.NextLmt * timePrm) w09.Draw(CName + "09"); else return;
            if (w09.ElpsTime > w09.NextLmt * timePrm) w10.Draw(CName + "10"); else return;
            if (w10.ElpsTime > w10.NextLmt * timePrm) w11.Draw(CName + "11"); else return;

            // isCplt1 turns true once w11 passes the same 85 percent mark.
            if (w11.ElpsTime > w11.NextLmt * timePrm) isCplt1 = true;

            // w02 and w03 are merged into one value, so isCplt2 is derived from nine values that
            // cover ten entries.
            IsCplt.Chk(ref isCplt2,
                w02.IsOver && w03.IsOver,
                w04.IsOver,
                w05.IsOver,
                w06.IsOver,
                w07.IsOver,
                w08.IsOver,
                w09.IsOver,
                w10.IsOver,
                w11.IsOver
                );
        }
    }
    /// <summary>
    /// ボス側が、開始から 3 回目で使う攻撃
    /// </summary>
    public class W02 : WaveBase//2005 Wave_2_L_1 を参照
    {
        /// <summary>
        /// Two entries of different types, each constructed with 3.
        /// </summary>
        RalriNix._06_Eny._3C.G1._02左上左下右下_自机狙.EN w001_1 = new RalriNix._06_Eny._3C.G1._02左上左下右下_自机狙.EN(3);
        RalriNix._06_Eny._3C.G1._02右上右下左下_自机狙.EN w001_2 = new RalriNix._06_Eny._3C.G1._02右上右下左下_自机狙.EN(3);

        public W02()
        {
            CName = "12.";
        }
        public void Init()
        {
            BaseInit();
            // The first value is 0.13 and the second is 15.5 times that, 2.015. The offsets mirror
            // each other at 90 and -90 on x, scaled by Res.V2.
            w001_1.Init(1 * 0.13f,   new Vector2( 90, 0) * Res.V2);
            w001_2.Init(15.5f * 0.13f, new Vector2(-90, 0) * Res.V2);
        }
        public void Draw()
        {
            BaseDraw();
            if (isCplt1 && isCplt2) return;//1117

            w001_1.Draw(CName + "01");
            // w001_2 starts only after w001_1's TimeChk is true, and the else-return keeps the
            // completion steps from running before then.
            if (w001_1.TimeChk) w001_2.Draw(CName + "02"); else return;

             // isCplt1 follows w001_2's TimeChk, and isCplt2 below comes from both IsOver flags.
             if (w001_2.TimeChk) isCplt1 = true;

            IsCplt.Chk(ref isCplt2,
                w001_1.IsOver,
                w001_2.IsOver
                );
            
        }
    }
}
