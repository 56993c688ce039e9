/*
 * Animates nine horizontal bands of dark cloud sprites that drift right and upward, and lets their
 * colours be stepped toward zero and back. Init lays out six clouds per band at the X offsets in
 * listX and at heights from 1.6 down to 0 screen heights. Each cloud's random speed, scale, sprite
 * and colour are kept in a TransverseCloud_Stct. Each Draw call moves every cloud by the elapsed
 * time, returns it to its starting row once it passes a speed-dependent right limit, and draws it.
 * DecreaseColor and IncreaseColor change each channel by one per call, each only until its own
 * timer reaches five elapsed units after Init.
 */
namespace RalriNix._09_BG._1Comp.G5_G2.Bg95_CloudLess
{
    public class 左下右上云
    {
        public float timeLmt2 = 5;

        bool isOver = false; float time = 0; const float timeLmt = 9;
        /// <summary>
        /// Base drift per unit of TElps, scaled by each cloud's spdPrm: 800 right and 260 up, a
        /// rise of 0.325 for each unit moved right.
        /// </summary>
        const float spdXPrm = 800;
        const float spdYPrm = 260;

        /// <summary>
        /// Nine bands, named after their starting height as a fraction of ScrH, from 1.6 down to 0;
        /// each holds one cloud per listX entry.
        /// </summary>
        System.Collections.Generic.List<TransverseCloud_Stct> list1_6f;
        System.Collections.Generic.List<TransverseCloud_Stct> list1_4f;
        System.Collections.Generic.List<TransverseCloud_Stct> list1_2f;
        System.Collections.Generic.List<TransverseCloud_Stct> list1f;
        System.Collections.Generic.List<TransverseCloud_Stct> list0_8f;
        System.Collections.Generic.List<TransverseCloud_Stct> list0_6f;
        System.Collections.Generic.List<TransverseCloud_Stct> list0_4f;
        System.Collections.Generic.List<TransverseCloud_Stct> list0_2f;
        System.Collections.Generic.List<TransverseCloud_Stct> list0_0f;

        /// <summary>
        /// Starting X offsets before Res.W scaling, shared by every band; their order sets list
        /// order and so the draw order within a band.
        /// </summary>
        System.Collections.Generic.List<float> listX;

        /// <summary>
        /// Each direction has its own accumulator, reset only by Init, so each can step colours for
        /// about 5 TElps units in total.
        /// </summary>
        const float fDecreaseColorTimeLmt = 5;
        float fDecreaseColorTime = 0;
        const float fIncreaseColorTimeLmt = 5;
        float fIncreaseColorTime = 0;
        /// <summary>
        /// Resets the timers and rebuilds all nine bands from scratch, so calling it again discards
        /// the old clouds, their positions and any colour change.
        /// </summary>
        public void Init()
        {
            isOver = false;
            time = 0;

            listX = new System.Collections.Generic.List<float>();
            // Six offsets give six clouds per band, 54 in all; with Res.W = 1, the -800 entry
            // starts 800 units left of X = 0 and drifts in over time.
            listX.Add(-200); listX.Add(0); listX.Add(200);
            listX.Add(-400); listX.Add(-600); listX.Add(-800);

            fDecreaseColorTime = 0;
            fIncreaseColorTime = 0;

            list1_6f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            TransverseCloud_Stct ts;
            foreach (var li in listX)
            {
                ts = new TransverseCloud_Stct();
                // X is scaled by Res.W and Y is a fraction of ScrH, so this band starts 1.6 screen
                // heights down, below the screen.
                ts.Init(li * AldeRen.Res.W, AldeRen.Res.ScrH * 1.6f);
                list1_6f.Add(ts);
            }
            list1_4f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (var li in listX)
            {
                ts = new TransverseCloud_Stct();
                ts.Init(li * AldeRen.Res.W, AldeRen.Res.ScrH * 1.4f);
                list1_4f.Add(ts);
            }
            list1_2f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (var li in listX)
            {
                ts = new TransverseCloud_Stct();
                ts.Init(li * AldeRen.Res.W, AldeRen.Res.ScrH * 1.2f);
                list1_2f.Add(ts);
            }
            list1f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (var li in listX)
            {
                ts = new TransverseCloud_Stct();
                ts.Init(li * AldeRen.Res.W, AldeRen.Res.ScrH * 1f);
                list1f.Add(ts);
            }
            list0_8f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (var li in listX)
            {
                ts = new TransverseCloud_Stct();
                ts.Init(li * AldeRen.Res.W, AldeRen.Res.ScrH * .8f);
                list0_8f.Add(ts);
            }
            list0_6f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (var li in listX)
            {
                ts = new TransverseCloud_Stct();
                ts.Init(li * AldeRen.Res.W, AldeRen.Res.ScrH * .6f);
                list0_6f.Add(ts);
            }
            list0_4f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (var li in listX)
            {
                ts = new TransverseCloud_Stct();
                ts.Init(li * AldeRen.Res.W, AldeRen.Res.ScrH * .4f);
                list0_4f.Add(ts);
            }
            list0_2f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (var li in listX)
            {
                ts = new TransverseCloud_Stct();
                ts.Init(li * AldeRen.Res.W, AldeRen.Res.ScrH * .2f);
                list0_2f.Add(ts);
            }
            list0_0f = new System.Collections.Generic.List<TransverseCloud_Stct>();
            foreach (var li in listX)
            {
                ts = new TransverseCloud_Stct();
                ts.Init(li * AldeRen.Res.W, AldeRen.Res.ScrH * 0f);
                list0_0f.Add(ts);
            }
        }

