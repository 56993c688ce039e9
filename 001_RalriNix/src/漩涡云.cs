/*
 * Animates rings of swirling clouds and an inward particle spiral around the screen center with
 * SpriteBatch. 漩涡云_内 and 漩涡云_外 each own rings of 16 SwirlCloud_16 objects, and Init must run
 * before Draw. Each frame, Draw first advances every cloud's angle step, then recomputes its
 * position from the shared AldeRen.Cir.c3600 tables, then submits the sprites. SwirlCloud_16 is
 * the mutable per-cloud state that all three animators read and write. 粒子螺旋 starts 600 groups of
 * two particles one after another, and each particle shrinks its radius until it drops out.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix
{
    namespace _09_BG._1Comp.G2.Grp3.漩涡云
    {
        public class 漩涡云_内
        {
            /// <summary>
            /// Both ring radii scale with AldeRen.Res.W, and the second ring is 0.8 of the first.
            /// Each radius is later multiplied by the frame time in Draw_Sub2, not used as a plain
            /// pixel distance.
            /// </summary>
            private float radius1 = 21000 * AldeRen.Res.W * 1f;
            private float radius2 = 21000 * AldeRen.Res.W * 0.8f;

            /// <summary>
            /// Two rings of 16 clouds. Init fills both arrays, so Draw before Init dereferences
            /// null entries.
            /// </summary>
            private SwirlCloud_16[] stct0s = new SwirlCloud_16[16];
            private SwirlCloud_16[] stc1s = new SwirlCloud_16[16];

            public 漩涡云_内()
            {
            }

            public void Init()
            {
                Color _c;

                // Cloud i starts at step i * 225, so the 16 clouds of a ring spread evenly over
                // steps 0 to 3375. Each gets a dark gray tint with channels 40 to 50 and alpha 170
                // to 180.
                for (int i = 0; i < stct0s.Length; i++)
                {
                    _c = new Color(AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(170, 180));
                    stct0s[i] = new SwirlCloud_16();
                    stct0s[i].Init(i * 225, true, AldeRen.RanHlp.Int(0, 4), radius1, _c);
                }

                for (int i = 0; i < stc1s.Length; i++)
                {
                    _c = new Color(AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(170, 180));
                    stc1s[i] = new SwirlCloud_16();
                    stc1s[i].Init(i * 225, true, AldeRen.RanHlp.Int(0, 4), radius2, _c);
                }
            }

            public void Draw(SpriteBatch _sb)
            {
                // Order matters: every angle is advanced before any position is computed. That way
                // intRo is read from an fRoTimes value already wrapped into range. The first ring
                // turns at 0.5 of roSpd and the second at 0.45.
                foreach (var _stct in stct0s) Draw_Sub1(_stct, 0.5f);
                foreach (var _stct in stc1s) Draw_Sub1(_stct, 0.45f);

                foreach (var _stct in stct0s) Draw_Sub2(_stct);
                foreach (var _stct in stc1s) Draw_Sub2(_stct);

                // Draw_Sub3 submits the sprites last, after all positions are current for this
                // frame.
                Draw_Sub3(_sb);
            }
            private const float roSpd = 1100;
            private const int roLmt = 3599;
            private const int nextWaveLmt = 200;
            private void Draw_Sub1(SwirlCloud_16 _stct, float _spd)
            {
                // The step advance is frame-time based. At TElps 0.016 with _spd 0.5, fRoTimes
                // grows by 0.016 * 1100 * 0.5 = 8.8 steps.
                _stct.fRoTimes += AldeRen.MovTimeHlp.TElps * roSpd * _spd;
                // Any value above 3599 resets to 0 and picks a new cloud picture. So after this
                // method, fRoTimes lies from 0 to 3599, and the truncated index in Draw_Sub2 stays
                // within 0 to 3599.
                if (_stct.fRoTimes > roLmt)
                {
                    _stct.fRoTimes = 0;
                    _stct.RanPicType = AldeRen.RanHlp.Int(0, 4);
                }
            }
            private void Draw_Sub2(SwirlCloud_16 _stct)
            {
                _stct.intRo = (int)_stct.fRoTimes;
                // The position is the screen center plus the table's x and y entry for the step,
                // scaled by TElps and by the ring radius.
                _stct.PosX = AldeRen.Res.ScrW / 2 + AldeRen.Cir.c3600.x[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius;
                _stct.PosY = AldeRen.Res.ScrH / 2 + AldeRen.Cir.c3600.y[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius;
            }
            private void Draw_Sub3(SpriteBatch _sb)
            {
                // The second ring (stc1s) is submitted before the first (stct0s).
                foreach (var _stct in stc1s)
                    DrawHelper(_stct.Pos, _stct.RanPicType, _stct.intRo, _stct.c, _sb);

                foreach (var _stct in stct0s)
                    DrawHelper(_stct.Pos, _stct.RanPicType, _stct.intRo, _stct.c, _sb);
            }
            private void DrawHelper(Vector2 _pos, int _ranPicType, int _ro, Color _c, SpriteBatch _sb)
            {
                // The sprite picture comes from Cloud_4_5_7_12_13 at the cloud's picture type. It
                // is rotated by the negated table angle for the same step, drawn about its stored
                // center, scaled by 2 * Res.W, and drawn at layer depth 0.
                _sb.Draw(
                    Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._01Texture,
                    _pos,
                    Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._02Rec,
                    _c,
                    -AldeRen.Cir.c3600.ro[_ro],
                    Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._03Center,
                    2 * AldeRen.Res.W,
                    SpriteEffects.None,
                    0);
            }
        }
        public class SwirlCloud_16
        {
            /// <summary>
            /// Fractional angle step, advanced each frame and reset to 0 past the step limit. intRo
            /// holds its truncated copy.
            /// </summary>
            public float fRoTimes { get; set; }

            public float fRoTimes2 { get; set; }

            public Color c;

            public int cMin = 50;
            public int cMax = 70;

            public float Radius { get; set; }

            public float scale;

            public int intRo;

            /// <summary>
            /// PosX and PosY write straight into the Pos vector, so Pos is what DrawHelper and the
            /// particle draw calls read.
            /// </summary>
            public Vector2 Pos;
            public float PosX { get { return Pos.X; } set { Pos.X = value; } }
            public float PosY { get { return Pos.Y; } set { Pos.Y = value; } }

            public int RanPicType = 0;

            /// <summary>
            /// Init resets every field that the animators use, so a reused instance starts clean.
            /// _isBeginDraw is accepted but not stored here.
            /// </summary>
            public void Init(float _roTimes, bool _isBeginDraw, int _ranPicType, float _r, Color _c)
            {
                scale = 1f;

                Radius = _r;

                c = _c;
                fRoTimes = _roTimes;
                fRoTimes2 = 0f;
                Pos = new Vector2();
                intRo = 0;

                RanPicType = _ranPicType;
            }
        }
        public class 漩涡云_外
        {
            private const int num = 16;
            private const int num2 = 225;

            /// <summary>
            /// Three outer rings at 1.7, 1.5 and 1.3 times the base radius, all larger than the
            /// inner rings of 漩涡云_内.
            /// </summary>
            private float radius2 = 21000 * AldeRen.Res.W * 1.7f;
            private float radius3 = 21000 * AldeRen.Res.W * 1.5f;
            private float radius4 = 21000 * AldeRen.Res.W * 1.3f;

            private SwirlCloud_16[] stc1s = new SwirlCloud_16[num];
            private SwirlCloud_16[] stct2s = new SwirlCloud_16[num];
            private SwirlCloud_16[] stct3s = new SwirlCloud_16[num];

            public 漩涡云_外()
            {
            }

            public void Init()
            {
                Color _c;

                // Same even layout as the inner rings: cloud i starts at step i * num2. The tints
                // use the same dark gray range.
                for (int i = 0; i < stc1s.Length; i++)
                {
                    _c = new Color(AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(170, 180));
                    stc1s[i] = new SwirlCloud_16();
                    stc1s[i].Init(i * num2, true, AldeRen.RanHlp.Int(0, 4), radius2, _c);
                }

                for (int i = 0; i < stct2s.Length; i++)
                {
                    _c = new Color(AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(170, 180));
                    stct2s[i] = new SwirlCloud_16();
                    stct2s[i].Init(i * num2, true, AldeRen.RanHlp.Int(0, 4), radius3, _c);
                }

                for (int i = 0; i < stct3s.Length; i++)
                {
                    _c = new Color(AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(170, 180));
                    stct3s[i] = new SwirlCloud_16();
                    stct3s[i].Init(i * num2, true, AldeRen.RanHlp.Int(0, 4), radius4, _c);
                }
            }

            /// <summary>
            /// 包括所有的外漩涡云
            /// </summary>
            /// <param name="_sb"></param>
            public void Draw(SpriteBatch _sb)
            {
                // The rings turn at 0.45, 0.4 and 0.35 of roSpd 2700. At TElps 0.016 the largest
                // ring moves 0.016 * 2700 * 0.45 ≈ 19.4 steps per frame. All angles are advanced
                // before any positions are computed.
                foreach (var _stct in stc1s) Draw_Sub1(_stct, 0.45f);
                foreach (var _stct in stct2s) Draw_Sub1(_stct, 0.4f);
                foreach (var _stct in stct3s) Draw_Sub1(_stct, 0.35f);

                foreach (var _stct in stc1s) Draw_Sub2(_stct);
                foreach (var _stct in stct2s) Draw_Sub2(_stct);
                foreach (var _stct in stct3s) Draw_Sub2(_stct);

                Draw_Sub3(_sb);
            }
            /// <summary>
            /// The outer rings use roSpd 2700, against 1100 for the inner rings.
            /// </summary>
            private const float roSpd = 2700;
            private const int roLmt = 3599;
            private const int nextWaveLmt = 200;
            private void Draw_Sub1(SwirlCloud_16 _stct, float _spd)
            {
                _stct.fRoTimes += AldeRen.MovTimeHlp.TElps * roSpd * _spd;
                if (_stct.fRoTimes > roLmt)
                {
                    _stct.fRoTimes = 0;
                    _stct.RanPicType = AldeRen.RanHlp.Int(0, 4);
                }
            }
            private void Draw_Sub2(SwirlCloud_16 _stct)
            {
                _stct.intRo = (int)_stct.fRoTimes;
                _stct.PosX = AldeRen.Res.ScrW / 2 + AldeRen.Cir.c3600.x[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius;
                _stct.PosY = AldeRen.Res.ScrH / 2 + AldeRen.Cir.c3600.y[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius;
            }
            private void Draw_Sub3(SpriteBatch _sb)
            {
                // Submission runs from the smallest radius (stct3s) to the largest (stc1s).
                foreach (var _stct in stct3s)
                    DrawHelper(_stct.Pos, _stct.RanPicType, _stct.intRo, _stct.c, _sb);
                foreach (var _stct in stct2s)
                    DrawHelper(_stct.Pos, _stct.RanPicType, _stct.intRo, _stct.c, _sb);

                foreach (var _stct in stc1s)
                    DrawHelper(_stct.Pos, _stct.RanPicType, _stct.intRo, _stct.c, _sb);
            }
            private void DrawHelper(Vector2 _pos, int _ranPicType, int _ro, Color _c, SpriteBatch _sb)
            {
                _sb.Draw(
                    Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._01Texture,
                    _pos,
                    Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._02Rec,
                    _c,
                    -AldeRen.Cir.c3600.ro[_ro],
                    Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._03Center,
                    2 * AldeRen.Res.W,
                    SpriteEffects.None,
                    0);
            }
        }
        public class SwirlCloud_4
        {
            public SwirlCloud_4()
            {
            }
        }
        /// <summary>
        /// 多次循环显示
        /// </summary>
        public class 粒子螺旋
        {
            /// <summary>
            /// Per-group running time. A group only accumulates time once it is active, and the
            /// next group waits on it.
            /// </summary>
            private float[] fTimes = new float[grpNum];
            private const float fTimesLmt = 0.03f;

            private const int grpNum = 600;
            private const int num = 2;
            private const int num2 = 1800;

            private const int amendMin = -8;
            private const int amendMax = 8;

            /// <summary>
            /// Particles start at radiusMax and stop at radiusMin. radiusMin is a fixed 2000 that
            /// does not scale with Res.W.
            /// </summary>
            private float radiusMax = 23000 * AldeRen.Res.W * 1.7f;
            private float radiusMin = 2000;

            private List<SwirlCloud_16[]> list;
            private List<Vector2[]> listAmend;
            private List<float[]> listScale;

            /// <summary>
            /// Each of the 600 groups holds two particles starting at steps 0 and 1800. It also
            /// holds a random offset of up to ±8 scaled pixels per axis and a random float in
            /// listScale. The particles use white and picture type drawn from Int(0, 3).
            /// </summary>
            public void Init()
            {
                fTimes = new float[grpNum];
                list = new List<SwirlCloud_16[]>();
                listAmend = new List<Vector2[]>();
                listScale = new List<float[]>();

                SwirlCloud_16[] s; Vector2[] v; float[] f;
                for (int i = 0; i < grpNum; i++)
                {
                    fTimes[i] = 0;
                    s = new SwirlCloud_16[num];
                    v = new Vector2[num];
                    f = new float[num];

                    for (int j = 0; j < num; j++)
                    {
                        s[j] = new SwirlCloud_16();
                        s[j].Init(j * num2, true, AldeRen.RanHlp.Int(0, 3), radiusMax, Color.White);
                        v[j] = new Vector2(AldeRen.RanHlp.Flt(amendMin * AldeRen.Res.W, amendMax * AldeRen.Res.W), AldeRen.RanHlp.Flt(amendMin * AldeRen.Res.H, amendMax * AldeRen.Res.H));
                        f[j] = AldeRen.RanHlp.Flt(1.2f, 0.8f);
                    }

                    list.Add(s);
                    listAmend.Add(v);
                    listScale.Add(f);
                }
            }

            public void Draw(SpriteBatch _sb)
            {
                // Group 0 runs from the first frame. Every group i + 1 starts once group i has
                // accumulated more than 0.03 s. At 60 fps (TElps ≈ 0.0167), group 0 passes 0.03 on
                // its second frame, so a new group joins about every two frames. All 600 are
                // active after about 1200 frames.
                fTimes[0] += AldeRen.MovTimeHlp.TElps;
                Draw_Sub(0);

                // The loop runs in ascending order, so a group started in this pass is checked
                // again within the same pass. If TElps exceeds 0.03, several groups can start in
                // one frame. Timers are never reset.
                for (int i = 0; i < grpNum - 1; i++)
                {
                    //fTimes各组不同
                    if (fTimes[i] > fTimesLmt)
                    {
                        fTimes[i + 1] += AldeRen.MovTimeHlp.TElps;
                        Draw_Sub(i + 1);
                    }
                }
            }
            /// <summary>
            /// Particles are drawn with Game1.sbNM, not the batch passed to Draw.
            /// </summary>
            private void Draw_Sub(int _grp)
            {
                for (int i = 0; i < num; i++)
                {
                    // Once a radius drops to radiusMin or below, the particle is neither updated
                    // nor drawn again. Each particle spirals inward once and then vanishes.
                    if (list[_grp][i].Radius > radiusMin)
                    {
                        // The radius shrinks by 10000 per second. With Res.W 1, radiusMax is
                        // 39100, so a particle lives for about (39100 - 2000) / 10000 ≈ 3.7 s of
                        // its own time.
                        list[_grp][i].Radius -= 10000 * AldeRen.MovTimeHlp.TElps;
                        // The scale is the remaining fraction of the starting radius, so sprites
                        // shrink toward about 2000 / 39100 ≈ 0.05 as they near the center.
                        list[_grp][i].scale = list[_grp][i].Radius / this.radiusMax;

                        Draw_Sub_1(list[_grp][i], 0.45f);
                        Draw_Sub_2(list[_grp][i], listAmend[_grp][i]);

                        // Picture types 0, 1 and 2 map to DrawR, DrawG and DrawB. Any other type
                        // value falls through the chain and draws nothing this frame.
                        if (list[_grp][i].RanPicType == 0) Game1.Ctt.cPtc.DrawR(list[_grp][i].Pos, list[_grp][i].scale, Game1.sbNM);
                        else if (list[_grp][i].RanPicType == 1) Game1.Ctt.cPtc.DrawG(list[_grp][i].Pos, list[_grp][i].scale, Game1.sbNM);
                        else if (list[_grp][i].RanPicType == 2) Game1.Ctt.cPtc.DrawB(list[_grp][i].Pos, list[_grp][i].scale, Game1.sbNM);
                    }
                }
            }

            private const float roSpd = 2700;
            private const int roLmt = 3599;
            private const int nextWaveLmt = 200;
            private void Draw_Sub_1(SwirlCloud_16 _stct, float _spd)
            {
                _stct.fRoTimes += AldeRen.MovTimeHlp.TElps * roSpd * _spd;
                // As in the cloud rings, wrapping past 3599 resets the step and re-rolls the
                // picture type, here with Int(0, 4).
                if (_stct.fRoTimes > roLmt)
                {
                    _stct.fRoTimes = 0;
                    _stct.RanPicType = AldeRen.RanHlp.Int(0, 4);
                }
            }
            private void Draw_Sub_2(SwirlCloud_16 _stct, Vector2 _v2)
            {
                _stct.intRo = (int)_stct.fRoTimes;
                // Same center-plus-table position as the rings, shifted by the particle's fixed
                // random offset from listAmend.
                _stct.PosX = AldeRen.Res.ScrW / 2 + AldeRen.Cir.c3600.x[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius + _v2.X;
                _stct.PosY = AldeRen.Res.ScrH / 2 + AldeRen.Cir.c3600.y[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius + _v2.Y;
            }
        }
    }
}
