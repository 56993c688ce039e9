/*
 * Wraps a PathSys.PathBase held in up, exposing its motion and state fields as properties, and
 * pairs it with an enemy sprite object held in one of the type-1, type-2 or type-3 fields or their
 * Inv variants. A derived path class calls a BaseCreateFA overload first, which replaces up and
 * sets the sprite fields, then BaseInit and its own segment setup. Each frame, BaseUpdate advances
 * movement. Draw does nothing once IsOver is set; otherwise it draws through up, runs the HP check
 * on the first non-null sprite field and copies the checker's results back into up, where Combo
 * and ChkIsMiss read them.
 */
using AldeRen;
using ContentSys;
using PathSys;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._043_FA;
using _1 = RalriNix._043_FA._1;
using _2 = RalriNix._043_FA._2;
using _1_Inv = RalriNix._043_FA._1_Inv;
using _2_Inv = RalriNix._043_FA._2_Inv;
using _3 = RalriNix._043_FA._3;
using _3_Inv = RalriNix._043_FA._3_Inv;


namespace RalriNix._06_Eny._2Path
{
    /// <summary>
    /// Every dispatch here tests the sprite fields in a fixed order and acts on the first non-null
    /// one. The BaseCreateFA overloads keep only one type-1 or type-2 field set by nulling the
    /// others they cover.
    /// </summary>
    public class PathBase
    {
        /// <summary>
        /// Backing object for every forwarding property below. Each BaseCreateFA call replaces it,
        /// so a reference to the old object taken before that call no longer sees this enemy's
        /// changes.
        /// </summary>
        public PathSys.PathBase up;

        /// <summary>
        /// Set by BaseCreateFA1; the Inv field plays the same role for the _1_Inv sprite type.
        /// </summary>
        public _1.FA1C eny1;
        public _1_Inv.FA1C eny1Inv;

        /// <summary>
        /// fa2 is the source object passed to BaseCreateFA2, and eny2 is built from it with the
        /// given HP; the Inv pair is filled the same way by the _2_Inv overload.
        /// </summary>
        public _2.FA2 fa2;
        public _2_Inv.FA2 fa2Inv;
        public _2.FA2C eny2;
        public _2_Inv.FA2C eny2Inv;

        /// <summary>
        /// No method in this class assigns the type-3 fields; here they are only read, by Combo and
        /// by the score-setting BaseInit overloads.
        /// </summary>
        public _3.FA3C eny3;
        public _3.FA3 fa3;
        public _3_Inv.FA3C eny3Inv;
        public _3_Inv.FA3 fa3Inv;


        #region up
        public bool IsMiss
        {
            get { return up.IsMiss; }
            set { up.IsMiss = value; }
        }
        public void SetNoAddBlts()
        {
            EnyHPChk.IsAddBlts = false;
        }
        public bool isFirstRun
        {
            get { return up.isFirstRun; }
            set { up.isFirstRun = value; }
        }
        public float delay999999
        {
            get { return up.delay999999; }
            set { up.delay999999 = value; }
        }
        public float Decrease
        {
            get { return up.Decrease; }
            set { up.Decrease = value; }
        }
        public bool IsHp0
        {
            get { return up.IsHp0; }
            set { up.IsHp0 = value; }
        }
        public Vector2 EdPos
        {
            get { return up.PEd; }
            set { up.PEd = value; }
        }
        public Vector2 EndPosPrm
        {
            get { return up.EndPosPrm; }
            set { up.EndPosPrm = value; }
        }
        public Rectangle enyRec
        {
            get { return up.enyRec; }
            set { up.enyRec = value; }
        }
        public bool IsOverFA
        {
            get { return up.IsOverFA; }
            set { up.IsOverFA = value; }
        }
        public bool IsOver
        {
            get { return up.IsOver; }
            set { up.IsOver = value; }
        }
        public Vector2 Spd
        {
            get { return up.Spd; }
            set { up.Spd = value; }
        }
        public Vector2 RealPos
        {
            get { return up.RealPos; }
            set { up.RealPos = value; }
        }
        /// <summary>
        /// Writes the field up.RealPos directly. Changing Y on the value returned by the RealPos
        /// property getter would only change a copy of the struct.
        /// </summary>
        public void UpRealPosY(float _val)
        {
            up.RealPos.Y += _val;
        }
        public void RealPosX(float _x)
        {
            up.RealPos.X = _x;
        }
        public void RealPosY(float _y)
        {
            up.RealPos.Y = _y;
        }
        public Vector2 BgPos
        {
            get { return up.PBg; }
            set { up.PBg = value; }
        }
        public float MovSpdPrm
        {
            get { return up.MovSpdPrm; }
            set { up.MovSpdPrm = value; }
        }
        public float MovSpdPrmLmt
        {
            get { return up.MovSpdPrmLmt; }
            set { up.MovSpdPrmLmt = value; }
        }
        public float movSpdPrmLv1
        {
            get { return up.movSpdPrmLv1; }
            set { up.movSpdPrmLv1 = value; }
        }
        public float movSpdPrmLv2
        {
            get { return up.movSpdPrmLv2; }
            set { up.movSpdPrmLv2 = value; }
        }
        public Path_Type1 Path1
        {
            get { return up.Path1; }
            set { up.Path1 = value; }
        }
        public Path_Type2 Path2
        {
            get { return up.Path2; }
            set { up.Path2 = value; }
        }
        public Path_Type3 Path3
        {
            get { return up.Path3; }
            set { up.Path3 = value; }
        }
        public Path_Type4 Path4
        {
            get { return up.Path4; }
            set { up.Path4 = value; }
        }
        public Path_Type4_2 Path4_2
        {
            get { return up.Path4_2; }
            set { up.Path4_2 = value; }
        }
        #endregion


