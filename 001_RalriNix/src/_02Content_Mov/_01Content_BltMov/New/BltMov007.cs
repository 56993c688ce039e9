/*
 * Fires two volleys of five BltMov002_001Way bullets from the enemy, and the second volley waits
 * until the first volley's fifth bullet exists. Within a volley, bullet i is created once the
 * volley timer passes i * ItvBlt, and every bullet in it flies toward the player position taken at
 * its first bullet. After creation each bullet is drawn on every Draw with Pic_BltSmallRed.
 */
using Microsoft.Xna.Framework;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._02Content_Mov._01Content_BltMov.New
{
    public class BltMov007
    {
        private bool isOver;

        private float spd = 200 * AldeRen.Res.W;

        private float fTimesGrp0;
        private float fTimesGrp1;
        private float ItvBlt = 0.12f;
        private float ItvGrp = 0.3f;

        private BltMov002_001Way[] bltGrp0;
        private BltMov002_001Way[] bltGrp1;
        private Vector2 braverPosGrp0;
        private Vector2 braverPosGrp1;

        /// <summary>
        /// Calls the parameterless Init so the arrays exist before any Draw; Init(float, float) can
        /// then replace the intervals.
        /// </summary>
        public BltMov007()
        {
            Init();
        }

        public void Init()
        {
            isOver = false;
            fTimesGrp0 = 0;
            fTimesGrp1 = 0;

            bltGrp0 = new BltMov002_001Way[5];
            bltGrp1 = new BltMov002_001Way[5];

            braverPosGrp0 = new Vector2(9999,9999);
            braverPosGrp1 = new Vector2(9999,9999);
        }

        public void Init(float _itvBlt, float _itvGrp)
        {
            isOver = false;
            fTimesGrp0 = 0;
            fTimesGrp1 = 0;

            bltGrp0 = new BltMov002_001Way[5];
            bltGrp1 = new BltMov002_001Way[5];

            braverPosGrp0 = new Vector2(9999, 9999);
            braverPosGrp1 = new Vector2(9999, 9999);

            ItvBlt = _itvBlt;
            ItvGrp = _itvGrp;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0, bool _isEnyOutScreen)
        {
            // Zero HP or an off-screen enemy freezes both timers, so no new bullets start;
            // existing ones are still drawn and receive _isHp0.
            if (_isHp0) isOver = true;
            if (_isEnyOutScreen) isOver = true;

            if (!isOver) fTimesGrp0 += AldeRen.MovTimeHlp.TElps;
            for (int i = 0; i < bltGrp0.Length; i++)
                if (fTimesGrp0 > i * ItvBlt)
                    Draw_Grp0(i, _enyPos, _isHp0);
            // Slot i of group 1 needs fTimesGrp1 > i * ItvBlt + ItvGrp, which with the defaults
            // gives 0.3, 0.42, 0.54 and so on.
            if (bltGrp0[bltGrp0.Length - 1] != null)
            {
                if (!isOver) fTimesGrp1 += AldeRen.MovTimeHlp.TElps;
                for (int i = 0; i < bltGrp1.Length; i++)
                    if (fTimesGrp1 > i * ItvBlt + ItvGrp)
                        Draw_Grp1(i, _enyPos, _isHp0);
            }
        }

        private void Draw_Grp0(int _count, Vector2 _enyPos, bool _isHp0)
        {
            if (bltGrp0[_count] == null)
            {
                // The 9999 pair marks an unset target, and only slot 0 fills it, so all five
                // bullets share that aim. Each bullet starts from the enemy position of its own
                // creation frame.
                if (_count == 0 && braverPosGrp0.X == 9999 && braverPosGrp0.Y == 9999)
                    braverPosGrp0 = Game1.Braver.PReal;
                // On its creating frame the bullet is only constructed; drawing begins on the next
                // Draw.
                bltGrp0[_count] = new BltMov002_001Way(_enyPos,braverPosGrp0,spd);

            }

            else
            {
                bltGrp0[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
            }
            
        }

        private void Draw_Grp1(int _count, Vector2 _enyPos, bool _isHp0)
        {
            if (bltGrp1[_count] == null)
            {
                if (_count == 0 && braverPosGrp1.X == 9999 && braverPosGrp1.Y == 9999)
                    braverPosGrp1 = Game1.Braver.PReal;
                bltGrp1[_count] = new BltMov002_001Way(_enyPos, braverPosGrp1, spd);

            }

            else
            {
                bltGrp1[_count].Draw(Game1.Ctt.cShot.Pic_BltSmallRed, _isHp0);
            }

        }
    }
}
