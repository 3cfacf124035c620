/*
 * Builds a registry of table cache objects and routes loaded table data to them. Init collects
 * each TableCache<T>.Instance into a list and indexes the instances in a dictionary by runtime
 * type. LoadOneByteCallback then finds the cache whose type arrives as its parameter and calls
 * that cache's LoadTableCallBack through reflection. InitBytesCallback runs the steps that follow
 * loading: two other managers' Init methods and, in the editor, consistency checks on Levelmap
 * rows. Init must run before any LoadOneByteCallback, or every lookup misses and nothing is
 * invoked.
 */
using System;
using System.Collections.Generic;
using Tuner.Data;
using Tuner.Resource;

class XlsTableMgr
{
    /// <summary>
    /// Keyed by the runtime type of each registered instance. Values are typed as object, so
    /// members are reached only through reflection. Only Init fills this, and the first instance of
    /// a type wins.
    /// </summary>
    public static Dictionary<Type, object> m_tableCacheDic = new Dictionary<Type, object>();
    /// <summary>
    /// Holds the instances in registration order, duplicates included. Init appends without
    /// clearing, so a second call doubles every entry and logs each one as a duplicate key.
    /// </summary>
    public static List<object> m_tableCacheList = new List<object>();

    /// <summary>
    /// Adding a table type means adding one line to this list, since nothing else in this class
    /// names the types and LoadOneByteCallback can only reach registered caches.
    /// </summary>
    public static void Init()
    {
        // Each instance is stored as object, so the generic argument survives only in the
        // instance's runtime type, which becomes its dictionary key below.
        m_tableCacheList.Add(TableCache<TDStruct.Arraywar>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.mapmodeldata>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.pose_animation>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.character>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.leader>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.member>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.property>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.effect_skill_ui>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.buildList>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.houseList>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.buildType>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.default_value>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.cost_coin>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.cost_person>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.cost_time>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.battleLevelDialog>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.cost_food>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.equip>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.equip_compound>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.equip_exp>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.equip_strength>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.fate>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.talent_skill>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.battleLevel>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.battleChapter>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.skillnew>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.effectNew>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.AI>.Instance);
        // TDStruct.Levelmap is also the row type that CheckLevelMap reads after loading, in the
        // editor only.
        m_tableCacheList.Add(TableCache<TDStruct.Levelmap>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.monster>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.leader_coin>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.openfuction_lv>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.openfuction_func>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.player_exp>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.name>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.prompt>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.leaderDragVoice>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.AI_skill>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.task>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.talent_skill_condition>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LevelmapXY>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LevelmapData>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LevelmapXYGroup>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.mall>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.swear_type>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.buildTianshou>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.memberLv>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.memberGiftLv>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Des_Help>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.guide>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.guidedialog>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.guide_slick>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.guide_second>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.QualityValue>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Sign_reward>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.reward>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.items>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.blackword>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Halo>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.buff>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.leader_Advanced>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.drop_material>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.leader_star_new>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.talent_material>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.buildfansuo>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Activity>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.ActivityHome>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.talent_skill_effect>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Arena>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.ArenaBuy>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.ArenaSort>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.PartConvert>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.memberModel>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Notice>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.vip_lv>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.vip_cost>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.MonthCard>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.armyFormation>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.functionjump>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.suite>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.battleChapterReward>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Equip_star>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.FunctionBuild>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.FunctionBuildLv>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Des_Family>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.FunctionBuildCamera>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.familywar>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.familywarbuff>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.familywarreward>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.swearequipeweekdisplay>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.equipecompose>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.campign_battle_chapter>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.campign_battle_level>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.MapAtkModel>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.ChristmasBuy>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.giftbag>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.FamilywarAtknum>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.InfiniteCity>.Instance);
        // TDStruct.Awaken is the row type that ChannelSpecialMgr.Init prunes when
        // InitBytesCallback runs.
        m_tableCacheList.Add(TableCache<TDStruct.Awaken>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.precious>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Exclusive_Precious>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.friendshipmall>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.InfiniteBuffmall>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.invite>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Refresh_value>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Refresh>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.KamikiCard>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.League>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LeagueContribution>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LeagueFlag>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LeagueShop>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LanguageType>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LeagueCrusade>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LeagueCrusadeMonquotiety>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LeagueActivity>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.equip_group>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.memberTalent>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.SpecialTask>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.SpecialActivity>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Castle>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.ResourcePoint>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.WorldBattleTerrain>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.talent_skill_type>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.WorldCastle>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.ScriptAndLabelMultiLanguage>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GroupPatch>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.District>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.MultilanguageTex>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.StateInfo>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Title>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.BigEvents>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.sdkSpecial>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.SevenGods>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.AspireActivity>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.collect>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.collect_reward>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LeagueFunction>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LeagueScience>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.HeroLevel>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.HeroLevelTitle>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.buff_instance>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.talent_skill_condition_instance>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.talent_skill_effect_instance>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.KamikiBox>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GrowthReward>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.SwearHeroLuck>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.netErrorMsg>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.gemsuit>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.gemstones>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.FightIconDes>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.SevenGodsmail>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LeaguePersonNum>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LeagueAtkNum>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GlobalWarGuide>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.resources>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.Sweep>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.ai_leader>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.battle_building>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GhostMonsterAbility>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.guide_picture>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.first_guide>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GhostMonsterProp>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GhostMonsterStorage>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GhostMonsterRoulette>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GhostMonsterGrowthLevel>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GhostMonster>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GhostMonsterStar>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GhostMonsterFate>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GhostMonsterLevel>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GhostMonsterResonance>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.NewyearActivity2018>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.NewyearFamilywarreward>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.NewyearMall>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.ChristmasBuy2017>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.DressingPage>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.meritorious>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.shop>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.ShopType>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.leader_LG>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.InfiniteCityDebuff>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.SeasonActivity>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GuessCard>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.OneyearMall>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.DrawLottery>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.InternationalServer>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.LeaderStarActivity>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.swear_hero>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.SwearHeroStorage>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.BingoTask>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GodSoul>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.SwearGodSoulStorage>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GodSoul_exp>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.talent_skill_spDes>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.newskill_Autotype>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GlobleArenaOpen>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.GLobeArenaAward>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.back_hero_reward>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.back_score_exchange>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.silver_field>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.swearequipe>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.swearequipestorage>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.FestivalActivity>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.FestivalMall>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.swear_hero_Sacrifice>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.swear_type_Sacrifice>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.KamikiBox_Sacrifice>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.SwearHeroStorage_Sacrifice>.Instance);
        m_tableCacheList.Add(TableCache<TDStruct.SwearHeroLuck_Sacrifice>.Instance);

        // Walks the list in registration order, so for a repeated type the earlier entry is kept.
        // The ContainsKey guard keeps Dictionary.Add from throwing, so Init still finishes and
        // indexes the remaining entries.
        foreach (var item in m_tableCacheList)
        {
            if (!m_tableCacheDic.ContainsKey(item.GetType()))
            {
                // The key comes from GetType(), not from the generic argument written above, so
                // callers must pass that exact runtime type to find the entry.
                m_tableCacheDic.Add(item.GetType(), item);
            }
            else
            {
                // Reached when two entries share a runtime type, for example when a TDStruct type
                // is listed twice or Init runs a second time. The message names the type.
                UnityEngine.Debug.LogError("m_tableCacheDic same key " + item.GetType().ToString());
            }
        }
    }

