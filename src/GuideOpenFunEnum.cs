/// <summary>
/// Function ids of the openfuction_lv table (its fuction column), which opens each function at a
/// player level. Global_war (3) and Family_war (22) are the ids that BuildMainUI also names by
/// number.
/// </summary>
public enum GuideOpenFunEnum
{
    Leader_list = 1,
    Shop = 2,
    Global_war = 3,
    Arena = 4,
    Activity = 5,
    Equipment = 6,
    Training = 7,
    Retinue = 8,
    Rank_list = 9,
    Infinite_city = 10,
    Li_zhi_zhuan = 11,
    Ghost_monster = 12,
    Bingo = 13,
    Global_arena = 14,
    Family_war = 22,
}
