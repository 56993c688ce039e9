/*
 * Moves one enemy from a start point toward a target given on each update, at two speed levels.
 * MovSpdPrm adds up elapsed time, and while it stays below MovSpdPrmLmt the step uses Spd *
 * movSpdPrmLv1; after that it uses Spd * movSpdPrmLv2. Each constructor binds one enemy kind and
 * then goes through Init. Draw_HPCheck draws and then copies the HP-check results; once IsOver is
 * set, Update stops moving the enemy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using AldeRen.Ptp;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;

namespace RalriNix._06_Eny._2Path {
    /// <summary>
    /// 1个两方块PTP
    /// </summary>
    public class _01PTP两段速度 : PathBase {
        #region コンストラクタ

        #region FA1
        //F1
        public _01PTP两段速度( FA1C _fa, Vector2 _bg, Vector2 _ed, Vector2 _spd, float _overDelay, int _score ) {
            eny1 = _fa;
            // Only the two non-inverted constructors pass a score. The inverted variants set none
            // here.
            eny1.faCtrl.BaseScore = _score;
            fa2 = null;
            eny2 = null;
            Init( _bg, _ed, _spd, _overDelay );
        }
        //Inv F1
        public _01PTP两段速度( RalriNix._043_FA._1_Inv.FA1C _fa, Vector2 _bg, Vector2 _ed, Vector2 _spd, float _overDelay ) {
            eny1Inv = _fa;
            fa2 = null;
            eny2 = null;
            Init( _bg, _ed, _spd, _overDelay );
        }
        #endregion
        #region FA2
        //F2
        public _01PTP两段速度( FA2 _fa, Vector2 _bg, Vector2 _ed, Vector2 _spd, float _hp, float _overDelay, int _score ) {
            eny1 = null;
            fa2 = _fa;
            // The FA2 variants wrap the raw FA2 and _hp into an FA2C controller.
            eny2 = new FA2C( _hp, fa2 );
            eny2.faCtrl.BaseScore = _score;
            Init( _bg, _ed, _spd, _overDelay );
        }
        //Inv F2
        public _01PTP两段速度( RalriNix._043_FA._2_Inv.FA2 _fa, Vector2 _bg, Vector2 _ed, Vector2 _spd, float _hp, float _overDelay ) {
            eny1 = null;
            fa2Inv = _fa;
            eny2Inv = new RalriNix._043_FA._2_Inv.FA2C( _hp, _fa );
            Init( _bg, _ed, _spd, _overDelay );
        }
        #endregion
        #region private Init
        private void Init( Vector2 _bg, Vector2 _ed, Vector2 _spd, float _overDelay ) {
            BaseInit( _bg, _ed, _spd, _overDelay );
        }
        #endregion

        #endregion
        public void Update( Vector2 _pReal ) {
            if ( IsOver ) return;
            // While a bomb of the BulletTime type is active, the enemy freezes and MovSpdPrm does
            // not grow.
            if ( Game1.Braver.Bomb.IsBegin && Cfg.eBombType == EBombType.BulletTime ) return;
            // The check runs before the time is added. With TElps 0.016 and a limit of 1, frames 1
            // to 63 start below the limit and use Lv1, and frame 64 on uses Lv2.
            if ( MovSpdPrm < MovSpdPrmLmt ) {
                MovSpdPrm += AldeRen.MovTimeHlp.TElps;
                RealPos = PtpEachTime.Update( BgPos, _pReal, Spd * movSpdPrmLv1, AldeRen.MovTimeHlp.TElps );
            } else {
                RealPos = PtpEachTime.Update( BgPos, _pReal, Spd * movSpdPrmLv2, AldeRen.MovTimeHlp.TElps );
            }
            // Writing the result back into BgPos makes the next frame step from where this one
            // ended.
            BgPos = RealPos;
        }

        public void Draw_HPCheck( EBrkType _type ) {
            BaseDraw();
            Draw_HPCheck_Sub( _type );
            // Decrease, IsHp0 and IsOver are copied from EnyHPChk after the sub-check has run.
            Decrease = EnyHPChk.Decrease;
            IsHp0 = EnyHPChk.IsHp0;
            IsOver = EnyHPChk.IsOver_EnyBreakFlame;
        }
    }
}
