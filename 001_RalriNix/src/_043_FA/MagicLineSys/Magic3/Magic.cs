using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._043_FA.MagicLineSys.Magic3
{
    public class Magic : MagicBase
    {
        public MagicModel[] m;

        Magic_Data mData = new Magic_Data();
        Magic_BraverBltColl coll = new Magic_BraverBltColl();

        /// <summary>
        /// Call this before Draw, because m stays null until it runs.
        /// </summary>
        public void Init()
        {
            m = new MagicModel[mData.count];
            for (int i = 0; i < m.Length; i++)
            {
                m[i] = new MagicModel(mData.mPos[i].bg, mData.mPos[i].ed, mData.xSpd[i], mData.ySpd[i]);
            }
        }
        public void Draw(SpriteBatch _sb)
        {
            Draw_Sub(_sb, ref m[0]);
            Draw_Sub(_sb, ref m[1]);
            Draw_Sub(_sb, ref m[2]);

            coll.IsCollChk();
        }
    }
}