        public void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            if (isOver) return;
            time += AldeRen.MovTimeHlp.TElps;

            // Bands are updated and drawn from the lowest start (1.6) to the highest (0); under
            // the plain Begin in Ctrl, later bands draw over earlier ones where they overlap.
            foreach (var li in list1_6f)
            {
                Draw_Sub0(li);
                Draw_Sub1(li, _sb);
            }
            foreach (var li in list1_4f)
            {
                Draw_Sub0(li);
                Draw_Sub1(li, _sb);
            }
            foreach (var li in list1_2f)
            {
                Draw_Sub0(li);
                Draw_Sub1(li, _sb);
            }
            foreach (var li in list1f)
            {
                Draw_Sub0(li);
                Draw_Sub1(li, _sb);
            }
            foreach (var li in list0_8f)
            {
                Draw_Sub0(li);
                Draw_Sub1(li, _sb);
            }
            foreach (var li in list0_6f)
            {
                Draw_Sub0(li);
                Draw_Sub1(li, _sb);
            }
            foreach (var li in list0_4f)
            {
                Draw_Sub0(li);
                Draw_Sub1(li, _sb);
            }
            foreach (var li in list0_2f)
            {
                Draw_Sub0(li);
                Draw_Sub1(li, _sb);
            }
            foreach (var li in list0_0f)
            {
                Draw_Sub0(li);
                Draw_Sub1(li, _sb);
            }
        }
        /// <summary>
        /// TransverseCloud_Stct is a class, so these writes change the list's own element; if it
        /// were a struct, they would change only a copy.
        /// </summary>
        void Draw_Sub0(TransverseCloud_Stct _stct)
        {
            _stct.PosX += AldeRen.MovTimeHlp.TElps * spdXPrm * _stct.spdPrm;
            _stct.PosY -= AldeRen.MovTimeHlp.TElps * spdYPrm * _stct.spdPrm;
            // The wrap limit shrinks as speed grows: spdPrm 1.2 wraps past 833 × Res.W, and spdPrm
            // 0.8 past 1250 × Res.W. With spdPrm 1 and Res.W = 1, a cloud restarting at X = -200
            // needs 1.5 TElps units to pass 1000, rising 390 on the way.
            if (_stct.PosX > 1000 * AldeRen.Res.W / _stct.spdPrm) _stct.Init2();
        }
        /// <summary>
        /// RanPicType selects the texture, source rectangle and origin from Cloud_4_5_7_12_13, so
        /// it must stay a valid index of that array; the sprite is drawn unrotated at a uniform
        /// scale of scalePrm × Res.W.
        /// </summary>
        void Draw_Sub1(TransverseCloud_Stct _stct, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._01Texture, _stct.Pos, Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._02Rec, _stct.c, 0,
             Game1.Ctt.c.Cloud_4_5_7_12_13[_stct.RanPicType]._03Center, _stct.scalePrm * AldeRen.Res.W, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);
        }

        /// <summary>
        /// Each call lowers R, G and B of every cloud by 1 while the timer is under 5, so the rate
        /// follows how often it is called, not elapsed time; alpha is untouched. Colours start
        /// between 8 and 18, so at most 18 calls bring every channel to zero.
        /// </summary>
        public void DecreaseColor()
        {
            // The timer counts up before the colours change; once it reaches 5, every later call
            // returns at once until Init resets it.
            if (fDecreaseColorTime < fDecreaseColorTimeLmt) fDecreaseColorTime += AldeRen.MovTimeHlp.TElps; else return;

            for (int i = 0; i < list1_6f.Count; i++)
            {
                // The zero check keeps the byte from wrapping, since subtracting 1 from 0 would
                // give 255.
                if (list1_6f[i].c.R != 0) list1_6f[i].c.R -= 1;
                if (list1_6f[i].c.G != 0) list1_6f[i].c.G -= 1;
                if (list1_6f[i].c.B != 0) list1_6f[i].c.B -= 1;
            }
            for (int i = 0; i < list1_4f.Count; i++)
            {
                if (list1_4f[i].c.R != 0) list1_4f[i].c.R -= 1;
                if (list1_4f[i].c.G != 0) list1_4f[i].c.G -= 1;
                if (list1_4f[i].c.B != 0) list1_4f[i].c.B -= 1;
            }
            for (int i = 0; i < list1_2f.Count; i++)
            {
                if (list1_2f[i].c.R != 0) list1_2f[i].c.R -= 1;
                if (list1_2f[i].c.G != 0) list1_2f[i].c.G -= 1;
                if (list1_2f[i].c.B != 0) list1_2f[i].c.B -= 1;
            }
            for (int i = 0; i < list1f.Count; i++)
            {
                if (list1f[i].c.R != 0) list1f[i].c.R -= 1;
                if (list1f[i].c.G != 0) list1f[i].c.G -= 1;
                if (list1f[i].c.B != 0) list1f[i].c.B -= 1;
            }
            for (int i = 0; i < list0_8f.Count; i++)
            {
                if (list0_8f[i].c.R != 0) list0_8f[i].c.R -= 1;
                if (list0_8f[i].c.G != 0) list0_8f[i].c.G -= 1;
                if (list0_8f[i].c.B != 0) list0_8f[i].c.B -= 1;
            }
            for (int i = 0; i < list0_6f.Count; i++)
            {
                if (list0_6f[i].c.R != 0) list0_6f[i].c.R -= 1;
                if (list0_6f[i].c.G != 0) list0_6f[i].c.G -= 1;
                if (list0_6f[i].c.B != 0) list0_6f[i].c.B -= 1;
            }
            for (int i = 0; i < list0_4f.Count; i++)
            {
                if (list0_4f[i].c.R != 0) list0_4f[i].c.R -= 1;
                if (list0_4f[i].c.G != 0) list0_4f[i].c.G -= 1;
                if (list0_4f[i].c.B != 0) list0_4f[i].c.B -= 1;
            }
            for (int i = 0; i < list0_2f.Count; i++)
            {
                if (list0_2f[i].c.R != 0) list0_2f[i].c.R -= 1;
                if (list0_2f[i].c.G != 0) list0_2f[i].c.G -= 1;
                if (list0_2f[i].c.B != 0) list0_2f[i].c.B -= 1;
            }
            for (int i = 0; i < list0_0f.Count; i++)
            {
                if (list0_0f[i].c.R != 0) list0_0f[i].c.R -= 1;
                if (list0_0f[i].c.G != 0) list0_0f[i].c.G -= 1;
                if (list0_0f[i].c.B != 0) list0_0f[i].c.B -= 1;
            }
        }

        /// <summary>
        /// Each call raises every channel by 1 until it equals cCopy. The != test relies on c never
        /// rising above cCopy, which holds because only Init sets cCopy and DecreaseColor only
        /// lowers c.
        /// </summary>
        public void IncreaseColor()
        {
            // With a separate timer, a rise after a fall still gets its full 5 units, but only
            // once per Init.
            if (fIncreaseColorTime < fIncreaseColorTimeLmt) fIncreaseColorTime += AldeRen.MovTimeHlp.TElps; else return;

            for (int i = 0; i < list1_6f.Count; i++)
            {
                if (list1_6f[i].c.R != list1_6f[i].cCopy.R) list1_6f[i].c.R += 1;
                if (list1_6f[i].c.G != list1_6f[i].cCopy.G) list1_6f[i].c.G += 1;
                if (list1_6f[i].c.B != list1_6f[i].cCopy.B) list1_6f[i].c.B += 1;
            }
            for (int i = 0; i < list1_4f.Count; i++)
            {
                if (list1_4f[i].c.R != list1_4f[i].cCopy.R) list1_4f[i].c.R += 1;
                if (list1_4f[i].c.G != list1_4f[i].cCopy.G) list1_4f[i].c.G += 1;
                if (list1_4f[i].c.B != list1_4f[i].cCopy.B) list1_4f[i].c.B += 1;
            }
            for (int i = 0; i < list1_2f.Count; i++)
            {
                if (list1_2f[i].c.R != list1_2f[i].cCopy.R) list1_2f[i].c.R += 1;
                if (list1_2f[i].c.G != list1_2f[i].cCopy.G) list1_2f[i].c.G += 1;
                if (list1_2f[i].c.B != list1_2f[i].cCopy.B) list1_2f[i].c.B += 1;
            }
            for (int i = 0; i < list1f.Count; i++)
            {
                if (list1f[i].c.R != list1f[i].cCopy.R) list1f[i].c.R += 1;
                if (list1f[i].c.G != list1f[i].cCopy.G) list1f[i].c.G += 1;
                if (list1f[i].c.B != list1f[i].cCopy.B) list1f[i].c.B += 1;
            }
            for (int i = 0; i < list0_8f.Count; i++)
            {
                if (list0_8f[i].c.R != list0_8f[i].cCopy.R) list0_8f[i].c.R += 1;
                if (list0_8f[i].c.G != list0_8f[i].cCopy.G) list0_8f[i].c.G += 1;
                if (list0_8f[i].c.B != list0_8f[i].cCopy.B) list0_8f[i].c.B += 1;
            }
            for (int i = 0; i < list0_6f.Count; i++)
            {
                if (list0_6f[i].c.R != list0_6f[i].cCopy.R) list0_6f[i].c.R += 1;
                if (list0_6f[i].c.G != list0_6f[i].cCopy.G) list0_6f[i].c.G += 1;
                if (list0_6f[i].c.B != list0_6f[i].cCopy.B) list0_6f[i].c.B += 1;
            }
            for (int i = 0; i < list0_4f.Count; i++)
            {
                if (list0_4f[i].c.R != list0_4f[i].cCopy.R) list0_4f[i].c.R += 1;
                if (list0_4f[i].c.G != list0_4f[i].cCopy.G) list0_4f[i].c.G += 1;
                if (list0_4f[i].c.B != list0_4f[i].cCopy.B) list0_4f[i].c.B += 1;
            }
            for (int i = 0; i < list0_2f.Count; i++)
            {
                if (list0_2f[i].c.R != list0_2f[i].cCopy.R) list0_2f[i].c.R += 1;
                if (list0_2f[i].c.G != list0_2f[i].cCopy.G) list0_2f[i].c.G += 1;
                if (list0_2f[i].c.B != list0_2f[i].cCopy.B) list0_2f[i].c.B += 1;
            }
            for (int i = 0; i < list0_0f.Count; i++)
            {
                if (list0_0f[i].c.R != list0_0f[i].cCopy.R) list0_0f[i].c.R += 1;
                if (list0_0f[i].c.G != list0_0f[i].cCopy.G) list0_0f[i].c.G += 1;
                if (list0_0f[i].c.B != list0_0f[i].cCopy.B) list0_0f[i].c.B += 1;
            }
        }
    }

    /// <summary>
    /// Per-cloud state for the bands: position and starting point, random speed and scale factors,
    /// sprite index, and the current and saved colours.
    /// </summary>
    public class TransverseCloud_Stct
    {
        public Microsoft.Xna.Framework.Vector2 Pos, Pos_Original;
        public float spdPrm; const float spdPrmMin = 0.8f, spdPrmMax = 1.2f;
        public float scalePrm; const float scalePrmMin = 1.8f, scalePrmMax = 2.1f;
        /// <summary>
        /// Channels are rolled from cMin to cMax with alpha fixed at cAlpha, so every colour starts
        /// dark and nearly transparent.
        /// </summary>
        public Microsoft.Xna.Framework.Color c, cCopy; const int cMin = 8, cMax = 18, cAlpha = 7;

        /// <summary>
        /// Component accessors let Draw_Sub0 and Init2 change one axis of Pos in place.
        /// </summary>
        public float PosX { get { return Pos.X; } set { Pos.X = value; } }
        public float PosY { get { return Pos.Y; } set { Pos.Y = value; } }

        public void Init(float _x, float _y)
        {
            Pos = new Microsoft.Xna.Framework.Vector2(_x, _y);
            Pos_Original = new Microsoft.Xna.Framework.Vector2(_x, _y);

            spdPrm = AldeRen.RanHlp.Flt(spdPrmMin, spdPrmMax);
            scalePrm = AldeRen.RanHlp.Flt(scalePrmMin, scalePrmMax);

            // Kept across Init2, so a cloud keeps the same sprite until Init rebuilds it.
            RanPicType = AldeRen.RanHlp.Int(0, 4);

            c = new Microsoft.Xna.Framework.Color((byte)AldeRen.RanHlp.Int(cMin, cMax), (byte)AldeRen.RanHlp.Int(cMin, cMax), (byte)AldeRen.RanHlp.Int(cMin, cMax), (byte)cAlpha);
            // Color is a value type, so cCopy is an independent snapshot that IncreaseColor steps
            // c back toward.
            cCopy = c;
        }

        public int RanPicType = 0;

        /// <summary>
        /// Sends a wrapped cloud back to X = -200 × Res.W on its original row with a new speed and
        /// scale, keeping its sprite and its current, possibly lowered, colour. The listX offset is
        /// not reapplied, so once wrapped, the clouds of one band re-enter at the same X and spread
        /// apart only through their speeds.
        /// </summary>
        public void Init2()
        {
            PosX = -200 * AldeRen.Res.W;
            PosY = Pos_Original.Y;

            spdPrm = AldeRen.RanHlp.Flt(spdPrmMin, spdPrmMax);
            scalePrm = AldeRen.RanHlp.Flt(scalePrmMin, scalePrmMax);
        }
    }
}