        /// <summary>
        /// Scratch value for Combo. It is set to 0 at the start of every call, and that value is
        /// what reaches SetCombo.
        /// </summary>
        int tmp1;
        /// <summary>
        /// Scores one break per combo slot. When this enemy's HP has reached zero and slot _i of
        /// the wave tracker is not yet marked broken, it records the break at the current RealPos
        /// and adds 1 to the global combo count. The GetIsBrk test is what stops a later call from
        /// scoring again once the slot reads as broken.
        /// </summary>
        public void Combo(ref Combo_In_Wave _c, int _i)
        {
            tmp1 = 0;

            if (IsHp0) if (!_c.GetIsBrk(_i))
                {
                    _c.SetBrkCalScore(_i, RealPos);
                    Game1.score.AddCombo(1);
                }

            // Passes 0 to the first non-null of eny1, eny2 and eny3; the Inv fields are not
            // consulted here.
            if (eny1 != null)
                eny1.SetCombo(tmp1);
            else if (eny2 != null)
                eny2.SetCombo(tmp1);
            else if (eny3 != null)
                eny3.SetCombo(tmp1);
        }



        /// <summary>
        /// Per-instance checker. Draw_HPCheck_Sub feeds it, and Draw copies its Decrease, IsHp0 and
        /// IsOver_EnyBreakFlame results into up.
        /// </summary>
        public EnyHPChk EnyHPChk = new EnyHPChk();

        /// <summary>
        /// Gives up an object so the forwarding properties work before any BaseCreateFA call; the
        /// derived classes in these files replace it at once.
        /// </summary>
        public PathBase()
        {
            up = new PathSys.PathBase();
        }
        /// <summary>
        /// Overloads without a score leave the sprite's BaseScore unchanged.
        /// </summary>
        public void BaseInit(Vector2 _pBg, Vector2 _p, Vector2 _spd)
        {
            up.BaseInit(_pBg, _p, _spd);
        }
        /// <summary>
        /// Writes the score to the first non-null of eny1, eny2 and eny3. An enemy built only on an
        /// Inv sprite gets no score from this overload.
        /// </summary>
        public void BaseInit(Vector2 _pBg, Vector2 _p, Vector2 _spd, int _score)
        {
            up.BaseInit(_pBg, _p, _spd);
            if (eny1 != null)
                eny1.faCtrl.BaseScore = _score;
            else if (eny2 != null)
                eny2.faCtrl.BaseScore = _score;
            else if (eny3 != null)
                eny3.faCtrl.BaseScore = _score;
        }
        public void BaseInit(Vector2 _pBg, Vector2 _p, Vector2 _spd, float _overDelay)
        {
            up.BaseInit(_pBg, _p, _spd, _overDelay);
        }
        /// <summary>
        /// Same score rule as the overload above, with the over-delay passed on to up.
        /// </summary>
        public void BaseInit(Vector2 _pBg, Vector2 _p, Vector2 _spd, float _overDelay, int _score)
        {
            up.BaseInit(_pBg, _p, _spd, _overDelay);
            if (eny1 != null)
                eny1.faCtrl.BaseScore = _score;
            else if (eny2 != null)
                eny2.faCtrl.BaseScore = _score;
            else if (eny3 != null)
                eny3.faCtrl.BaseScore = _score;
        }
        /// <summary>
        /// Takes no start positions. The derived classes call this form and its scored variant, and
        /// supply their positions as path segments instead.
        /// </summary>
        public void BaseInit(Vector2 _spd, float _overDelay)
        {
            up.BaseInit(_spd, _overDelay);
        }
        /// <summary>
        /// Scored form used by _10L and _10R; BaseScore goes to eny1 or eny2, whichever
        /// BaseCreateFA set.
        /// </summary>
        public void BaseInit(Vector2 _spd, float _overDelay, int _score)
        {
            up.BaseInit(_spd, _overDelay);
            if (eny1 != null)
                eny1.faCtrl.BaseScore = _score;
            else if (eny2 != null)
                eny2.faCtrl.BaseScore = _score;
            else if (eny3 != null)
                eny3.faCtrl.BaseScore = _score;
        }

