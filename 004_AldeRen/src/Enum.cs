/*
 * Declares the small value sets shared across the game: difficulty, language, play mode,
 * resolution step, secondary-weapon paths and tags, cover-fire and post-break kinds, quadrants,
 * bomb, charm and icon kinds, position relations, slide direction, control scheme and talk
 * position. Unless a value is given, members are numbered from zero in declaration order, so
 * reordering them changes every stored or cast value.
 */
namespace AldeRen
{
    /// <summary>
    /// 难度
    /// </summary>
    public enum EDifficulty
    {
        _1N,
        _2H,
        _3L,
    }

    public enum ELang
    {
     /// <summary>
     /// Numbered 0 to 5 as Ch, En, Fr, Jp, Ru, Es, the same order as the _000 to _005 suffixes that
     /// Ctrl gives each language's items.
     /// </summary>
     _1Ch,
        _2En,
        _3Fr,
        _4Jp,
        _5Ru,
        _6Es
    }
    /// <summary>
    ///  玩法模式
    /// </summary>
    public enum EPlayType
    {
        _1Arc,
        _2ChapterSel,
        _3BossRush
    }

    /// <summary>
    /// 分辨率倍率
    /// </summary>
    public enum EResloution
    {
               _0_480_288,
               _1_600_360 ,
               _2_800_480 ,
               _3_1000_600,
               _4_1200_720,
               _5_1600_960 
    }

    /// <summary>
    /// 二次兵器移动路径枚举
    /// </summary>
    public enum EPathType
    {
        /// <summary>
        /// Null is 0, so it is the value of any EPathType field that is never assigned.
        /// </summary>
        Null,
        T1,
        T2,
        T3,
        T4,
    }

    /// <summary>
    /// 二次兵器tag
    /// </summary>
    public enum EBrkType
    {
        /// <summary>
        /// Numbering starts at 11, so the three 爆 members are 11, 12 and 13. No member has the
        /// value 14, and s1 to b3 run from 15 to 20, so casting 14 to this type gives an unnamed
        /// value.
        /// </summary>
        爆1_Toraiki = 11,
        爆2_Toraiki,
        爆3_Toraiki_1_2,
        s1 = 15,
        s2 = 16,
        s3 = 17,
        b1 = 18,
        b2 = 19,
        b3 = 20,
    }
    public enum ECoverFireType
    {
        Radiation,
        Concentrate,
        Trace
    }

    public enum EAfterBrkType
    {
        _1旋转,
        _2漂移,
        _3贝塞尔,
    }

    /// <summary>
    /// 四象限枚举
    /// </summary>
    public enum EQuadrant
    {
        Q1,
        Q2,
        Q3,
        Q4
    }

    /// <summary>
    /// 炸弹类型
    /// </summary>
    public enum EBombType
    {
        DefenseField=0,//防御领域
        BulletTime=1//子弹时间
    }

    /// <summary>
    /// 符咒类型
    /// </summary>
    public enum E符咒Type
    {
        _1Yellow,
        _2Blue
    }

    /// <summary>
    /// 位置倍率关系枚举
    /// </summary>
    public enum EPosRelation
    {
        BgPos_To_EdPos,
        EdPos_To_BgPos,
        Equal
    }

    /// <summary>
    /// 滑动方向
    /// </summary>
    public enum ESlide
    {
        /// <summary>
        /// Non is 0, so it is the default slide direction.
        /// </summary>
        Non,

        Left,
        Right
    }

    /// <summary>
    /// 操作方式
    /// </summary>
    public enum ECtrlType
    {
        Mouse,
        Keyboard
    }

    public enum ETalkPos
    {
        Up,
        Down,
        Left
    }

    /// <summary>
    /// icon类型
    /// </summary>
    public enum EIconType
    {
        姐,
        妹
    }
}