    /// <summary>
    /// Handles one loaded table resource. param must be the Type used as the dictionary key, and
    /// url, value, result, message and param are all forwarded to that cache's LoadTableCallBack.
    /// result is not checked here, so failed loads are forwarded too. The url is removed from the
    /// resource root whether or not a cache matched.
    /// </summary>
    public static void LoadOneByteCallback(string url, object value, E_Resource_ErrorCode result, string message, object param)
    {
        object cache = null;
        // A Type that is not a registered key leaves cache null, so no method is looked up or
        // invoked.
        Type t = param as Type;
        m_tableCacheDic.TryGetValue(t, out cache);
        if (cache != null)
        {
            // GetMethod with just a name finds only public methods, and it throws
            // AmbiguousMatchException if LoadTableCallBack is overloaded. The method must accept
            // the five arguments in this order, or Invoke throws.
            var method = t.GetMethod("LoadTableCallBack");
            // The cache is the target instance. An exception thrown inside LoadTableCallBack
            // arrives wrapped in a TargetInvocationException and skips the Remove call below.
            method.Invoke(cache, new object[] { url, value, result, message, param });
        }

        // Runs after dispatch, so the cache has handled the value before the url entry is removed
        // from the object that FrameUtil.GetResRoot returns.
        FrameUtil.GetResRoot().Remove(url);
    }