        /// <summary>
        /// Creates a fresh PathSys.PathBase, dropping any earlier path state, and makes eny1 the
        /// only set type-1 or type-2 field.
        /// </summary>
        public void BaseCreateFA1(_1.FA1C _fa, Vector2 _amend)
        {
            up = new PathSys.PathBase();
            eny1 = _fa;
            eny1Inv = null;
            fa2 = null;
            eny2 = null;
            fa2Inv = null;
            eny2Inv = null;
        }

        public void BaseCreateFA1(_1_Inv.FA1C _fa, Vector2 _amend)
        {
            up = new PathSys.PathBase();
            eny1 = null;
            eny1Inv = _fa;
            fa2 = null;
            eny2 = null;
            fa2Inv = null;
            eny2Inv = null;
        }

        /// <summary>
        /// Builds eny2 from the passed FA2 and _hp and keeps fa2 as its source. eny1 and eny1Inv
        /// are nulled, so the checks in Draw_HPCheck_Sub reach the eny2 branch.
        /// </summary>
        public void BaseCreateFA2(_2.FA2 _fa, float _hp, Vector2 _amend)
        {
            up = new PathSys.PathBase();
            eny1 = null;
            eny1Inv = null;
            fa2 = _fa;
            eny2 = new _2.FA2C(_hp, fa2);
            fa2Inv = null;
            eny2Inv = null;
        }
        public void BaseCreateFA2(_2_Inv.FA2 _fa, float _hp, Vector2 _amend)
        {
            up = new PathSys.PathBase();
            eny1 = null;
            eny1Inv = null;
            fa2 = null;
            eny2 = null;
            fa2Inv = _fa;
            eny2Inv = new _2_Inv.FA2C(_hp, fa2Inv);
        }


        #region あたり判定

        /// <summary>
        /// Runs the HP check for the first set sprite, in the order eny1, eny1Inv, eny2, eny2Inv.
        /// Type-1 sprites pass only the position. Type-2 sprites also pass the enemy rectangle, the
        /// Eny02 scale multiplied by Res.V2, and the Eny02 center.
        /// </summary>
        public void Draw_HPCheck_Sub(EBrkType _brk)
        {
            if (eny1 != null)
                EnyHPChk.HPCheck(eny1, up.RealPos, _brk, 1, IsOverFA);
            else if (eny1Inv != null)
                EnyHPChk.HPCheck(eny1Inv, up.RealPos, _brk, 1, IsOverFA);
            else if (eny2 != null)
                EnyHPChk.HPCheck(eny2,
                    up.RealPos,
                    up.enyRec,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_Eny02 * Res.V2,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_Eny02,
                    _brk, 1, IsOverFA);
            else if (eny2Inv != null)
                EnyHPChk.HPCheck(eny2Inv,
                    up.RealPos,
                    up.enyRec,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_Eny02 * Res.V2,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_Eny02,
                    _brk, 1, IsOverFA);
        }
        /// <summary>
        /// The overloads that take a color handle only the Inv sprites; for an enemy built on eny1
        /// or eny2 they do nothing.
        /// </summary>
        public void Draw_HPCheck_Sub(EBrkType _brk, Color _c)
        {
            if (eny1Inv != null)
                EnyHPChk.HPCheck(eny1Inv, up.RealPos, _brk, 1, IsOverFA, _c);
            else if (eny2Inv != null)
                EnyHPChk.HPCheck(eny2Inv,
                    up.RealPos,
                    up.enyRec,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_Eny02 * Res.V2,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_Eny02,
                    _brk, 1, IsOverFA, _c);
        }
        public void Draw_HPCheck_Sub(SpriteBatch _sb, EBrkType _brk, Color _c)
        {
            if (eny1Inv != null)
                EnyHPChk.HPCheck(_sb, eny1Inv, up.RealPos, _brk, 1, IsOverFA, _c);
            else if (eny2Inv != null)
                EnyHPChk.HPCheck(_sb, eny2Inv,
                    up.RealPos,
                    up.enyRec,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_Eny02 * Res.V2,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_Eny02,
                    _brk, 1, IsOverFA, _c);
        }
        /// <summary>
        /// Here _scale replaces Res.V2 as the multiplier of the type-2 scale. For a type-1 sprite,
        /// _scale is passed to the check unchanged.
        /// </summary>
        public void Draw_HPCheck_Sub(SpriteBatch _sb, EBrkType _brk, Color _c, Vector2 _scale)
        {
            if (eny1Inv != null)
                EnyHPChk.HPCheck(_sb, eny1Inv, up.RealPos, _brk, 1, IsOverFA, _c, _scale);
            else if (eny2Inv != null)
                EnyHPChk.HPCheck(_sb, eny2Inv,
                    up.RealPos,
                    up.enyRec,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_Eny02 * _scale,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_Eny02,
                    _brk, 1, IsOverFA, _c);
        }




