/*
 * Moves one enemy from a start point toward an end point, waits, then carries on until the
 * point-to-point mover finishes. While neither axis has reached its end, each Update raises
 * MovSpdPrm by MovTimeHlp.TElps up to its limit, takes RealPos from ptpOut and checks both axes.
 * Once either axis is reached, the path waits until fStopTime reaches fStopTimeLmt, then keeps
 * stepping ptpOut and sets IsOver when ptpOut is over. Update must run before Draw_HPCheck each
 * frame, and both do nothing once IsOver is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._06_Eny._2Path;
using RalriNix._043_FA._1_Inv;
using RalriNix._043_FA._2_Inv;

namespace RalriNix._06_Eny._6BGEny.BG01_3V2._01
{
    public class Path : RalriNix._06_Eny._2Path.PathBase
    {
        const int square = 16;

        public bool IsReachPosX;
        public bool IsReachPosY;

        AldeRen.EPosRelation posRelX;
        AldeRen.EPosRelation posRelY;
        Ptp.PtpOneTime ptpOut;

        /// <summary>
        /// Wait time accumulated after the first axis is reached; it is compared with fStopTimeLmt,
        /// which Init overwrites with the constructor's value.
        /// </summary>
        float fStopTime = 0;
        float fStopTimeLmt = 2;

        public Path(FA1C _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _fStopTimeLmt)
        {
            eny1Inv = _fa;
            fa2 = null;
            eny2 = null;
            this.Init(_pBg, _pEd, _spd, _fStopTimeLmt);
        }
        public Path(FA2 _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _fStopTimeLmt)
        {
            // The FA2 form wraps the given FA2 in an FA2C built with _hp; eny1Inv is not set here.
            fa2Inv = _fa;
            eny2Inv = new FA2C(_hp,fa2Inv);
            this.Init(_pBg, _pEd, _spd, _fStopTimeLmt);
        }
        void Init(Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _fStopTimeLmt)
        {
            BaseInit(_pBg, _pEd, _spd);
            fStopTimeLmt = _fStopTimeLmt;
            IsReachPosX = false;
            IsReachPosY = false;
            // The mover is built from BgPos and EdPos, while the direction test below uses the raw
            // arguments.
            ptpOut = new Ptp.PtpOneTime(BgPos, EdPos);
            CheckPosRelation(_pBg, _pEd);
        }

        /// <summary>
        /// Example: start (100, 500) and end (300, -20) give posRelX BgPos_To_EdPos and posRelY
        /// EdPos_To_BgPos; equal coordinates give Equal.
        /// </summary>
        void CheckPosRelation(Vector2 _bg, Vector2 _ed)
        {
            if (_ed.X > _bg.X) posRelX = EPosRelation.BgPos_To_EdPos;
            else if (_bg.X > _ed.X) posRelX = EPosRelation.EdPos_To_BgPos;
            else posRelX = EPosRelation.Equal;

            if (_ed.Y > _bg.Y) posRelY = EPosRelation.BgPos_To_EdPos;
            else if (_bg.Y > _ed.Y) posRelY = EPosRelation.EdPos_To_BgPos;
            else posRelY = EPosRelation.Equal;
        }
        public void Update()
        {
            if (IsOver) return;
            // While the bomb is active with the BulletTime type, the path neither moves nor counts
            // its wait.
            if (Game1.Braver.Bomb.IsBegin && Cfg.eBombType == EBombType.BulletTime) return;
            // Reaching either axis ends this phase, even if the other axis is still short of its
            // end.
            if (!IsReachPosX && !IsReachPosY)
            {
                if (MovSpdPrm < MovSpdPrmLmt) MovSpdPrm += MovTimeHlp.TElps;
                RealPos = ptpOut.Update_Q(Spd);
                Update_CheckX();
                Update_CheckY(); 
            }
            else if (IsReachPosX || IsReachPosY)
            {
                // With a limit of 0 this branch is skipped at once, so there is no pause.
                if (fStopTime < fStopTimeLmt)
                {
                    fStopTime += MovTimeHlp.TElps;
                }
                else
                {
                    // Both branches advance ptpOut; the speed parameter keeps growing only until
                    // it reaches its limit.
                    if (MovSpdPrm < MovSpdPrmLmt)
                    {
                        MovSpdPrm += MovTimeHlp.TElps;
                        RealPos = ptpOut.Update_Q(Spd);
                    }
                    else
                    {
                        RealPos = ptpOut.Update_Q(Spd);
                    }
                    if (ptpOut.IsOver) IsOver = true;
                }
            }
        }
        void Update_CheckX()
        {
            switch (posRelX)
            {
                case EPosRelation.BgPos_To_EdPos:
                    // Example: start x 100, end x 300; RealPos.X 305 gives 5 >= 0, so x snaps to
                    // 300. The snap holds through the wait, and the next Update_Q reassigns
                    // RealPos.
                    if (RealPos.X - EdPos.X >= 0)
                    {
                        RealPosX(EdPos.X);
                        IsReachPosX = true;
                    }
                    break;
                case EPosRelation.EdPos_To_BgPos:
                    if (EdPos.X - RealPos.X >= 0)
                    {
                        RealPosX(EdPos.X);
                        IsReachPosX = true;
                    }
                    break;
                // Equal axes count as reached on the first check.
                default :
                    RealPosX(EdPos.X);
                    IsReachPosX = true;
                    break;
            }
        }
        void Update_CheckY()
        {
            switch (posRelY)
            {
                case EPosRelation.BgPos_To_EdPos:
                    if (RealPos.Y - EdPos.Y >= 0)
                    {
                        RealPosY(EdPos.Y);
                        IsReachPosY = true;
                    }
                    break;
                case EPosRelation.EdPos_To_BgPos:
                    if (EdPos.Y - RealPos.Y >= 0)
                    {
                        RealPosY(EdPos.Y);
                        IsReachPosY = true;
                    }
                    break;
                default:
                    RealPosY(EdPos.Y);
                    IsReachPosY = true;
                    break;
            }
        }
        /// <summary>
        /// Draws with the default colour c, a grey with alpha 80.
        /// </summary>
        public void Draw_HPCheck(SpriteBatch _sb,EBrkType _type)
        {
            if (IsOver) return;
            BaseDraw();
            Draw_HPCheck_Sub(_sb, _type, c);
        }

        Color c = new Color(80, 80, 80, 80);
        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _brk, int _BaseScore, Color _c)
        {
            if (IsOver) return;
            BaseDraw();
            Draw_HPCheck_Sub(_sb, _brk, _c);
        }
        /// <summary>
        /// 描画の前に Update を実行した場合のみ使用可能
        /// </summary>
        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _brk, int _BaseScore, Color _c, Vector2 _scale)
        {
            if (IsOver) return;
            BaseDraw();
            Draw_HPCheck_Sub(_sb, _brk, _c, _scale);
        }
    }
}
