/*
 * After a talk, moves the player to a destination and then plays a short eye animation. Draw waits
 * until SetDestPos replaces the 9999 sentinel. Once talk 6 is over and ott1 has elapsed, a
 * one-time path carries Braver's PReal to DestPos. On arrival the flower and particle effects are
 * set to stop. The open-eye sprite is drawn until ott2 elapses, then the closed-eye sprite until
 * ott3 elapses, which sets IsDrawOver.
 */
using Microsoft.Xna.Framework;
namespace RalriNix._10_Play.G2.Wave._05_Ending
{
    public class GodsCreation
    {
        private Play ctrl;

        public bool IsFirstRun, IsDrawOver;

        private Vector2 DestPos;//用于动态传送

        private AldeRen.OTT ott1 = new AldeRen.OTT(1);//等待n秒再执行
        private AldeRen.OTT ott2 = new AldeRen.OTT(1);
        private AldeRen.OTT ott3 = new AldeRen.OTT(0.3f);//布拉瓦闭眼的时间
        public bool IsFlowerStop { get { return flower.IsStop; } }
        public void SetDestPos(Vector2 _p) { DestPos = _p; }
        private AldeRen.Ptp.PtpOneTime ptpBraverTo引导水晶 = null;

        private _043_FA.Ptc._5.FACtrl5 flower = new _043_FA.Ptc._5.FACtrl5();
        private _043_FA.Ptc._6.FACtrl6 引导水晶ToBraverPtc = new _043_FA.Ptc._6.FACtrl6();
        private Color cBraver = new Color(100, 100, 100, 100);

        public GodsCreation(Play _ctrl)
        {
            ctrl = _ctrl;
        }
        public void Init()
        {
            // An X of 9999 means no destination has been set. Draw does nothing until SetDestPos
            // supplies another X.
            DestPos = new Vector2(9999, 9999);
            IsFirstRun = true;
            IsDrawOver = false;
            ott1.Init(); ott2.Init(); ott3.Init();
            // Cleared so the next run builds a new path from wherever Braver is at that time.
            ptpBraverTo引导水晶 = null;
            flower.Init();
            引导水晶ToBraverPtc.Init();
        }

        public void Draw()
        {
            if (DestPos.X == 9999) return;
            ctrl.talk.SetBegin6();
            if (ctrl.talk.IsOver_Talk6)
            {
                if (ott1.Update(Cfg.ItvPlus))
                {
                    if (ptpBraverTo引导水晶 == null)
                    {
                        // If Braver already stands at DestPos.X, the start point is shifted by
                        // Cfg.PTxtAdj.
                        if (Game1.Braver.PReal.X == DestPos.X)
                        {
                            ptpBraverTo引导水晶 = new AldeRen.Ptp.PtpOneTime(Game1.Braver.PReal + Cfg.PTxtAdj, DestPos);
                            ptpBraverTo引导水晶.Init();
                        }
                        else
                        {
                            ptpBraverTo引导水晶 = new AldeRen.Ptp.PtpOneTime(Game1.Braver.PReal, DestPos);
                            ptpBraverTo引导水晶.Init();
                        }
                    }
                    ptpBraverTo引导水晶.Update_Q(AldeRen.Spd.E0300);
                    // While the path runs it controls the player's position, overwriting PReal
                    // every frame.
                    Game1.Braver.PReal = ptpBraverTo引导水晶.RealPos;
                    if (ptpBraverTo引导水晶.IsOver)
                    {
                        flower.IsStop = true;
                        引导水晶ToBraverPtc.IsStop = true;
                        if (!ott2.Update(Cfg.ItvPlus))//如果闭眼时间没到
                        {
                            Game1.Ctt.c.DrawBraver正面睁眼(Game1.sbNM, ptpBraverTo引导水晶.RealPos, cBraver);
                        }
                        else//如果闭眼时间到了
                        {
                            Game1.Ctt.c.DrawBraver正面闭眼(Game1.sbNM, ptpBraverTo引导水晶.RealPos, cBraver);
                            if (ott3.Update(Cfg.ItvPlus))
                            {
                                IsDrawOver = true;


                            }//闭眼的时间执行
                        }
                    }
                }
                // Both effects draw every frame once talk 6 is over, including during the ott1
                // wait. The particles run from DestPos to Braver.
                flower.Draw(Game1.Braver.PReal, Game1.sbBltA, true);
                引导水晶ToBraverPtc.Draw(DestPos, Game1.Braver.PReal, Game1.sbBltA, true);
                // When the particles end, the flower is marked over too.
                if (引导水晶ToBraverPtc.IsOver) flower.IsOver = true;
            }
        }
    }
}
