/*
 * Scatters mines at random spots near the target unit, on behalf of the opposing side. Activation
 * itself does nothing; OnUpdate waits until the battle's OutthrowMgr exists, then places the mines
 * once. The parameter string supplies the mine count in its first entry and a value passed through
 * to each mine in its second. Spots rejected by the map test are retried, and the total number of
 * attempts is capped at 200.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PassiveSkillEffectLayEggsMineAddPassiveSkill : PassiveSkillEffectBase
{
    private OutthrowMgr outThrowMgr;
    /// <summary>
    /// Set after the one-time placement, so later updates return at once.
    /// </summary>
    private bool m_isActivie;
    private float m_x;
    private float m_y;
    private float m_w;
    private float m_h;


    public PassiveSkillEffectLayEggsMineAddPassiveSkill()
    {

    }
    public override void Init(int teamIndex, PassiveSkillEffectParam effectParam, PassiveSkillConditionBase conditionBase, PassiveSkillMgr passiveSkillMgr)
    {
        base.Init(teamIndex,effectParam,conditionBase,passiveSkillMgr);
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        
    }
    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        if (m_isActivie)
            return;

        outThrowMgr = m_battleModule.GetOutThrowMgr();
        if (outThrowMgr != null)
        {
            // Calls the parameterless overload below, not the base SetActive(int).
            SetActive();
            m_isActivie = true;
        }
    }

    private void SetActive()
    {
        outThrowMgr = m_battleModule.GetOutThrowMgr();
        int unitId = m_desUnitIndex;
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        // The mines belong to the side opposite the target; a unit on neither Side1 nor Side2
        // leaves Side1 as the default.
        SideIdType sideId = SideIdType.Side1;
        if (unit.SideId == SideIdType.Side1)
            sideId = SideIdType.Side2;
        else if (unit.SideId == SideIdType.Side2)
        {
            sideId = SideIdType.Side1;
        }

        OutThrowParam param = new OutThrowParam();
        param.m_param = m_effectParam.m_param;
        param.m_outType = OutThrowEnum.Out_MineAddPassiveSkill;
        // Index 0 is the mine count and index 1 is passed to AddOutThrow; with fewer than two
        // entries, the indexing below throws.
        List<float> paramList = GUtil.ConvertStrToFloatList(m_effectParam.m_param);
        int range = 50;
        int lenth = 80;
        int curCount=0;
        if (outThrowMgr != null)
        {
            for (int i = 0; i < paramList[0]; i++)
            {
                // curCount rises on rejected tries too, so if most spots fail, fewer than the
                // requested count are placed.
                if (curCount >= 200)
                    break;
                float random = LogicRandom.Random(0, lenth);
                float randomY = LogicRandom.Random(5, range);
                curCount++;
                // The x offset is shifted down by 25 (range/2 in integer math); a roll of 10
                // becomes -15.
                random -= range / 2;

                // For Side2 units both offsets are mirrored, placing the mines on the opposite
                // side of the unit.
                if (unit.SideId == SideIdType.Side2)
                {
                    random = -random;
                    randomY = -randomY;
                }
                Vector3 destPos = new Vector3(unit.LogicPos.x + random, unit.LogicPos.y, unit.LogicPos.z + randomY);
                bool isCanBirthPos = m_battleModule.GetAstarMapMgr().TestTeamCells3(destPos);
                if (!isCanBirthPos)
                {
                    // Decrementing i retries the same mine slot after a spot fails the map test.
                    i--;
                    continue;
                }
                // The spot is snapped to the first position GetTestCanBirthPos returns for the
                // mine's side.
                destPos = m_battleModule.GetMapHelper().GetTestCanBirthPos(destPos, sideId)[0];
                outThrowMgr.AddOutThrow(unit, destPos, 600, sideId, paramList[1], OutThrowEnum.Out_MineAddPassiveSkill, param);
           }
       }
    }
}
