namespace AldeRen
{
    /// <summary>
    /// 游戏场景
    /// </summary>
    public enum ELv
    {
        /// <summary>
        /// 主菜单
        /// </summary>
        MainMenu,
        /// <summary>
        /// 游戏角色名称显示
        /// </summary>
        MainMenu_Title,
        /// <summary>
        /// 街机模式选择(符卡/非符卡，使用符卡的话则是符卡模式)
        /// </summary>
        _01Arc_01,
        /// <summary>
        /// 街机模式选择F(难度等级，影响属性倍率)
        /// </summary>
        _01Arc_02,
        /// <summary>
        /// Has value 4. The explicit 5 that follows matches the implicit value, so adding an entry
        /// above this point would create duplicate values.
        /// </summary>
        _02BossRush,
        /// <summary>
        /// 章节选择：LV1选择
        /// </summary>
        _03ChapterSelect_01 = 5,
        /// <summary>
        /// 章节选择：难度选择
        /// </summary>
        _03ChapterSelect_02,
        /// <summary>
        /// 章节选择：wave选择
        /// </summary>
        _03ChapterSelect_03,
        /// <summary>
        /// 选项
        /// </summary>
        _04Options,
        /// <summary>
        /// 关卡选择
        /// </summary>
        SelectLv,
        /// <summary>
        /// 游戏关卡1
        /// </summary>
        G1,
        /// <summary>
        /// 游戏关卡2
        /// </summary>
        G2,
        /// <summary>
        /// 游戏关卡3
        /// </summary>
        G3,
        /// <summary>
        /// 游戏关卡4
        /// </summary>
        G4,
        /// <summary>
        /// 游戏关卡4 L 版本
        /// </summary>
        G4L,
        /// <summary>
        /// 游戏关卡5
        /// </summary>
        G5,
        /// <summary>
        /// 得点記録
        /// </summary>
        _04HighScore,
        /// <summary>
        /// Follows _04HighScore implicitly. Inserting values above it shifts every later number.
        /// </summary>
        _05Options,
        /// <summary>
        /// 製作人名单
        /// </summary>
        _06Credits,

        /// <summary>
        /// 退出游戏
        /// </summary>
        _07Close=-1,
    }
}