        /// <summary>
        /// Tests the eny1 and eny2 parameters, not the fields of the same names, so the caller
        /// chooses which Inv sprites are checked.
        /// </summary>
        public void Draw_HPCheck_Sub(_1_Inv.FA1C eny1,
            _2_Inv.FA2C eny2,
            EBrkType _type
            )
        {
            if (eny1 != null)
                EnyHPChk.HPCheck(eny1, up.RealPos, _type, 1, IsOverFA);
            else if (eny2 != null)
                EnyHPChk.HPCheck(eny2,
                    up.RealPos,
                    up.enyRec,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_Eny02 * Res.V2,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_Eny02,
                    _type, 1, IsOverFA);
        }

        /// <summary>
        /// The parameters eny1 and eny2 hide the fields, while eny1Inv and eny2Inv still read the
        /// fields. Both type-2 branches pass Scale_Eny02 without the Res.V2 factor used above.
        /// </summary>
        public void Draw_HPCheck_Sub(SpriteBatch _sb, _1.FA1C eny1,
            _2.FA2C eny2,
            EBrkType _type
            )
        {
            if (eny1 != null)
                EnyHPChk.HPCheck(_sb, eny1, up.RealPos, _type, 1, IsOverFA);
            else if (eny1Inv != null)
                EnyHPChk.HPCheck(_sb, eny1Inv, up.RealPos, _type, 1, IsOverFA);
            else if (eny2 != null)
                EnyHPChk.HPCheck(_sb, eny2,
                    up.RealPos,
                    up.enyRec,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_Eny02,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_Eny02,
                    _type, 1, IsOverFA);
            else if (eny2Inv != null)
                EnyHPChk.HPCheck(_sb, eny2Inv,
                    up.RealPos,
                    up.enyRec,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_Eny02,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_Eny02,
                    _type, 1, IsOverFA);
        }
        /// <summary>
        /// Inv-only SpriteBatch form. Unlike the overload above, its type-2 branch multiplies the
        /// scale by Res.V2.
        /// </summary>
        public void Draw_HPCheck_Sub(SpriteBatch _sb, _1_Inv.FA1C eny1,
            _2_Inv.FA2C eny2,
            EBrkType _type
            )
        {
            if (eny1 != null)
                EnyHPChk.HPCheck(_sb, eny1, up.RealPos, _type, 1, IsOverFA);
            else if (eny2 != null)
                EnyHPChk.HPCheck(_sb, eny2,
                    up.RealPos,
                    up.enyRec,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_Eny02 * Res.V2,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_Eny02,
                    _type, 1, IsOverFA);
        }




