/*
 * Each Draw call both moves and draws: for each index it updates and draws one path from four Init
 * lists, and it stops for good once the last list索伦之眼 path is over.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._06_Eny;
namespace RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.EnyType1
{
    public class Ctrl : CtrlBase
    {
        bool IsOver;
        public Init init = new Init();
        public Ctrl() { }
        public void Init(float _hp, EBrkType _brk, Vector2 _spd)
        {
            BaseInit();
            IsOver = false;
            init.InitPrm(_hp, _brk, _spd); 
        }

        public void Draw(SpriteBatch _sb)
        {
            if (IsOver) return;

            // This is read before the loop, so the call that first sees the last path finish still
            // draws once, and every later call returns at the top.
            IsOver = init.list索伦之眼[init.list索伦之眼.Count - 1].IsOver;
            for (int i = 0; i < init.list索伦之眼.Count; i++)
            {
                init.list索伦之眼[i].Update();
                init.list索伦之眼[i].Draw_HPCheck(_sb, EBrkType.s1, init.c);

                init.list青蛙[i].Update();
                init.list青蛙[i].Draw_HPCheck(_sb, EBrkType.s1, init.c);

                init.list眼球怪[i].Update();
                init.list眼球怪[i].Draw_HPCheck(_sb, EBrkType.s1, init.c);

                init.list螃蟹精[i].Update();
                init.list螃蟹精[i].Draw_HPCheck(_sb, EBrkType.s1, init.c);

                // A false OTT Update ends the loop, so indices after i are skipped this call while
                // entry i has already been drawn.
                if (init.listOtt[i].Update(Cfg.ItvPlus) == false) return;
            }
        }
    }
}