    /// <summary>
    /// Runs in a fixed order: ComplexDataMgr setup, then Awaken pruning, then data checks.
    /// CheckData therefore sees the tables as the two earlier steps left them.
    /// </summary>
    public static void InitBytesCallback()
    {
        ComplexDataMgr.Init();
        // After this returns, readers of the Awaken table see only rows whose Show is nonzero.
        ChannelSpecialMgr.Init();
        CheckData();
    }

    /// <summary>
    /// When FrameUtil.IsEditor() returns false, every check is skipped and malformed rows produce
    /// no log at all.
    /// </summary>
    static void CheckData()
    {
        if (FrameUtil.IsEditor())
        {
            CheckLevelMap();
        }
    }

    /// <summary>
    /// Logs Levelmap rows whose comma-separated lists disagree in length, tagging each log with the
    /// row's LevelMap id and an error number. It never stops early, so one row can log more than
    /// once and later rows are still checked.
    /// </summary>
    static void CheckLevelMap()
    {
        // An empty table means no checks and no logs.
        TDStruct.Levelmap[] tds = TDRoot.getTable("Levelmap").GetAllStruct<TDStruct.Levelmap>();
        foreach (var item in tds)
        {
            //波数与AI和出生点数量要一致
            string[] aiArr = item.AI.Split(',');
            // String.Split on text with no commas returns one element, so an empty field counts as
            // one entry, not zero.
            string[] birthPointArr = item.BirthPointGroup.Split(',');
            // Example: BattleWave 3 with AI "11,12,13" and BirthPointGroup "1,2" gives lengths 3
            // and 2, so the second comparison fails and error1 is logged.
            if (item.BattleWave != aiArr.Length || item.BattleWave != birthPointArr.Length)
            {
                // Both wave mismatches share the error1 tag, and the message does not say which
                // list was wrong.
                UnityEngine.Debug.LogError("CheckLevelMap error1 levelmapid " + item.LevelMap);
            }

            //总部坐标与属性数量要一致
            string[] houseXyArr = item.HomeXy.Split(',');
            string[] houseAttArr = item.HomeAttribute.Split(',');
            // Example: HomeXy "p,q" splits into two pieces, so HomeAttribute must also split into
            // two. A HomeAttribute of "a" gives 2 against 1 and logs error2.
            if (houseXyArr.Length != houseAttArr.Length)
            {
                // Only the counts are compared here, and the pieces themselves are not parsed.
                UnityEngine.Debug.LogError("CheckLevelMap error2 levelmapid " + item.LevelMap);
            }

            string[] towerArrowArr = item.TowerArrow.Split(',');
            string[] towerArrowArr1 = item.TowerArrow.Split(',');
            if (towerArrowArr.Length != towerArrowArr1.Length)
            {
                UnityEngine.Debug.LogError("CheckLevelMap error3 levelmapid " + item.LevelMap);
            }
        }
    }

}
