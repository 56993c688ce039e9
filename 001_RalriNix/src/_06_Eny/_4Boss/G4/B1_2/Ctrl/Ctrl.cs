/*
 * Runs a two-path boss stage. The constructor gives one shared Init to both path controllers. Init
 * resets the base, rebuilds that shared data, and then resets each controller. Draw is called
 * every frame: it stores eight edge positions, advances the shared elapsed time and draws path one
 * before path two.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_2.Ctrl
{
    /* 1-2 | Ctrl */

    public class Ctrl : CtrlBase
    {
        Microsoft.Xna.Framework.Vector2 L1, L2, L3, L4, R1, R2, R3, R4;
        /* 控制器  */
        public Ctrl_Path1 ctrlP1;
        public Ctrl_Path2 ctrlP2;

        /* 全部实体数据  */
        public Init init = new Init();

        /* 初始化  */
        public Ctrl()
        {
            // Both controllers get the same Init object, so the paths, bullet pool and ElpsTime
            // they read or change are shared between them.
            ctrlP1 = new Ctrl_Path1(init);
            ctrlP2 = new Ctrl_Path2(init);
        }

        public void Init(
            float _hp,
            AldeRen.EBrkType _brk,
            Microsoft.Xna.Framework.Vector2 _spd)
        {
            BaseInit();

            // The shared data is rebuilt before either controller resets, so the controllers' Init
            // calls see the new paths and the cleared bullet pool.
            init.InitPrm(_hp, _brk, _spd);
            ctrlP1.Init();
            ctrlP2.Init();
        }

        public void Draw(
            Microsoft.Xna.Framework.Vector2 _l1,
            Microsoft.Xna.Framework.Vector2 _r1,

            Microsoft.Xna.Framework.Vector2 _l2,
            Microsoft.Xna.Framework.Vector2 _r2,

            Microsoft.Xna.Framework.Vector2 _l3,
            Microsoft.Xna.Framework.Vector2 _r3,

            Microsoft.Xna.Framework.Vector2 _l4,
            Microsoft.Xna.Framework.Vector2 _r4)
        {
            // The eight positions are kept in fields between frames. Only L4 and R4 are passed on,
            // to the second path controller below.
            L1 = _l1;
            R1 = _r1;

            L2 = _l2;
            R2 = _r2;

            L3 = _l3;
            R3 = _r3;

            L4 = _l4;
            R4 = _r4;

            if (init.enyP1.IsHp0 == false) init.enyP1.IsHp0 = true;
            if (init.enyP1.IsHp0 == false && init.enyP1.IsOver == false)
            {
                init.ElpsTime += AldeRen.MovTimeHlp.TElps;
            }
            else if (init.enyP2.IsHp0 == false && init.enyP2.IsOver == false)
            {
                init.ElpsTime += AldeRen.MovTimeHlp.TElps;
            }

            ctrlP1.Draw();
            ctrlP2.Draw(L4, R4);
        }

    }
}
