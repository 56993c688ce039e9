/*
 * Runs a chain of magic lines built from Magic_Data. Each frame it draws the lines in order,
 * starting the next one only after the previous one's timer passes its limit, then checks player
 * shots against the collision points those draws stored in Magic_Coll.
 */
using AldeRen;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using AldeRen.Ptp;

namespace RalriNix._043_FA.MagicLineSys.Magic1
{
    /// <summary>
    /// Init must run before Draw, because Draw indexes m.
    /// </summary>
    public class Magic : MagicBase
    {//魔术线
        ////--------------------------------------------------------------------------------
        public MagicModel[] m;
        /// <summary>
        /// Index of the last model drawn this frame; it is reset to 0 on every Draw.
        /// </summary>
        int tmp;
        Magic_Data mData = new Magic_Data();
        Magic_BraverBltColl coll = new Magic_BraverBltColl();
        ////--------------------------------------------------------------------------------
        public Magic()
        {
        }
        public void Init()
        {
            m = new MagicModel[mData.count];
            for (int i = 0; i < m.Length; i++)
                m[i] = new MagicModel(
                    mData.mPos[i].bg,
                    mData.mPos[i].ed,
                    mData.xSpd[i], mData.ySpd[i]);
        }
        public void Draw(SpriteBatch _sb)
        {
            // Model 0 is always drawn. Each model's fTime grows by Cfg.ItvPlus / Res.W only on
            // frames when that model is drawn.
            tmp = 0; Draw_Sub(_sb, ref m[tmp]);
            // Each following check draws one more model once the previous model's fTime exceeds
            // its fTimeLmt. The eight chained steps reach index 7 at most, so m needs at least
            // eight entries, which matches Magic_Data.count.
            m[tmp].fTime += Cfg.ItvPlus / Res.W; if (m[tmp].fTime > m[tmp].fTimeLmt) { tmp++; Draw_Sub(_sb, ref m[tmp]); m[tmp].fTime += Cfg.ItvPlus / Res.W; }
            if (m[tmp].fTime > m[tmp].fTimeLmt) { tmp++; Draw_Sub(_sb, ref m[tmp]); m[tmp].fTime += Cfg.ItvPlus / Res.W; }
            if (m[tmp].fTime > m[tmp].fTimeLmt) { tmp++; Draw_Sub(_sb, ref m[tmp]); m[tmp].fTime += Cfg.ItvPlus / Res.W; }
            if (m[tmp].fTime > m[tmp].fTimeLmt) { tmp++; Draw_Sub(_sb, ref m[tmp]); m[tmp].fTime += Cfg.ItvPlus / Res.W; }
            if (m[tmp].fTime > m[tmp].fTimeLmt) { tmp++; Draw_Sub(_sb, ref m[tmp]); m[tmp].fTime += Cfg.ItvPlus / Res.W; }
            if (m[tmp].fTime > m[tmp].fTimeLmt) { tmp++; Draw_Sub(_sb, ref m[tmp]); m[tmp].fTime += Cfg.ItvPlus / Res.W; }
            if (m[tmp].fTime > m[tmp].fTimeLmt) { tmp++; Draw_Sub(_sb, ref m[tmp]); m[tmp].fTime += Cfg.ItvPlus / Res.W; }
            //碰撞检测
            coll.IsCollChk();
        }
    }
}
