/*
 * Releases eight Blt1_LToR groups from the enemy position in turn, group i starting once the timer
 * passes i × 0.022. All groups share the constructor's drift speeds.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1
{
    public class Blt1_LToRs
    {
        #region Field
        private float fTime = 0;        //时间，延时启动.

        private const float itv = 0.022f;        //每个子弹启动间距时间.

        public Blt1_LToR[] list = new Blt1_LToR[8];

        #endregion

        #region Method

        #region Init
        public Blt1_LToRs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++)
                list[i] = new Blt1_LToR(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0;

            for (int i = 0; i < list.Length; i++)
                list[i].Init();
        }
        #endregion

        #region Draw
        public void Draw(Vector2 _enyPos,bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < list.Length; i++)
            {
                // Example: group 5 needs fTime above 0.11. The return at the first unstarted group
                // skips the later ones, and started groups keep drawing while the timer is paused.
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos,_isHp0);
                }
                else
                {
                    return;
                }
            }
        }
        #endregion

        #endregion
    }

}