        /// <summary>
        /// Only the Inv branches receive _c; the eny1 and eny2 branches run the check without a
        /// color. Only the eny2Inv branch applies Res.V2 to the scale.
        /// </summary>
        public void Draw_HPCheck_Sub(SpriteBatch _sb, _1.FA1C eny1,
            _2.FA2C eny2,
            EBrkType _brk,
            Color _c
            )
        {
            if (eny1 != null)
                EnyHPChk.HPCheck(_sb, eny1, up.RealPos, _brk, 1, IsOverFA);
            else if (eny1Inv != null)
                EnyHPChk.HPCheck(_sb, eny1Inv, up.RealPos, _brk, 1, IsOverFA, _c);
            else if (eny2 != null)
                EnyHPChk.HPCheck(_sb, eny2,
                    up.RealPos,
                    up.enyRec,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_Eny02,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_Eny02,
                    _brk, 1, IsOverFA);
            else if (eny2Inv != null)
                EnyHPChk.HPCheck(_sb, eny2Inv,
                    up.RealPos,
                    up.enyRec,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Scale_Eny02 * Res.V2,
                    ContentSys.ContentCtrl.Ctt2DPrmDefine.Center_Eny02,
                    _brk, 1, IsOverFA, _c);
        }
        #endregion


        /// <summary>
        /// Does nothing once the enemy is over. After the check it copies the checker's results
        /// into up, so IsHp0, Decrease and IsOver hold this frame's values when Combo and ChkIsMiss
        /// read IsHp0.
        /// </summary>
        public void Draw(EBrkType _type)
        {
            if (IsOver) return;

            BaseDraw();

            Draw_HPCheck_Sub(_type);

            up.Decrease = EnyHPChk.Decrease;
            up.IsHp0 = EnyHPChk.IsHp0;
            // The guard keeps a true IsOver, set earlier in this call, from being cleared when the
            // checker's flag is false.
            if (!IsOver) IsOver = EnyHPChk.IsOver_EnyBreakFlame;
        }
        /// <summary>
        /// Passing the eny1 and eny2 fields selects the SpriteBatch overload that also falls back
        /// to the Inv fields.
        /// </summary>
        public void Draw(SpriteBatch _sb, EBrkType _type)
        {
            if (IsOver) return;

            BaseDraw();

            Draw_HPCheck_Sub(_sb, eny1,
                eny2,
                _type);

            up.Decrease = EnyHPChk.Decrease;
            up.IsHp0 = EnyHPChk.IsHp0;
            if (!IsOver) IsOver = EnyHPChk.IsOver_EnyBreakFlame;
        }
        /// <summary>
        /// Unlike the other two Draw overloads, this one does not copy Decrease, IsHp0 or the break
        /// flag back into up, so those keep their earlier values.
        /// </summary>
        public void Draw(SpriteBatch _sb, EBrkType _brk, Color _c)
        {
            if (IsOver) return;

            BaseDraw();

            Draw_HPCheck_Sub(_sb, eny1,
                eny2,
                _brk, _c);
        }

        /// <summary>
        /// The Draw overloads call this for its side effects and ignore the returned flag.
        /// </summary>
        public bool BaseDraw()
        {
            return up.BaseDraw();
        }

        /// <summary>
        /// Passes the global bomb-start flag and the configured bomb type to the path update.
        /// </summary>
        public void BaseUpdate()
        {
            up.BaseUpdate(Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
        }

        /// <summary>
        /// Checks only the first non-null of Path1 to Path4, and only while IsHp0 is false; Path4_2
        /// is not checked. When the path reports a miss that is still open, it is closed at once.
        /// </summary>
        public void ChkIsMiss()
        {

            if (Path1 != null)
            {
                if (!IsHp0)
                {
                    // Only Path1 also receives the HP flag and the current position.
                    Path1.ChkIsMiss(Cfg.ItvPlus, up.IsHp0, up.RealPos);
                    if (Path1.GetIsMiss && Path1.GetIsMissNoClose)
                    {
                        Path1.CloseIsMiss();
                    }
                }
            }
            else if (Path2 != null)
            {
                if (!IsHp0)
                {
                    Path2.ChkIsMiss(Cfg.ItvPlus);
                    if (Path2.GetIsMiss && Path2.GetIsMissNoClose)
                    {
                        Path2.CloseIsMiss();
                    }
                }
            }
            else if (Path3 != null)
            {
                if (!IsHp0)
                {
                    Path3.ChkIsMiss(Cfg.ItvPlus);
                    if (Path3.GetIsMiss && Path3.GetIsMissNoClose)
                    {
                        Path3.CloseIsMiss();
                    }
                }
            }
            else if (Path4 != null)
            {
                if (!IsHp0)
                {
                    Path4.ChkIsMiss(Cfg.ItvPlus);
                    if (Path4.GetIsMiss && Path4.GetIsMissNoClose)
                    {
                        Path4.CloseIsMiss();
                    }
                }
            }
        }
    }
}
