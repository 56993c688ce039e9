/*
 * Runs two magic lines. Init builds a MagicModel for each Magic_Data entry, and Draw renders model
 * 0 and then model 1 through the inherited Draw_Sub, advancing each one's fTime. Both lines append
 * their samples to Magic_Coll before the single collision pass, so one check covers both. Init
 * must run before Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ContentSys.FA;
using AldeRen;
using AldeRen.Ptp;
using RalriNix._043_FA.MagicLineSys;
using RalriNix._043_FA.Ptc._2;

namespace RalriNix._043_FA.MagicLineSys.Magic5_2
{
    public class Magic : MagicBase
    {
        public MagicModel[] models;
        private Magic_Data mData = new Magic_Data();
        private Magic_BraverBltColl coll = new Magic_BraverBltColl();

        private int tmp;

        public Magic() { }

        public void Init()
        {
            models = new MagicModel[mData.count];
            for (int i = 0; i < models.Length; i++) models[i] = new MagicModel(mData.mPos[i].bg, mData.mPos[i].ed, mData.xSpd[i], mData.ySpd[i]);
        }
        public void Draw(SpriteBatch _sb)
        {
            tmp = 0;
            Draw_Sub(_sb, ref models[tmp]);
            models[tmp].fTime += Cfg.ItvPlus / Res.W;           
            tmp++;
            Draw_Sub(_sb, ref models[tmp]);
            models[tmp].fTime += Cfg.ItvPlus / Res.W;
            coll.IsCollChk();
        }
    }//c
}//ns
