/*
 * Releases eight Blt1_RToL groups from the enemy position in turn, group i starting once the timer
 * passes i × 0.022. All groups share the constructor's drift speeds.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P2_Blt02_1
{
    public class Blt1_RToLs
    {
        #region Field
        private float fTime = 0;        //时间，延时启动.

        private const float itv = 0.022f;        //每个子弹启动间距时间.

        public Blt1_RToL[] list = new Blt1_RToL[8];

        #endregion

        #region Method

        #region Init
        public Blt1_RToLs(float _spdX,float _spdY)
        {
            for (int i = 0; i < list.Length; i++)
                list[i] = new Blt1_RToL(_spdX,_spdY);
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
            // Here the timer advances whenever _isHp0 is false, whatever the braver-collided flag.
            if (!_isHp0 )
                fTime += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < list.Length; i++)
            {
                // Example: group 7 needs fTime above 0.154; the loop returns at the first
                // unstarted group.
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
