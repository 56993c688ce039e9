/*
 * Releases eight Blt2_RToL groups from the enemy position in turn, group i starting once the timer
 * passes i × 0.022. All groups share the constructor's drift speeds.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1
{
    public class Blt2_RToLs
    {
        #region Field
        private float fTime = 0;        //时间，延时启动.

        private const float itv = 0.022f;        //每个子弹启动间距时间.

        public Blt2_RToL[] list = new Blt2_RToL[8];

        #endregion

        #region Method

        #region Init
        public Blt2_RToLs(float _spdX, float _spdY)
        {
            for (int i = 0; i < list.Length; i++)
                list[i] = new Blt2_RToL(_spdX, _spdY);
        }

        public void Init()
        {
            fTime = 0;

            for (int i = 0; i < list.Length; i++)
                list[i].Init();
        }
        #endregion

        #region Draw
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                fTime += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < list.Length; i++)
            {
                // Example: group 7 needs fTime above 0.154. The loop returns at the first
                // unstarted group, and started groups keep drawing while the timer is paused.
                if (fTime > i * itv)
                {
                    list[i].Draw(_enyPos, _isHp0);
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
