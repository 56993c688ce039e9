/*
 * Creates a fixed set of content objects and exposes each one as a public field. Nearly every
 * constructor gets the same prefix, resolution scale and ContentManager, so the objects share one
 * loader and one scale. Ctt2D is built first, and Ctt2DPrmDefine is built from that instance
 * rather than from the three values. After three of the objects are built, their frame intervals
 * are overwritten with different per-frame factors. The constructor assigns each field declared
 * here, and nothing else in this class changes them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using ContentSys.ContentCtrl;
using ContentSys.ContentCtrl.Ctt;
using ContentSys.ContentCtrl.Ctt.Char;
using ContentSys.ContentCtrl.Ctt.Enemy;
using ContentSys.ContentCtrl.Ctt.鱼;
using ContentSys.ContentCtrl.Ctt.河流;
using ContentSys.ContentCtrl.Ctt.引导水晶;
using ContentSys.ContentCtrl.Ctt.Bullet;
using ContentSys.ContentCtrl.Ctt.Break;
using ContentSys.ContentCtrl.Ctt.Bomb;

namespace ContentSys
{
    public class Ctrl
    {
        public BombIn bombIn;
        public BombOut bombOut;
        /// <summary>
        /// The field has the same name as its type. In the constructor, the left side of the
        /// assignment binds to this field and the new-expression binds to the type.
        /// </summary>
        public BreakToraiki BreakToraiki;

        public BreakFalloutTactics BreakFT;
        

        public Bullet1 Blt1;
        public Bullet2 Blt2;

        public Shot cShot;

        public 姐姐 c姐姐;
        public 魔女 c魔女;

        public Eny索伦之眼 c索伦之眼;
        public Eny青蛙 c青蛙;
        public Eny青蛙红 c青蛙红;
        public Eny蝙蝠 c蝙蝠;
        public Eny蝙蝠紫 c蝙蝠紫;
        public Eny蝴蝶1 c蝴蝶1;
        public Eny蝴蝶2 c蝴蝶2;
        public Eny小恶魔 c小恶魔;
        public Eny眼球怪 c眼球怪;
        public Eny螃蟹精 c螃蟹精;
        public Eny蜜蜂 c蜜蜂;
        public Eny七星瓢虫 c七星瓢虫;

        public BOSS四眼八爪 c四眼八爪;
        public BOSS太空巨蜂 c太空巨蜂;
        /// <summary>
        /// Same type as c太空巨蜂, but constructed with an extra 0.5f argument, so it is a separate
        /// instance configured differently.
        /// </summary>
        public BOSS太空巨蜂 c太空巨蜂Small;
        public BOSS太空巨蜂Act1 c太空巨蜂Act1;

        /// <summary>
        /// 敌人用，浮游炮
        /// </summary>
        public ContentSys.ContentCtrl.Ctt.Enemy.Eny浮游炮 c浮游炮Eny;

        public 河流光点1 c河流光点1;
        public 河流L1 c河流L1;
        public 河流L2 c河流L2;
        public 河流R1 c河流R1;
        public 梅 c梅;
        public 河流底 c河流底;
        public 荷花 c荷花;
        public 波纹1 c波纹;

        public ContentSys.ContentCtrl.Ctt.引导水晶.引导水晶 c引导水晶;
        public ContentSys.ContentCtrl.Ctt.引导水晶.水晶地球 c水晶地球;
        public ContentSys.ContentCtrl.Ctt.引导水晶.引导水晶外围 c引导水晶外围;

        public 鱼1 c鱼1;
        public 鱼2 c鱼2;
        public 鱼3 c鱼3;
        public 鱼4 c鱼4;

        public BlackWhite cBlackWhite;
        public Braver2 cBraver2;
        public ContentSys.ContentCtrl.Ctt.Braver4 cBraver4;

        public Gem cGem;

        public Ptc cPtc;

        /// <summary>
        /// A second Eny浮游炮 instance, created with the same three arguments as c浮游炮Eny but kept in
        /// its own field.
        /// </summary>
        public Eny浮游炮 c浮游炮OnePic;

        public 箭头 c箭头;
        public Magic cMagic;

        /// <summary>
        /// Ctt2D instance that cPrm is built from.
        /// </summary>
        public Ctt2D c;
        public Ctt2DPrmDefine cPrm;

        public Ctrl(String Prefix1, Vector2 ResScale_V2, ContentManager _cttMgr)
        {
            c = new Ctt2D(Prefix1, ResScale_V2,_cttMgr);
            // Must come after c is assigned, because Ctt2DPrmDefine receives the Ctt2D object
            // rather than the loader values.
            cPrm = new Ctt2DPrmDefine(c);

            /*爆弹*/
            bombIn = new BombIn(Prefix1, ResScale_V2, _cttMgr);
            bombOut = new BombOut(Prefix1, ResScale_V2, _cttMgr);

            /*Break*/
            BreakToraiki = new BreakToraiki(Prefix1, ResScale_V2, _cttMgr);
            BreakFT = new BreakFalloutTactics(Prefix1, ResScale_V2, _cttMgr);

            /*子弹*/
            Blt1 = new Bullet1(Prefix1, ResScale_V2,  _cttMgr);
            Blt2 = new Bullet2(Prefix1, ResScale_V2,  _cttMgr);

            /*人物动画*/
            c姐姐 = new 姐姐(Prefix1, ResScale_V2, _cttMgr);
            c魔女 = new 魔女(Prefix1, ResScale_V2, _cttMgr);

            /*怪*/
            c索伦之眼 = new Eny索伦之眼(Prefix1, ResScale_V2, _cttMgr);
            c蝙蝠 = new Eny蝙蝠(Prefix1, ResScale_V2, _cttMgr);
            c蝙蝠紫 = new Eny蝙蝠紫(Prefix1, ResScale_V2, _cttMgr);
            c蝴蝶1 = new Eny蝴蝶1(Prefix1, ResScale_V2, _cttMgr);
            c蝴蝶2 = new Eny蝴蝶2(Prefix1, ResScale_V2, _cttMgr);
            c青蛙 = new Eny青蛙(Prefix1, ResScale_V2, _cttMgr);
            c青蛙红 = new Eny青蛙红(Prefix1, ResScale_V2, _cttMgr);
            c小恶魔 = new Eny小恶魔(Prefix1, ResScale_V2, _cttMgr);
            c眼球怪 = new Eny眼球怪(Prefix1, ResScale_V2, _cttMgr);
            c螃蟹精 = new Eny螃蟹精(Prefix1, ResScale_V2, _cttMgr);
            c蜜蜂 = new Eny蜜蜂(Prefix1, ResScale_V2, _cttMgr);
            c七星瓢虫 = new Eny七星瓢虫(Prefix1, ResScale_V2, _cttMgr);
            c四眼八爪 = new BOSS四眼八爪(Prefix1, ResScale_V2, _cttMgr);
            c太空巨蜂 = new BOSS太空巨蜂(Prefix1, ResScale_V2, _cttMgr);
            c太空巨蜂Small = new BOSS太空巨蜂(Prefix1, ResScale_V2, _cttMgr,0.5f);
            c太空巨蜂Act1 = new BOSS太空巨蜂Act1(Prefix1, ResScale_V2, _cttMgr);
            c浮游炮Eny = new Eny浮游炮(Prefix1, ResScale_V2, _cttMgr);

            #region /*弹幕背景_河底*/
            c河流光点1 = new 河流光点1(Prefix1, ResScale_V2, _cttMgr);
            c河流L1 = new 河流L1(Prefix1, ResScale_V2, _cttMgr);
            c河流L2 = new 河流L2(Prefix1, ResScale_V2, _cttMgr);
            c河流R1 = new 河流R1(Prefix1, ResScale_V2, _cttMgr);
            c梅 = new 梅(Prefix1, ResScale_V2, _cttMgr);
            c河流底 = new 河流底(Prefix1, ResScale_V2, _cttMgr);
            c荷花 = new 荷花(Prefix1, ResScale_V2, _cttMgr);
            c波纹 = new 波纹1(Prefix1, ResScale_V2, _cttMgr);
            #endregion

            #region /*引导水晶*/
            c引导水晶 = new 引导水晶(Prefix1, ResScale_V2, _cttMgr);
            // Runs after construction because it reads the texture count. It replaces the
            // per-frame factor with 3.5, so 20 textures give 3.5 * 20 = 70.
            c引导水晶.Pic._05Itv = 3.5f * c引导水晶.Pic._01Texture.Count;

            c水晶地球 = new 水晶地球(Prefix1, ResScale_V2, _cttMgr);
            // Same override with a 3.8 factor: 20 textures give 76.
            c水晶地球.Pic._05Itv = 3.8f * c水晶地球.Pic._01Texture.Count;

            c引导水晶外围 = new 引导水晶外围(Prefix1, ResScale_V2, _cttMgr);
            // A 0.8 factor gives the shortest interval of the three: 20 textures give 16.
            c引导水晶外围.Pic._05Itv = 0.8f * c引导水晶外围.Pic._01Texture.Count;
            #endregion

            #region /*鱼*/
            c鱼1 = new 鱼1(Prefix1, ResScale_V2, _cttMgr);
            c鱼2 = new 鱼2(Prefix1, ResScale_V2, _cttMgr);
            c鱼3 = new 鱼3(Prefix1, ResScale_V2, _cttMgr);
            c鱼4 = new 鱼4(Prefix1, ResScale_V2, _cttMgr);
            #endregion

            /*杂*/
            cBlackWhite = new BlackWhite(Prefix1, ResScale_V2, _cttMgr);
            cBraver2 = new Braver2(Prefix1, ResScale_V2, _cttMgr);
            cBraver4 = new Braver4(Prefix1, ResScale_V2, _cttMgr);

            cShot = new Shot(Prefix1, ResScale_V2, _cttMgr);

            cGem = new Gem(Prefix1, ResScale_V2, _cttMgr);
            cPtc = new Ptc(Prefix1, ResScale_V2, _cttMgr);

            /*玩家用 浮游炮*/
            c浮游炮OnePic = new Eny浮游炮(Prefix1, ResScale_V2, _cttMgr);

            c箭头 = new 箭头(Prefix1, ResScale_V2, _cttMgr);

            cMagic = new Magic(Prefix1, ResScale_V2, _cttMgr);
        }
    }
}
