/*
 * Holds particle helpers for the hit gauge and bomb display. 左上Hit槽与Bomb_Ptc wraps two ToL
 * particle controllers, and an X of 9999 marks a position not yet set. 左上Hit槽与Bomb_Ptc2 plays a
 * one-shot round burst. SetBegin closes ott1 to start it, and Draw shows the particles while ott1
 * is closed. Draw also advances a delay timer, and once the timer finishes it reopens ott1 to end
 * the burst.
 */
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
namespace RalriNix._08_UI
{
    public class 左上Hit槽与Bomb_Ptc
    {
        _043_FA.Ptc._2.FACtrlPtcType2_ToL ptc1;
        Vector2 p1;
        _043_FA.Ptc._2.FACtrlPtcType2_ToL ptc2;
        Vector2 p2;
        public 左上Hit槽与Bomb_Ptc()
        {
            ptc1 = new _043_FA.Ptc._2.FACtrlPtcType2_ToL();
            p1 = new Vector2(9999, 9999);
            ptc2 = new _043_FA.Ptc._2.FACtrlPtcType2_ToL();
            p2 = new Vector2(9999, 9999);
        }
        public void Init()
        {
            ptc1.Init();
            p1 = new Vector2(9999, 9999);
            ptc2.Init();
            p2 = new Vector2(9999, 9999);
        }
        public void Draw(float _x1_Down, float _y1_Down, float _x2_Down, float _y2_Down)
        {
            // The positional overloads draw only while the gauge rate equals Hit_IncreaseSpdPrm_1.
            if (!(Cfg.Hit_IncreaseSpdPrm == Cfg.Hit_IncreaseSpdPrm_1)) return;
            // The first call after Init fixes both positions. Later calls reuse them until Init
            // resets them to 9999.
            if (p1.X == 9999)
            {
                p1 = new Vector2(_x1_Down, _y1_Down);
                p2 = new Vector2(_x2_Down, _y2_Down);
            }
            ptc1.Draw(p1);
            ptc2.Draw(p2);
        }
        public void Draw(float _x1_Down, float _y1_Down)
        {
            if (!(Cfg.Hit_IncreaseSpdPrm == Cfg.Hit_IncreaseSpdPrm_1)) return;
            // Unlike the four-argument overload, this one moves p1 to the given point on every
            // call.
            p1.X = _x1_Down;
            p1.Y = _y1_Down;
            ptc1.Draw(p1);
        }
        public void Draw(Vector2 _p)
        {
            ptc1.Draw(_p);
        }
        public void Draw(Vector2 _p,SpriteBatch _sb)
        {
            ptc1.Draw(_p);
        }
    }
    public class 左上Hit槽与Bomb_Ptc2
    {
        _043_FA.Ptc._2.FACtrlPtcType2_Round ptc = new _043_FA.Ptc._2.FACtrlPtcType2_Round(true);
        AldeRen.OTT ott1_delay = new AldeRen.OTT(1f);
        AldeRen.OTT2 ott1 = new OTT2();
        public void Init()
        {
            ptc.Init();
            ott1.Init();
            ott1_delay.Init();
        }
        public void SetBegin()
        {
            // A trigger while the burst is already running is ignored, so repeated bomb gains do
            // not restart it.
            if (!ott1._1_GetIsClose)
            {
                ott1._1_SetClose();
                ott1_delay.Init();
                ptc.Init();
            }
        }
        public void Draw(Vector2 _p)
        {
            if (!ott1._1_GetIsClose) return;
            ptc.Draw(_p);
            // The delay advances by Cfg.ItvPlus each drawn frame. When it reports IsOK, the burst
            // ends and all parts reset so the next SetBegin starts clean.
            ott1_delay.Update(Cfg.ItvPlus);
            if (ott1_delay.IsOK)
            {
                ott1.Init();
                ott1_delay.Init();
                ptc.Init();
            }
        }
    }
}
