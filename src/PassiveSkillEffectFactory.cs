/// <summary>
/// 效果生成工具类
/// </summary>
class PassiveSkillEffectFactory
{
    /// <summary>
    /// 生成被动技能效果
    /// </summary>
    /// <param name="teamIndex">队伍标识,已经确保只跟自己队伍有效果</param>
    /// <param name="effectParam">效果数据</param>
    /// <param name="conditionBase">触发条件</param>
    /// <param name="mgr">挂载</param>
    /// <returns></returns>
    public static PassiveSkillEffectBase CreateSkillEffect(
        int teamIndex,
        PassiveSkillEffectParam effectParam,
        PassiveSkillConditionBase conditionBase,
        PassiveSkillMgr mgr)
    {
        // Starts as null on purpose: the switch has no default label, so an effect type that
        // matches no case leaves this untouched, Init is skipped and the caller receives null
        // rather than an object or an exception.
        PassiveSkillEffectBase effectBase = null;
        // Only the effect type stored in the param decides which class is built; teamIndex,
        // conditionBase and mgr play no part in the choice. Each case calls a parameterless
        // constructor, so every call yields a brand-new instance with nothing cached or shared,
        // and two calls with the same param give two distinct objects.
        switch (effectParam.m_effectType)
        {
            //加血
            case PassiveSkillEffectType.AddHp:
                // AddHp has its own class with no lowering counterpart. Most stat entries below
                // instead put a raising and a lowering type on one class.
                effectBase = new PassiveSkillEffectAddHp();
                break;
            //战斗力改变系列
            case PassiveSkillEffectType.AddAtk:
            // AddAtk and ReduceAtk fall through to the same class. The constructor takes no
            // arguments, so the only way that class can tell the two apart is through the
            // effectParam handed to Init at the end of this method. Any change to how the pair
            // differs belongs in that class, not in this switch.
            case PassiveSkillEffectType.ReduceAtk:
                effectBase = new PassiveSkillEffectAddAtk();
                break;
            case PassiveSkillEffectType.AddDef:
            case PassiveSkillEffectType.ReduceDef:
            // Three types share the defence class: the raising one, the lowering one, and
            // AddDefReplace. All three reach it through the same Init call with their own param.
            case PassiveSkillEffectType.AddDefReplace:
                effectBase = new PassiveSkillEffectAddDef();
                break;
            case PassiveSkillEffectType.AddSpell:
            case PassiveSkillEffectType.ReduceSpell:
                effectBase = new PassiveSkillEffectAddSpell();
                break;
            case PassiveSkillEffectType.AddSpellDef:
            case PassiveSkillEffectType.ReduceSpellDef:
            // Follows the defence group exactly: AddSpellDefReplace joins the raising and lowering
            // spell-defence types on a single class.
            case PassiveSkillEffectType.AddSpellDefReplace:
                effectBase = new PassiveSkillEffectAddSpellDef();
                break;
            case PassiveSkillEffectType.AddAtkSpeed:
            case PassiveSkillEffectType.ReduceAtkSpeed:
            // ReduceAtkSpeedOvely is grouped with the plain attack-speed pair here. It is not
            // grouped with AtkSpeedUpOverlay and AtkSpeedDownOverlay further down, which build a
            // separate class.
            case PassiveSkillEffectType.ReduceAtkSpeedOvely:
                effectBase = new PassiveSkillEffectAddAtkSpeed();
                break;
            case PassiveSkillEffectType.AddMoveSpeed:
            case PassiveSkillEffectType.ReduceMoveSpeed:
                // Move speed follows the same pair-per-class rule. FamilyAddMoveSpeed further down
                // is routed to a different class of its own.
                effectBase = new PassiveSkillEffectAddMoveSpeed();
                break;

            //命中率系列
            case PassiveSkillEffectType.CriticalRateAdd:
            // The naming pattern is not uniform: CriticalRateAdd is paired with
            // ReduceCriticalRate, yet both build PassiveSkillEffectCriticalRateAdd. A new up/down
            // pair needs both case labels stacked above one assignment, as done here.
            case PassiveSkillEffectType.ReduceCriticalRate:
                effectBase = new PassiveSkillEffectCriticalRateAdd();
                break;
            case PassiveSkillEffectType.DodgeRateAdd:
            case PassiveSkillEffectType.ReduceDodgeRate:
                // Dodge rate uses the same stacked-label layout: both directions build one class
                // and rely on the param to differ.
                effectBase = new PassiveSkillEffectDodgeRateAdd();
                break;
            //命中上升
            case PassiveSkillEffectType.HitRateUp:
            case PassiveSkillEffectType.HitRateDown:
                // HitRateUp and HitRateDown share one class. FamilyHitRateAdd later in the switch
                // builds a distinct class, so changing this one does not touch the family variant.
                effectBase = new PassiveSkillEffectHitRateUp();
                break;


            //暴击系列
            case PassiveSkillEffectType.CriticalHitBaseUp:
            case PassiveSkillEffectType.CriticalHitBaseDown:
                // Both critical-hit base directions build one class. This class is separate from
                // the critical-rate class above even though the names are close.
                effectBase = new PassiveSkillEffectCriticalHitBaseUp();
                break;
            //生命值回复系列
            case PassiveSkillEffectType.RecoveryHpDuringNoInBattle:
            case PassiveSkillEffectType.ReduceHpDuringNoInBattle:
                // HP change outside battle, in both directions, shares one class. The always-on
                // pair on the next case has its own, so time window is split across classes while
                // direction is not.
                effectBase = new PassiveSkillEffectRecoveryHpDuringNoInBattle();
                break;
            case PassiveSkillEffectType.RecoveryHpDuringAlways:
            case PassiveSkillEffectType.ReduceHpDuringAlways:
                // Recovery and reduction that run at all times share this class. The one-shot
                // RecoveryHpOnce and RecoveryHpBySpell further down build unrelated classes.
                effectBase = new PassiveSkillEffectRecoveryHpDuringAlways();
                break;


            //直接伤害加成系列/直接伤害减免系列
            case PassiveSkillEffectType.AddToOtherAllHurt:
            case PassiveSkillEffectType.ReduceToOtherAllHurt:
                // Outgoing all-hurt increase and decrease share one class.
                effectBase = new PassiveSkillEffectAddAllHurt();
                break;
            case PassiveSkillEffectType.AddToOtherCommonHurt:
                // Only the Add value of outgoing common hurt appears in this switch. The same
                // holds for outgoing skill hurt on the next case.
                effectBase = new PassiveSkillEffectAddCommonHurt();
                break;
            case PassiveSkillEffectType.AddToOtherSkillHurt:
                effectBase = new PassiveSkillEffectAddSkillHurt();
                break;
            case PassiveSkillEffectType.ReduceToSelfAllHurt:
            case PassiveSkillEffectType.AddToOtherAllBeHurt:
                // ReduceToSelfAllHurt and AddToOtherAllBeHurt build the same class although their
                // names point at different sides. The class can only learn which one it is through
                // the param given to Init.
                effectBase = new PassiveSkillEffectReduceAllHurt();
                break;
            case PassiveSkillEffectType.ReduceToSelfCommonHurt:
                // Self common-hurt and self skill-hurt reduction each have a one-to-one class with
                // no matching Add label here.
                effectBase = new PassiveSkillEffectReduceCommonHurt();
                break;
            case PassiveSkillEffectType.ReduceToSelfSkillHurt:
                effectBase = new PassiveSkillEffectReduceSkillHurt();
                break;

            case PassiveSkillEffectType.IgnoreDef:
                // IgnoreDef, MakeCommonHurt and MakeCommonHurtWithBullet are one-to-one mappings.
                // The bullet variant gets its own class rather than sharing with the plain one.
                effectBase = new PassiveSkillEffectIgnoreDef();
                break;
            case PassiveSkillEffectType.MakeCommonHurt:
                effectBase = new PassiveSkillEffectMakeCommonHurt();
                break;
            case PassiveSkillEffectType.MakeCommonHurtWithBullet:
                effectBase = new PassiveSkillEffectMakeCommonHurtWithBullet();
                break;

            case PassiveSkillEffectType.AddAtkDistance:
            case PassiveSkillEffectType.AddAtkDistanceNoIcon:
                // The NoIcon variant shares the attack-distance class. Whatever separates it from
                // AddAtkDistance must come from the param, since the object is built the same way.
                effectBase = new PassiveSkillEffectAddAtkDistance();
                break;

            //数据叠加系列
            case PassiveSkillEffectType.AtkUpOverlay:
            case PassiveSkillEffectType.AtkDownOverlay:
                // The overlay series from here to the attack-speed pair follows one fixed layout:
                // each Up type and its Down counterpart share a class per stat. That gives six
                // classes for twelve types.
                effectBase = new PassiveSkillEffectAtkUpOverlay();
                break;
            case PassiveSkillEffectType.DefUpOverlay:
            case PassiveSkillEffectType.DefDownOverlay:
                effectBase = new PassiveSkillEffectDefUpOverlay();
                break;
            case PassiveSkillEffectType.SpellUpOverlay:
            case PassiveSkillEffectType.SpellDownOverlay:
                effectBase = new PassiveSkillEffectSpellUpOverlay();
                break;

            case PassiveSkillEffectType.SpellDefUpOverlay:
            case PassiveSkillEffectType.SpellDefDownOverlay:
                // Spell-defence overlay keeps the same Up/Down sharing as the other overlay
                // entries.
                effectBase = new PassiveSkillEffectSpellDefUpOverlay();
                break;
            case PassiveSkillEffectType.MoveSpeedUpOverlay:
            case PassiveSkillEffectType.MoveSpeedDownOverlay:
                effectBase = new PassiveSkillEffectMoveSpeedUpOverlay();
                break;
            case PassiveSkillEffectType.AtkSpeedUpOverlay:
            case PassiveSkillEffectType.AtkSpeedDownOverlay:
                effectBase = new PassiveSkillEffectAtkSpeedUpOverlay();
                break;

            //恢复血量
            case PassiveSkillEffectType.RecoveryHpOnce:
                // The class name is spelled Reocovery and must be used as written. It is distinct
                // from PassiveSkillEffectReocoveryHpOnceBySpell, built for RecoveryHpBySpell
                // further down.
                effectBase = new PassiveSkillEffectReocoveryHpOnce();
                break;
            //复活
            case PassiveSkillEffectType.ResurrectHp:
                // ResurrectHp maps one-to-one. ResurrectZhiTian later builds a separate class, and
                // CannotBeResurrect has its own as well.
                effectBase = new PassiveSkillEffectResurrectHp();
                break;
            //怒气回复速度提高
            case PassiveSkillEffectType.AngryRecoverySpeedUp:
                // AngryRecoverySpeedUp, RecoveryAngryOnce and RecoveryAngryDuring further down
                // each build a different class.
                effectBase = new PassiveSkillEffectAngryRecoverySpeedUp();
                break;
            //治疗效果百分比增加
            case PassiveSkillEffectType.BeCureAddPercent:
            case PassiveSkillEffectType.BeCureReducePercent:
                // Raised and lowered received cure share one class. ImmueBeCureReducePercent
                // further down has a separate class.
                effectBase = new PassiveSkillEffectBeCureAddPercent();
                break;
            //无视闪避	
            case PassiveSkillEffectType.IgnoreMiss:
                // IgnoreMiss is one-to-one, with no lowering counterpart.
                effectBase = new PassiveSkillEffectIgnoreMiss();
                break;
            //无视魔防	
            case PassiveSkillEffectType.IngnoreSpellDef:
                // The enum value is spelled IngnoreSpellDef while the class is
                // PassiveSkillEffectIgnoreSpellDef. Both names have to stay as written for this
                // mapping to compile.
                effectBase = new PassiveSkillEffectIgnoreSpellDef();
                break;
            //恢复怒气
            case PassiveSkillEffectType.RecoveryAngryOnce:
                effectBase = new PassiveSkillEffectRecoveryAngryOnce();
                break;
            //降低伤害+3-降低自身总生命值的百分比
            case PassiveSkillEffectType.ReduceTotalHpPercent:
            case PassiveSkillEffectType.ReduceTotalHpPercent1:
                // ReduceTotalHpPercent and ReduceTotalHpPercent1 share a class. The building
                // variant on the next case, and RandmonRealHurt further down, each build their
                // own.
                effectBase = new PassiveSkillEffectReduceTotalHpPercent();
                break;
            //降低建筑物受到伤害减少总生命值的百分比
            case PassiveSkillEffectType.ReduceTotalHpPercentBuilding:
                effectBase = new PassiveSkillEffectReduceTotalHpPercentBuilding();
                break;
            //降低当前生命值百分比
            case PassiveSkillEffectType.ReduceCurHpPercent:
                // The current-HP percentage type uses a different class from the total-HP
                // percentage types just above.
                effectBase = new PassiveSkillEffectReduceCurHpPercent();
                break;
            //反伤
            case PassiveSkillEffectType.ReflectionHurt:
                effectBase = new PassiveSkillEffectReflectionHurt();
                // ReflectionHurt and ReflectSkillHurt build separate classes. So do
                // ReflectionCommonHurtNew and ReflectionSkillHurtNew later on.
                break;
            //技能反弹
            case PassiveSkillEffectType.ReflectSkillHurt:
                effectBase = new PassiveSkillEffectReflectSkillHurt();
                break;
            //技能持续时间提升
            case PassiveSkillEffectType.SkillDuringTimeAdd:
                effectBase = new PassiveSkillEffectSkillDuringTimeAdd();
                break;
            //技能消耗
            case PassiveSkillEffectType.SkillCostDown:
            case PassiveSkillEffectType.SkillCostUp:
                // SkillCostDown and SkillCostUp both build PassiveSkillEffectSkillCostDown, so the
                // class name alone does not show the direction.
                effectBase = new PassiveSkillEffectSkillCostDown();
                break;
            //免debuff	
            case PassiveSkillEffectType.ImmuneDebuff:
                effectBase = new PassiveSkillEffectImmuneDebuff();
                // ImmuneDebuff has its own class, separate from ClearDebuff, ClearDebuffAndCure
                // and the Immue* entries further down.
                break;
            //震荡
            case PassiveSkillEffectType.Stun:
                effectBase = new PassiveSkillEffectStun();
                break;
            //沉默
            case PassiveSkillEffectType.Slient:
                effectBase = new PassiveSkillEffectSlient();
                break;
            //封印
            case PassiveSkillEffectType.Imprison:
            case PassiveSkillEffectType.ImprsionCanotClear:
                // Imprison and ImprsionCanotClear both produce one class. Any difference between
                // them reaches it through the param.
                effectBase = new PassiveSkillEffectImprison();
                break;
            //护盾
            case PassiveSkillEffectType.Shield:
                effectBase = new PassiveSkillEffectShield();
                // Shield, PhysicShield and MagicShield each map to a distinct class.
                break;
            //击退
            case PassiveSkillEffectType.BeatBack:
                effectBase = new PassiveSkillEffectBeatBack();
                break;
            //火箭	
            case PassiveSkillEffectType.FireArrow:
                effectBase = new PassiveSkillEffectFireArrow();
                break;
            //将自己的普通攻击转换成魔法攻击
            case PassiveSkillEffectType.ChangeCommonAtkToSpellAtk:
                effectBase = new PassiveSkillEffectChangeCommonAtkToSpellAtk();
                // Converting common attacks and MakeSpellHurt are separate one-to-one entries.
                // MakeSpellCommonHurt near the end builds yet another class.
                break;
            //进行魔法伤害
            case PassiveSkillEffectType.MakeSpellHurt:
                effectBase = new PassiveSkillEffectMakeSpellHurt();
                break;
            //看望镜 
            case PassiveSkillEffectType.SightTelescope:
                effectBase = new PassiveSkillEffectSightTelescope();
                break;
            //魔法球
            case PassiveSkillEffectType.MagicBall:
                effectBase = new PassiveSkillEffectMagicBall();
                break;
            //光环
            case PassiveSkillEffectType.Halo:
            case PassiveSkillEffectType.Halo2:
                // Halo and Halo2 share one class.
                effectBase = new PassiveSkillEffectHalo();
                break;
            //物理护盾
            case PassiveSkillEffectType.PhysicShield:
                effectBase = new PassiveSkillEffectPhysicShield();
                break;
            //魔法护盾
            case PassiveSkillEffectType.MagicShield:
                effectBase = new PassiveSkillEffectMagicShield();
                break;
            //范围攻击	
            case PassiveSkillEffectType.AreaEffect:
                effectBase = new PassiveSkillEffectAreaEffect();
                // AreaEffect and AddSunlightNum are one-to-one. FamilyALLAddSunlightNum further
                // down uses a different class.
                break;
            //增加阳光
            case PassiveSkillEffectType.AddSunlightNum:
                effectBase = new PassiveSkillEffectAddSunlight();
                break;
            //全部友方单位移动速度增加
            case PassiveSkillEffectType.FamilyAddMoveSpeed:
                effectBase = new PassiveSkillEffectFamilyAddMoveSpeed();
                // Each Family type from here through FamilyALLAddSunlightNum sits alone on its
                // case, with no down counterpart. FamilyAddOneLeaf is the one whose class has no
                // Family prefix.
                break;
            //全部友方单位命中率增加
            case PassiveSkillEffectType.FamilyHitRateAdd:
                effectBase = new PassiveSkillEffectFamilyHitRateAdd();
                break;
            //所有友方造成的物理伤害增加
            case PassiveSkillEffectType.FamilyAddCommonHurt:
                effectBase = new PassiveSkillEffectFamilyAddCommonHurt();
                break;
            //所有友方一级物防和魔防增加
            case PassiveSkillEffectType.FamilyAddALLDef:
                effectBase = new PassiveSkillEffectFamilyAllAddDef();
                break;
            //所有友方攻击速度增加
            case PassiveSkillEffectType.FamilyAddAtkSpeed:
                effectBase = new PassiveSkillEffectFamilyAddAtkSpeed();
                break;
            //所有友方暴击率增加
            case PassiveSkillEffectType.FamilyCriticalRateAdd:
                effectBase = new PassiveSkillEffectFamilyCriticalRateAdd();
                break;
            //所有友方全部伤害增加
            //技能增幅
            case PassiveSkillEffectType.FamilyAddAllHurt:
                effectBase = new PassiveSkillEffectFamilyAddAllHurt();
                break;
            //新手长叶子
            case PassiveSkillEffectType.FamilyAddOneLeaf:
                effectBase = new PassiveSkillEffectAddOneLeaf();
                break;
            //所有友方的自然值增加
            case PassiveSkillEffectType.FamilyALLAddSunlightNum:
                effectBase = new PassiveSkillEffectFamilyALLAddSunlight();
                break;
            //受到伤害给友方回血
            case PassiveSkillEffectType.BeHurtToHpGiveSelf:
                effectBase = new PassiveSkillEffectFamilyBeHurtToHpGiveSelf();
                // From here through FarAddSkillHurt the enum values lack the Family prefix while
                // the classes carry it. Search by class name, not enum name, when tracing these.
                break;
            //进20%增加更多普通攻击伤害
            case PassiveSkillEffectType.NearAddCommonHurt:
                effectBase = new PassiveSkillEffectFamilyNearAddCommonHurt();
                break;
            //远20%增加更多技能伤害
            case PassiveSkillEffectType.FarAddSkillHurt:
                effectBase = new PassiveSkillEffectFamilyFarAddSkillHurt();
                break;
            //死亡掉落骷髅头
            case PassiveSkillEffectType.GetOneSkullHead:
                effectBase = new PassiveSkillEffectGetOneSkullHead();
                // Each entry from here to the spell-talent group maps one type to one class.
                break;
            //强化召唤物
            case PassiveSkillEffectType.StrengthenSummon:
                effectBase = new PassiveSkillEffectStrengthenSummon();
                break;
            //变大树
            case PassiveSkillEffectType.ChooseBigHomeMesh:
                effectBase = new PassiveSkillEffectChooseBigHomeMesh();
                break;
            //清空BUFF
            case PassiveSkillEffectType.ClearBuff:
                effectBase = new PassiveSkillEffectClearBuff();
                // ClearBuff and ClearBuffAndHitHurt build different classes. ClearBuffAddDamage
                // further down is a third, separate class.
                break;
            //清空BUFF触发伤害加成
            case PassiveSkillEffectType.ClearBuffAndHitHurt:
                effectBase = new PassiveSkillEffectClearBuffAndHitHurt();
                break;
            //进入盔甲形态
            case PassiveSkillEffectType.EnterArmorState:
                effectBase = new PassiveSkillEffectEnterArmorState();
                break;
            //扣除光球生命
            case PassiveSkillEffectType.TotalHpReduce:
                effectBase = new PassiveSkillEffectTotalHpReduce();
                break;
            //血族
            case PassiveSkillEffectType.VampireEffect:
                effectBase = new PassiveSkillEffectVampireEffect();
                break;
            //根据阳光切换大小树
            case PassiveSkillEffectType.ToBigOrSmall:
                effectBase = new PassiveSkillEffectToBigOrSmall();
                break;
            //进入蓝太阳形态
            case PassiveSkillEffectType.GetCangEnergy:
                effectBase = new PassiveSkillEffectGetCangEnergy();
                // GetCangEnergy and GetRedEnergy each build their own class.
                break;
            //进入红太阳形态
            case PassiveSkillEffectType.GetRedEnergy:
                effectBase = new PassiveSkillEffectGetRedEnergy();
                break;
            //闪电状态
            case PassiveSkillEffectType.SelfLightningState:
                effectBase = new PassiveSkillEffectSelfLightningState();
                break;
            //魔法天赋暴击
            case PassiveSkillEffectType.SpellCriticalRateAdd:
            case PassiveSkillEffectType.SpellCriticalRateDown:
                // The three spell-talent rates (critical, resist, penetrate) each pair an Add with
                // a Down type on one class.
                effectBase = new PassiveSkillEffectSpellCriticalRateAdd();
                break;
            //魔法天赋抵抗
            case PassiveSkillEffectType.SpellResistRateAdd:
            case PassiveSkillEffectType.SpellResistRateDown:
                effectBase = new PassiveSkillEffectSpellResistRateAdd();
                break;
            //魔法天赋穿透
            case PassiveSkillEffectType.SpellPenetrateRateAdd:
            case PassiveSkillEffectType.SpellPenetrateRateDown:
                effectBase = new PassiveSkillEffectSpellPenetrateRateAdd();
                break;
            //下蛋虫仇恨
            case PassiveSkillEffectType.PreventOtherComeBack:
                effectBase = new PassiveSkillEffectPreventOtherComeBack();
                // The LayEggs-related entries from here to SyncMaxHp are all one-to-one.
                // LayEggsMineAddPassiveSkill near the end builds another class again.
                break;
            //下蛋虫地雷
            case PassiveSkillEffectType.LayEggsMineHurt:
                effectBase = new PassiveSkillEffectLayEggsMineHurt();
                break;
            //下蛋虫地雷治疗
            case PassiveSkillEffectType.LayEggsMineCure:
                effectBase = new PassiveSkillEffectLayEggsMineCure();
                break;
            //下蛋虫同步生命
            case PassiveSkillEffectType.SyncMaxHp:
                effectBase = new PassiveSkillEffectSyncMaxHp();
                break;
            //铁罐头获取机械骨骰子
            case PassiveSkillEffectType.GetThornNailBlade:
                effectBase = new PassiveSkillEffectGetThornNailBlade();
                break;
            //铁罐头机械骨骰子效果
            case PassiveSkillEffectType.AddArmorOneBuff:
                effectBase = new PassiveSkillEffectAddArmorOneBuff();
                break;
            //颜料机1：蓝 加攻击力
            case PassiveSkillEffectType.PigmentBlue:
                effectBase = new PassiveSkillEffectPigmentBlue();
                // The four Pigment types each build a separate class, including PigmentTuning.
                break;
            // 颜料机2：红 加无视物防
            case PassiveSkillEffectType.PigmentRed:
                effectBase = new PassiveSkillEffectPigmentRed();
                break;
            //颜料机3：黄 加无视魔防
            case PassiveSkillEffectType.PigmentYellow:
                effectBase = new PassiveSkillEffectPigmentYellow();
                break;
            //颜料机效果修改满了一格要做什么
            case PassiveSkillEffectType.PigmentTuning:
                effectBase = new PassiveSkillEffectPigmentTuning();
                break;
            //生命值小于某个值的敌人立即清除
            case PassiveSkillEffectType.WhenTargetHpLessKillTarget:
                effectBase = new PassiveSkillEffectWhenTargetHpLessKillTarget();
                // HpMinWithOne and WhenTargetHpLessKillTarget are separate one-to-one entries.
                break;
            //鸦片：杀敌血量少于900自刎
            case PassiveSkillEffectType.HpMinWithOne:
                effectBase = new PassiveSkillEffectHpMinWithOne();
                break;
            //变成狂战士
            case PassiveSkillEffectType.ChangeLeaderSKill:
                effectBase = new PassiveSkillEffectChangeLeaderSKill();
                break;
            //烟火僵尸烟火陷阱效果
            case PassiveSkillEffectType.FireworkEffect:
                effectBase = new PassiveSkillEffectFireworkEffect();
                break;
            //小蜜蜂减阳光
            case PassiveSkillEffectType.ClearSun:
                effectBase = new PassiveSkillEffectClearSun();
                break;
            //死特就召唤
            case PassiveSkillEffectType.SummonCloneWithDead:
                effectBase = new PassiveSkillEffectSummonCloneWithDead();
                // SummonCloneWithDead and SummonCloneWithArmy build different classes.
                break;
            //召唤一个跟自己等级相同的分身
            case PassiveSkillEffectType.SummonCloneWithArmy:
                effectBase = new PassiveSkillEffectSummonCloneWithArmy();
                break;
            //改变最大生命
            case PassiveSkillEffectType.ChangeTotalHpUp:
            case PassiveSkillEffectType.ChangeTotalHpDown:
                // ChangeTotalHpUp and ChangeTotalHpDown share PassiveSkillEffectChangeTotalHp.
                effectBase = new PassiveSkillEffectChangeTotalHp();
                break;
            //清除弱化效果和治疗
            case PassiveSkillEffectType.ClearDebuffAndCure:
                effectBase = new PassiveSkillEffectClearDebuffAndCure();
                break;
            //四火之神显示火圈
            case PassiveSkillEffectType.AddFlameNum:
                effectBase = new PassiveSkillEffectAddFlameNum();
                break;
            //四火之神吃火种治疗
            case PassiveSkillEffectType.FlameCureLeader:
                effectBase = new PassiveSkillEffectFlameCureLeader();
                break;
            //变成主天活死尸复活和变小树效果
            case PassiveSkillEffectType.ResurrectZhiTian:
                effectBase = new PassiveSkillEffectResurrectZhiTian();
                break;
            //不能被uniy复活
            case PassiveSkillEffectType.CannotBeResurrect:
                effectBase = new PassiveSkillEffectCannotBeResurrect();
                break;
            //自己添加被动技能
            case PassiveSkillEffectType.AddPassiveSkill:
                effectBase = new PassiveSkillEffectAddPasssiveSkill();
                // The class name has a tripled s in Passsive and must be used as written.
                break;
            //指挥部显示嘲讽
            case PassiveSkillEffectType.AreaTaunt:
                // From here on many class names drop the Effect segment, and DisappearToTarget has
                // no prefix at all. The assignment to effectBase still requires every one of them
                // to be assignable to PassiveSkillEffectBase.
                effectBase = new PassiveSkillAreaTaunt();
                break;
            //所有友军+2攻击，玫瑰僵尸+4攻击
            case PassiveSkillEffectType.AddCommonAtkAndSpellAtkBySun:
                effectBase = new PassiveSkillAddCommonAtkAndSpellAtkBySun();
                break;
            //触发骑兵冲锋
            case PassiveSkillEffectType.TriggerRiderRush:
                effectBase = new PassiveSkillTriggerRiderRush();
                break;
            //我方释放技能时消耗阳光增加对方技能伤害
            case PassiveSkillEffectType.SameSideCostSunOtherSideSkillHurt:
                effectBase = new PassiveSkillSameSideCostSunOtherSideSkillHurt();
                break;
            //阴阳师技能给自己加阳光，给其他阴阳师减阳光
            case PassiveSkillEffectType.AddAndReduceSunByFengChenFamily:
                effectBase = new PassiveSkillAddAndReduceSunByFengChenFamily();
                break;
            ///风尘天赋免震荡
            case PassiveSkillEffectType.ImmueStun:
                // The three Immue* talent types each build a separate class. ImmueTaunt,
                // ImmueReduceAtkSpeed and ImmueReduceMoveSpeed further down follow the same
                // one-to-one rule.
                effectBase = new PassiveSkillImmueStun();
                break;
            ///风尘天赋免沉默
            case PassiveSkillEffectType.ImmueSlient:
                effectBase = new PassiveSkillImmueSlient();
                break;
            ///风尘天赋免封印
            case PassiveSkillEffectType.ImmueImprsion:
                effectBase = new PassiveSkillImmueImprsion();
                break;
            //减少、增加技能冷却时间
            case PassiveSkillEffectType.ReduceSkillCd:
            case PassiveSkillEffectType.AddSkillCd:
                // ReduceSkillCd and AddSkillCd share PassiveSkillReduceSkillCd. ReduceCurCD
                // further down has its own class.
                effectBase = new PassiveSkillReduceSkillCd();
                break;
            //复制宿敌的天赋
            case PassiveSkillEffectType.CloneTalentSkillToSameSide:
                effectBase = new PassiveSkillCloneTalentSkillToSameSide();
                // CloneTalentSkillToSameSide, RandomPassiveSkill and CopyLeaderSkill each build a
                // different class.
                break;
            //宿敌随机天赋
            case PassiveSkillEffectType.RandomPassiveSkill:
                effectBase = new PassiveSkillRandomTalentSkill();
                break;
            //自己反伤变成给宿敌回血
            case PassiveSkillEffectType.ConvertHurtToCureToSameSide:
                effectBase = new PassiveSkillConvertHurtToCureToSameSide();
                break;
            //反伤普通伤害3.0
            case PassiveSkillEffectType.ReflectionCommonHurtNew:
                effectBase = new PassiveSkillReflectionCommonHurtNew();
                break;
            //反伤技能伤害3.0
            case PassiveSkillEffectType.ReflectionSkillHurtNew:
                effectBase = new PassiveSkillReflectionSkillHurtNew();
                break;
            case PassiveSkillEffectType.AddGhostMonsterX:
            case PassiveSkillEffectType.ReduceGhostMonsterX:
                // Each ghost-monster axis pairs its Add and Reduce types on one class. The class
                // names are spelled Mosnter and Ghoster and must be used as written.
                effectBase = new PassiveSkillAddGhostMosnterX();
                break;
            case PassiveSkillEffectType.AddGhostMonsterY:
            case PassiveSkillEffectType.ReduceGhostMonsterY:
                effectBase = new PassiveSkillAddGhosterMonsterY();
                break;
            case PassiveSkillEffectType.AddGhostMonsterZ:
            case PassiveSkillEffectType.ReduceGhostMonsterZ:
                effectBase = new PassiveSkillAddGhosterMonsterZ();
                break;
            case PassiveSkillEffectType.AddGhostMonsterBaseAngry:
                // Only an Add value exists for the ghost-monster base angry type.
                effectBase = new PassiveSkillAddGhostMonsterAngry();
                break;
            case PassiveSkillEffectType.ReduceBadBuffOrEffectDuringTimePercent:
                // Reducing bad-effect duration and, further down, reducing bad-effect cast
                // probability build unrelated classes.
                effectBase = new PassiveSkillReduceBadEffectDuringTime();
                break;
            //恢复死亡主天赋的次数怪阳光劫匪
            case PassiveSkillEffectType.CureWithDeathTeam:
                effectBase = new PassiveSkillEffectCureWithDeathTeam();
                break;
            //减少怪心情天赋
            case PassiveSkillEffectType.ImmueBeCureReducePercent:
                effectBase = new PassiveSkillImmueBeCureReducePercent();
                break;
            //改变队长, 主天怪产品需求
            case PassiveSkillEffectType.ChangeLeaderMesh:
            case PassiveSkillEffectType.ChangeBigHomeMesh:
                // ChangeLeaderMesh and ChangeBigHomeMesh share PassiveSkillChangeMesh.
                // ChooseBigHomeMesh earlier builds a different class.
                effectBase = new PassiveSkillChangeMesh();
                break;
            //免嘲讽
            case PassiveSkillEffectType.ImmueTaunt:
                effectBase = new PassiveSkillImmueTaunt();
                break;
            //减少增加Debuff的概率
            case PassiveSkillEffectType.ReduceBadBuffOrEffectCastProbability:
                effectBase = new PassiveSkillIgnoreDebuffProbability();
                break;
            //降低真实血量
            case PassiveSkillEffectType.ReduceRealDamagePercent:
                effectBase = new PassiveSkillReduceRealDamagePercent();
                break;
            //贪婪场景消失换指挥部
            case PassiveSkillEffectType.TowerDefenseDisppear:
                // TowerDefenseDisppear builds DisappearToTarget, the only class here without a
                // PassiveSkill prefix.
                effectBase = new DisappearToTarget();
                break;
            //随机扣除怪物百分比血量
            case PassiveSkillEffectType.RandmonRealHurt:
                effectBase = new PassiveSkillEffectReduceTotalHpRandomPercent();
                break;
            //降低3技能的
            case PassiveSkillEffectType.ClearDebuff:
                effectBase = new PassiveSkillEffectClearDebuff();
                break;
            //死亡后叛变独特的守卫箭塔天赋
            case PassiveSkillEffectType.Special_ShiJi_Death:
                // The enum value Special_ShiJi_Death builds PassiveSkillEffectSpecailShiJI,
                // spelled as it stands.
                effectBase = new PassiveSkillEffectSpecailShiJI();
                break;
            //增加能量
            case PassiveSkillEffectType.AddEn:
                effectBase = new PassiveSkillEffectAddEnergy();
                break;
            //免疫攻击速度降低
            case PassiveSkillEffectType.ImmueReduceAtkSpeed:
                effectBase = new PassiveSkillImmueReduceAtkSpeed();
                break;
            //免受移动速度降低
            case PassiveSkillEffectType.ImmueReduceMoveSpeed:
                effectBase = new PassiveSkillImmueReduceMoveSpeed();
                break;
            //技能加hp，但剧情测试用加hp
            case PassiveSkillEffectType.RecoveryHpBySpell:
                effectBase = new PassiveSkillEffectReocoveryHpOnceBySpell();
                break;
            //清除道伤害增加
            case PassiveSkillEffectType.ClearBuffAddDamage:
                effectBase = new PassiveSkillClearBuffAddDamage();
                break;
            //触发长矛僵尸第可攻击次数增加
            case PassiveSkillEffectType.TriggerSpearmanFeature:
                effectBase = new PassiveSkillEffectSpearmanFeature();
                break;
            case PassiveSkillEffectType.HurtAndCure:
                // HurtAndCure, AddHurtByDebuffCount and HurtAndCureSelf are one-to-one entries
                // with no comments of their own. Their class names match their enum names.
                effectBase = new PassiveSkillEffectHurtAndCure();
                break;
            case PassiveSkillEffectType.AddHurtByDebuffCount:
                effectBase = new PassiveSkillEffectAddHurtByDebuffCount();
                break;
            case PassiveSkillEffectType.HurtAndCureSelf:
                effectBase = new PassiveSkillEffectHurtAndCureSelf();
                break;
            //下蛋虫玩家版增加减伤
            case PassiveSkillEffectType.LayEggsMineAddPassiveSkill:
                effectBase = new PassiveSkillEffectLayEggsMineAddPassiveSkill();
                break;
            //减少当前技能时间
            case PassiveSkillEffectType.ReduceCurCD:
                effectBase = new PassiveSkillEffectReduceCurCD();
                break;
            //复制宿敌天赋
            case PassiveSkillEffectType.CopyLeaderSkill:
                effectBase = new PassiveSkillEffectCopyLeaderSkill();
                break;
            //十二难技能可以攻击建筑物
            case PassiveSkillEffectType.MakeSpellCommonHurt:
                effectBase = new PassiveSkillEffectSpellCommonAtk();
                break;
            //九州的延迟刷怪
            case PassiveSkillEffectType.JiuZhouFamilyDelaySummon:
                // The two delayed-summon types, one for units and one for buildings, build
                // separate classes.
                effectBase = new PassiveSkillEffectDelaySummon();
                break;
            // 九州的延迟刷建筑
            case PassiveSkillEffectType.JiuZhouFamilyDelaySummonBuild:
                effectBase = new PassiveSkillEffectDelaySummonBuild();
                break;
            //九十八难 自己伤害转治疗 治疗阵营阳光
            case PassiveSkillEffectType.ConvertSideHurtToCureToSameSide:
                effectBase = new PassiveSkillConvertSideHurtToCureToSameSide();
                break;
            //回复怒气
            case PassiveSkillEffectType.RecoveryAngryDuring:
                effectBase = new PassiveSkillEffectRecoveryAngryDuring();
                break;
            //九十八难 烈火降魔每次加25阳光
            case PassiveSkillEffectType.FurinkazanAdd:
                effectBase = new PassiveSkillEffectFurinkazanAdd();
                break;
            // 血量分摊
            case PassiveSkillEffectType.ShareHurt:
                // From ShareHurt to the end, class names put an underscore after
                // PassiveSkillEffect.
                effectBase = new PassiveSkillEffect_ShareHurt();
                break;
            // 牵引术
            case PassiveSkillEffectType.TransferHurt:
                effectBase = new PassiveSkillEffect_TransferHurt();
                break;
            case PassiveSkillEffectType.TownSpirit:
                effectBase = new PassiveSkillEffect_TownSpirit();
                break;
            case PassiveSkillEffectType.HPAddBySun:
                effectBase = new PassiveSkillEffect_HPAddBySun();
                break;
            case PassiveSkillEffectType.HurtBySunAndHp:
                effectBase = new PassiveSkillEffect_HurtBySunAndHp();
                break;
            case PassiveSkillEffectType.AddHurtAndAddCure:
                effectBase = new PassiveSkillEffect_AddHurtAndAddCure();
                break;
            case PassiveSkillEffectType.SpecialMaoLiMaster:
                effectBase = new PassiveSkillEffect_SpecialMaoLiMaster();
                break;
            case PassiveSkillEffectType.ConsumeAndAddSunLight:
                // This is the last case. A new effect type needs its own case added inside this
                // switch; otherwise it falls through with effectBase still null.
                effectBase = new PassiveSkillEffect_ConsumeAndAddSunLight();
                break;
        }

        // Each case above assigns a new object, so this test fails only when the type matched no
        // case.
        if (effectBase != null)
        {
            // Init runs after construction and before the object is returned, so a caller never
            // receives an effect that has not been set up. The factory reads only m_effectType
            // itself. teamIndex, the full param, conditionBase and mgr are passed through to Init
            // unchanged.
            effectBase.Init(teamIndex, effectParam, conditionBase, mgr);
        }

        // Returns either the initialized effect or null. There is no exception for an unknown
        // type, so a type with no case here quietly yields null and callers must check for it.
        return effectBase;
    }
}
