/*
 * Keeps a history of full-screen module UIs and a separate LIFO of overlay panels that respond to
 * the escape key. ActivateUI gates a request through CheckModule, then _ActivateUI notifies the
 * outgoing top screen, GoToUI destroys every registered overlay and builds the new screen through
 * a per-type loader, and the returned record is pushed. BackUI pops the top record and rebuilds
 * the one beneath it from its saved type and parameter, while BackProcedure discards records down
 * to the nearest procedure-level screen and rebuilds that. Overlays register with PushESC and
 * unregister with PopESC, and EscCallback forwards an escape press to the topmost one. Records
 * hold screen handlers only through WeakReference, so a handler whose target has been collected is
 * skipped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Msg;

public class JumpTo : MonoBehaviour
{
    /// <summary>
    /// History of module screens, top being the one on display. Each record keeps its EUIType and
    /// open parameter so it can be rebuilt later; enBuild clears the stack, so when present it sits
    /// at the bottom.
    /// </summary>
    private Stack<ActiveModuleUIData> m_moduleUIStack = new Stack<ActiveModuleUIData>();
    /// <summary>
    /// Overlay panels registered through PushESC, newest on top. GoToUI destroys their GameObjects
    /// and empties this stack on every module switch, including the rebuilds done by BackUI and
    /// BackProcedure.
    /// </summary>
    private Stack<InnerActiveUIData> m_innerUIStack = new Stack<InnerActiveUIData>();
    /// <summary>
    /// Type most recently requested through ActivateUI. It is set before loading starts, reset to
    /// None by BackUI, and left alone when CheckModule rejects the request.
    /// </summary>
    private EUIType m_nextUI = EUIType.None;
    public EUIType GetNextUIType()
    {
        return m_nextUI;
    }
    /// <summary>
    /// One entry of the module history. Procedure loaders (build, battle, league, league PVE,
    /// global war) return records with m_uiGo and m_jumper still null, so for those entries BackUI
    /// logs its null2 error and no CallWhenJump is made.
    /// </summary>
    private class ActiveModuleUIData
    {
        public EUIType m_uiType = EUIType.None;
        public object m_param = null;
        public GameObject m_uiGo = null;
        /// <summary>
        /// Weak handle to the screen's IJumper, so this record does not keep the component alive;
        /// Target becomes null once it is collected.
        /// </summary>
        public System.WeakReference m_jumper = null;//IJumper
    }
    private class InnerActiveUIData
    {
        public GameObject m_uiGo = null;
        /// <summary>
        /// Weak handle to the panel's IEscHandler; EscCallback ignores it once Target is null.
        /// </summary>
        public System.WeakReference m_escCallback = null;
    }
    /// <summary>
    /// Only enNotJoinLeague, enLeague, enGlobalWar and enFamilyWar are gated, each by its feature
    /// state having to equal 3; every other type passes. reason is written only on failure.
    /// Example: enLeague with GetLeagueFuncState() returning 2 gives false and a localized prompt
    /// in reason, while enShop returns true with reason untouched.
    /// </summary>
    private bool CheckModule(EUIType uiType,ref string reason)
    {
        // enNotJoinLeague and enLeague share the league feature state, so both are blocked
        // together.
        if (uiType == EUIType.enNotJoinLeague || uiType == EUIType.enLeague)
        {
            if (GameConfig.GetLeagueFuncState() != 3)
            {
                reason = MultiLanguageUtil.ConvertLanguage("该功能准备中，敬请期待");
                return false;
            }
        }

        if (uiType == EUIType.enGlobalWar)
        {
            if (GameConfig.GetGlobalWarFuncState() != 3)
            {
                reason = MultiLanguageUtil.ConvertLanguage("该功能准备中，敬请期待");
                return false;
            }
        }

        if (uiType == EUIType.enFamilyWar)
        {
            if (GameConfig.GetFamilyWarFuncState() != 3)
            {
                reason = MultiLanguageUtil.ConvertLanguage("该功能准备中，敬请期待");
                return false;
            }
        }

        return true;
    }
    /// <summary>
    /// Public entry for opening a module screen. A rejected request shows the prompt and logs,
    /// leaving both stacks unchanged. Inside the Build procedure, enBuild without a force-refresh
    /// IntoBuildParam is handled as a step back rather than a reload. Example: while in Build,
    /// ActivateUI(enBuild, null) calls BackUI, which pops the top record and rebuilds the one below
    /// it.
    /// </summary>
    public void ActivateUI(EUIType aType ,object value = null)
    {
        string reason = string.Empty;
        if (CheckModule(aType ,ref reason) == false)
        {
            SingletonMgr.GetPop().PopPrompt(reason);
            Debug.LogError(aType.ToString()+reason);
            return;
        }

        // Set before the switch so GetNextUIType reports the target while loaders run; on the
        // BackUI path it is reset to None straight away.
        m_nextUI = aType;
        if (SingletonMgr.GetProcedureMgr().GetCurProcedureType() == ProcedureType.Build)
        {
            if (aType == EUIType.enBuild)
            {
                // The as-cast yields null for any other parameter type, which sends the call to
                // BackUI as well.
                IntoBuildParam param = value as IntoBuildParam;
                if (param != null && param.m_forceRefresh == true)
                {
                    _ActivateUI(aType, value);
                }
                else
                {
                    BackUI();
                }
            }
            else
            {
                _ActivateUI(aType, value);
            }
        }
        else
        {
            _ActivateUI(aType, value);            
        }
    }
 
    /// <summary>
    /// Performs the switch once ActivateUI has approved it: clear history for enBuild, notify the
    /// outgoing screen, build the new one through GoToUI, push the result, then adjust backgrounds.
    /// The previous module's GameObject is not destroyed by this method.
    /// </summary>
    private void _ActivateUI(EUIType aType, object value = null)
    {
        if (aType == EUIType.enBuild)
        {
            // Going to the main scene starts a fresh history, so BackUI can never return past the
            // build record to screens opened before it.
            m_moduleUIStack.Clear();
        }
        // Tell the outgoing top screen it is being left, before the new one is built; a record
        // without a GameObject or with a collected handler is skipped silently.
        if (m_moduleUIStack.Count > 0)
        {
            ActiveModuleUIData curActiveData = m_moduleUIStack.Peek();
            if (curActiveData.m_uiGo != null && curActiveData.m_jumper != null)
            {
                IJumper jumper = curActiveData.m_jumper.Target as IJumper;
                if (jumper != null)
                {
                    jumper.CallWhenJump();
                }                
            }
        }
        Debug.Log("ActivateUI1 ========== begin "+aType+" frame "+Time.frameCount);
        // Loaders return null for enChristmas, enWorldmap, unknown types, and enBuild inside Build
        // without forced refresh; in those cases nothing is pushed and only an error is logged.
        ActiveModuleUIData activeData =  GoToUI(aType, value);
        if (activeData != null)
        {
            Debug.Log("ActivateUI1 end " + aType + " frame " + Time.frameCount);
            m_moduleUIStack.Push(activeData);
        }
        else
        {
            Debug.LogError("ActivateUI2 "+ aType);
        }


        // Runs after the loader. LoadMainScene hides the build background, and this check excludes
        // enBuild, so the background stays hidden for the main scene while ordinary screens get it
        // shown again.
        if(aType != EUIType.enBuild
            && aType != EUIType.enGlobalWar
            && aType != EUIType.enLeague
            && aType != EUIType.enBattleProcedure && SingletonMgr.GetBuildMainUI() != null)
        {
            BuildMainUI mainUI = SingletonMgr.GetBuildMainUI();
            mainUI.ShowBackground();

        }

        // Unlike the check above, this one does not look at the type: whenever the global war
        // module exists its background is shown, for every activated type.
        if (SingletonMgr.GetModuleMgr().GetGlobalWarModule() != null)
        {
            GlobalWarUiMgr globalUiMgr = SingletonMgr.GetModuleMgr().GetGlobalWarModule().GetUIMgr();
            globalUiMgr.ShowBackground();
        }
    }
    /// <summary>
    /// Builds the screen for aType and returns an unpushed record stamped with that type and
    /// parameter. It is shared by _ActivateUI, BackUI and BackProcedure, so every loader must be
    /// able to rebuild its screen from the saved parameter alone.
    /// </summary>
    private ActiveModuleUIData GoToUI(EUIType aType,  object value = null)
    {
        // ToArray takes a snapshot, so destroying panels cannot disturb the loop. Destroy only
        // takes effect at the end of the frame, and the stack is emptied explicitly below instead
        // of waiting for each panel to call PopESC.
        InnerActiveUIData[] data = m_innerUIStack.ToArray();
        for(int i =0;i < data.Length;++i)
        {
            if(data[i].m_uiGo != null)
            {
                GameObject.Destroy(data[i].m_uiGo);
            }
        }

        m_innerUIStack.Clear();
        ActiveModuleUIData activeData =null;
        switch (aType)
        {
            case EUIType.enBuild:
                activeData = LoadMainScene(value);
                break;
            case EUIType.enLeague:
                activeData =LoadLeague(value);
                break;
            case EUIType.enNotJoinLeague:
                activeData = LoadLeagueUIlist(value);
                break;
            case EUIType.enLeaguePve:
                activeData = LoadLeaguePve(value);
                break;
            case EUIType.enBattleProcedure:
                activeData = LoadBattleProcedure(value);
                break;
            case EUIType.enGlobalWar:
                activeData = LoadGlobalWar(value);
                break;
            case EUIType.enEquip:
                activeData = LoadEquipGrow(value);
                break;
            case EUIType.enLeaderInfo:
                activeData = LoadLeaderGrow(value);
                break;
            case EUIType.enLeaderList:
            {
                // The parameter must be a boxed int; any other non-null object throws
                // InvalidCastException when unboxed. Null means leader id 0.
                int PopAccessLeaderID = 0;
                if (value != null)
                {
                    PopAccessLeaderID = (int)value;
                }
                activeData = LoadLeaderList(PopAccessLeaderID);
            }
                break;
            case EUIType.enRaidDungeons:
                activeData = LoadRaidDungeons(value);
                break;
            case EUIType.enEmbattle:
                activeData = LoadEmbattle(value);
                break;
            case EUIType.enWorldmap:
                activeData = LoadWorldmapScene();
                break;
            case EUIType.enReward:
                activeData = LoadRewardUIManager(value);
                break;
            case EUIType.enShop:
                activeData = LoadShopUI(value);
                break;
            case EUIType.enArena:
                activeData = LoadAreaUI(value);
                break;
            case EUIType.enVIP:
                activeData = LoadVIP(value);
                break;
            case EUIType.enRecharge:
                activeData = LoadRecharge(value);
                break;
            case EUIType.enRetinue:
                activeData = LoadRetinue(value);
                break;
            case EUIType.enFamilyWar:
                activeData = LoadFamilyWar(value);
                break;
            // No loader is called here, so the record stays null and _ActivateUI pushes nothing.
            case EUIType.enChristmas:
                break;
            case EUIType.enChineseNewYear:
                activeData = LoadChineseNewYear(value);
                break;
            case EUIType.enCardpackA:
                activeData = LoadCardPackA(value);
                break;
            case EUIType.enCardpackB:
                activeData = LoadCardPackB(value);
                break;
            case EUIType.enCardpackC:
                activeData = LoadCardPackC(value);
                break;
            case EUIType.enCardpackD:
                activeData = LoadCardPackD(value);
                break;
            case EUIType.enFriends:
                activeData = LoadFriends(value);
                break;
            case EUIType.enMail:
                activeData = LoadMailUI(value);
                break;
            case EUIType.enParadeGround:
                // Any parameter that is not JumpParadGroundData becomes null here, and
                // LoadPardeGround then uses its defaults.
                JumpParadGroundData jumpData =value as JumpParadGroundData;
                activeData = LoadPardeGround(jumpData);
                break;
            case EUIType.enActivity:
                activeData = LoadActivityEntranceUI(value);
                break;
            case EUIType.enOperatingActivity:
                activeData = LoadOperatingActivityUI();
                break;
            case EUIType.enInfiniteCity:
                activeData = LoadInfiniteCityUI();
                break;
            case EUIType.enRankingList:
                activeData = LoadRankingListUI();
                break;
            case EUIType.enBag:
                activeData = LoadBagUI();
                break;
            case EUIType.enSpiritAniaml:
                activeData = LoadSpiritAnimalUI(value);
                break;
            case EUIType.enSpiritAniamlEmBattle:
                activeData = LoadSpiritAnimalEmbattleUI(value);
                break;
            case EUIType.enSpiritAnimalSummon:
                activeData = LoadSpiritAnimalSummonUI();
                break;
            case EUIType.enNewServerActivities:
                activeData = LoadNewServerActivities(value);
                break;
            case EUIType.enSeasonInfo:
                activeData = LoadSeasonInfo(value);
                break;
            case EUIType.enGodSoul:
                activeData = LoadGodSoulUI(value);
                break;
            case EUIType.enGlobalArena:
                activeData = LoadGlobalArena();
                break;
            case EUIType.enHeroRecall:
                activeData = LoadHeroBack();
                break;
            case EUIType.enRuins:
                activeData = LoadRuins();
                break;
            case EUIType.enFourSacrifices:
                activeData = LoadFourSacrifices();
                break;
            default:
                // Unlisted types also return null, so the caller logs a second error and pushes
                // nothing.
                Debug.LogError("None of "+ aType);
                break;
        }

        // Loaders never fill these two fields; stamping them here is what lets BackUI and
        // BackProcedure rebuild the screen later with the same arguments.
        if(activeData != null)
        {
            activeData.m_uiType = aType;
            activeData.m_param = value;
        }

        return activeData;
    }

    ///UI界面有动态改变打开信息，在UI界面里面调用
    public void SetSaveData(EUIType aType ,object param)
    {

        // Only the top record can be changed, and only when its type matches, so a screen that has
        // already been covered by another cannot overwrite its saved state. Example: with enShop
        // on top, SetSaveData(enShop, data) replaces the parameter, while SetSaveData(enBag, data)
        // just logs an error.
        if (m_moduleUIStack.Count > 0)
        {
            ActiveModuleUIData activeData = m_moduleUIStack.Peek();
            if (activeData.m_uiType == aType)
            {
                activeData.m_param = param;
            }
            else
            {
                Debug.LogError("SetSaveData 1 "+ aType);
            }
        }
        else
        {
            Debug.LogError("SetSaveData 2 "+ aType);
        }
    }

    ///中途返回到上一个UI界面
    public void BackUI()
    {
        // Clearing this first means GetNextUIType reports None while the previous screen is
        // rebuilt.
        m_nextUI = EUIType.None;
        if (m_moduleUIStack.Count > 0)
        {
            // Example: with [Build, Shop, Bag], Bag is popped and notified, then Shop is rebuilt
            // from its saved parameter, leaving [Build, Shop].
            ActiveModuleUIData activeData = m_moduleUIStack.Pop();

            Debug.Log("BackUI pop "+ activeData.m_uiType +" frame " + Time.frameCount);

            // Only the popped screen is notified; a procedure record has no GameObject or handler,
            // so it always lands in the null2 branch.
            if (activeData.m_uiGo != null && activeData.m_jumper != null)
            {
                IJumper jumper = activeData.m_jumper.Target as IJumper;
                if (jumper != null)
                {
                    jumper.CallWhenJump();
                }
                else
                {
                    Debug.LogError("BackUI null1 "+ activeData.m_uiType + " frame "+Time.frameCount);
                }
            }
            else
            {
                Debug.LogError("BackUI null2 "+ activeData.m_uiType + " frame "+ Time.frameCount);
            }
           

            // The new top stays on the stack; only its live GameObject and handler are refreshed,
            // and its type and parameter are kept. If the loader returns null, for example enBuild
            // inside Build without forced refresh, the record keeps its old handles. Backgrounds
            // are not adjusted here as they are in _ActivateUI.
            if (m_moduleUIStack.Count>0)
            {
                ActiveModuleUIData newActiveData = m_moduleUIStack.Peek();
                ActiveModuleUIData tAmount = GoToUI(newActiveData.m_uiType, newActiveData.m_param);
                if (tAmount != null)
                {
                    newActiveData.m_uiGo = tAmount.m_uiGo;
                    newActiveData.m_jumper = tAmount.m_jumper;
                }
            }
            else
            {
                // Popping the last record leaves nothing to rebuild, so the screen that was popped
                // is not replaced.
                Debug.LogError("BackUI stack empty 1 frame "+ Time.frameCount);
            }


        }
        else
        {
            Debug.LogError("BackUI statck empty 2 frame "+ Time.frameCount);
        }

    }

    public void RegisterJumper(IJumper j)
    {
        
    }

    public void CancelJumper(IJumper j)
    {
        
    }
    ///返回当前界面枚举
    public EUIType GetCurUIType()
    {
        if(m_moduleUIStack.Count > 0)
        {
            ActiveModuleUIData activeData = m_moduleUIStack.Peek();
            return activeData.m_uiType;
        }

        return EUIType.None;
    }

    /// <summary>
    /// Forwards escape only to the topmost overlay and does not pop it; the entry remains until
    /// that panel calls PopESC. The GameObject check uses Unity's overloaded equality, so a
    /// destroyed panel counts as null and is skipped.
    /// </summary>
    public void EscCallback()
    {
        if (m_innerUIStack.Count > 0 )
        {
            InnerActiveUIData activeData = m_innerUIStack.Peek();
            if(activeData.m_uiGo != null && activeData.m_escCallback != null)
            {
                IEscHandler escCallback = activeData.m_escCallback.Target as IEscHandler;
                if (escCallback != null)
                {
                    escCallback.CallWhenEsc();
                }
            }
            
        }
        else
        {
            Debug.LogError("EscCallback");
        }
    }

    public int GetInnerUIStackCount()
    {
        return m_innerUIStack.Count;
    }

    /// <summary>
    /// go must not be null, because its name is read for the log. Duplicates are not checked, so
    /// the same panel pushed twice needs two PopESC calls. The handler is held weakly and is not
    /// kept alive by this stack.
    /// </summary>
    public void PushESC(GameObject go, IEscHandler callback)
    {
        Debug.Log("ESC=== push " + go.name+" "+go.GetHashCode() +" frame "+ Time.frameCount);
        InnerActiveUIData activeData = new InnerActiveUIData();
        activeData.m_uiGo = go;
        activeData.m_escCallback = new System.WeakReference(callback);
        m_innerUIStack.Push(activeData);
    }
    

    /// <summary>
    /// Strict LIFO: a pop happens only when go is the top entry. A mismatch logs and leaves the
    /// stack unchanged, so panels closed out of order stay listed until the next GoToUI empties the
    /// stack.
    /// </summary>
    public void PopESC(GameObject go)
    {
        if(m_innerUIStack.Count > 0)
        {
            InnerActiveUIData activeData = m_innerUIStack.Peek();
            if (activeData.m_uiGo == go)
            {
                Debug.Log("ESC=== pop "+go.name+" " + go.GetHashCode() + " frame " + Time.frameCount);
                m_innerUIStack.Pop();
            }
            else
            {
                Debug.LogError("PopESC 1");
            }
        }
        else
        {
            Debug.LogError("PopESC 2");
        }
    }

    /// <summary>
    /// Drops the top record without notifying its handler or rebuilding anything underneath; an
    /// empty stack only logs.
    /// </summary>
    public void _PopModuleStack()
    {
        if (m_moduleUIStack.Count > 0)
        {
            m_moduleUIStack.Pop();
        }
        else
        {
            Debug.Log("PopModuleStack");
        }
    }

    //退出到流程开始界面
    public void BackProcedure()
    {
        _PopModuleStack();
        while (m_moduleUIStack.Count > 0)
        {
            ActiveModuleUIData activeData = m_moduleUIStack.Peek();
            if (activeData.m_uiType == EUIType.enBuild
                || activeData.m_uiType == EUIType.enBattleProcedure
                || activeData.m_uiType == EUIType.enGlobalWar
                || activeData.m_uiType == EUIType.enLeague
                || activeData.m_uiType == EUIType.enLeaguePve)
            {
                // Rebuilt like in BackUI: only the live handles are refreshed, and the record is
                // left on the stack as the current screen.
                ActiveModuleUIData newActiveData = GoToUI(activeData.m_uiType, activeData.m_param);
                if (newActiveData != null)
                {
                    activeData.m_uiGo = newActiveData.m_uiGo;
                    activeData.m_jumper = newActiveData.m_jumper;
                }
                break;
            }
            else
            {
                m_moduleUIStack.Pop();
            }
        }
    }

    /// <summary>
    /// Most loaders below share one pattern: instantiate the prefab under the GameObject named
    /// UIRoot, add the manager component, initialise it, and return a record that holds the
    /// GameObject and a weak handle to the manager. GameObject.Find searches only active objects,
    /// so UIRoot has to exist and be active.
    /// </summary>
    private ActiveModuleUIData LoadRaidDungeons(object value)
    {
        GameObject UIGameObject = UITools.InstantiateGameObject("ui/RaidDungeons/RaidDungeonsManager", GameObject.Find("UIRoot").transform);
        RaidDungeonsUIManager raidDungeons = UIGameObject.AddComponent<RaidDungeonsUIManager>();

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = UIGameObject;
        activeData.m_jumper = new System.WeakReference(raidDungeons);

        if (value != null)
        {
            // A non-null parameter must be JumpPveData; any other type becomes null here and
            // reading v.Type throws. Types not listed below leave Init uncalled.
            JumpPveData v = value as JumpPveData;
            switch (v.Type)
            {
                case JumpPveData.EPveType.enChapterList:
                    // GetComponent returns the component added just above, so this is the same
                    // instance that raidDungeons refers to.
                    UIGameObject.GetComponent<RaidDungeonsUIManager>().Init(v.IsNormal);
                    break;
                case JumpPveData.EPveType.enLevelInfoList:
                    UIGameObject.GetComponent<RaidDungeonsUIManager>().Init(v.Id,v.IsFight);
                    break;
                case JumpPveData.EPveType.enLevelInfoUI:
                    UIGameObject.GetComponent<RaidDungeonsUIManager>().Init(v.Id,v.IsFight);
                    break;
            }
        }
        else
        {
            UIGameObject.GetComponent<RaidDungeonsUIManager>().Init();
        }
        return activeData;
    }

    private ActiveModuleUIData LoadEmbattle(object value)
    {
        GameObject UIGameObject = UITools.InstantiateGameObject("ui/SetFormation/SetFormationUIManager", GameObject.Find("UIRoot").transform);
        SetFormationUIManager setFormation = UIGameObject.AddComponent<SetFormationUIManager>();
        setFormation.Init(value);
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = UIGameObject;
        activeData.m_jumper = new System.WeakReference(setFormation);
        return activeData;
    }

    private ActiveModuleUIData LoadEquipGrow(object value)
    {
        GameObject equipgo = UITools.InstantiateGameObject("ui/equip/equipNew/EquipUIManager", GameObject.Find("UIRoot").transform);
        EquipUIManager equip = equipgo.AddComponent<EquipUIManager>();

        // Without an IntoEquipUIData parameter the intensify panel is opened, and null is passed
        // as the data argument.
        EquipUIManager.EquipShowPanel uiType = EquipUIManager.EquipShowPanel.EIntensifyPanel;
        IntoEquipUIData pp = value as IntoEquipUIData;
        if(pp != null)
        {
            uiType = pp.m_equipSubPanel;
        }
        equip.Init(uiType, EquipUIManager.EquipShowTypeTab.EAll, value as IntoEquipUIData);

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = equipgo;
        activeData.m_jumper = new System.WeakReference(equip);
        return activeData;
    }

    private ActiveModuleUIData LoadBagUI()
    {
        GameObject go = UITools.InstantiateGameObject("ui/Bag/BagUI", GameObject.Find("UIRoot").transform);
        BagUIMgr bag = go.AddComponent<BagUIMgr>();
        bag.Init();

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(bag);
        return activeData;
    }

    /// <summary>
    /// Receives the id that GoToUI unboxed; 0 when no parameter was given.
    /// </summary>
    private ActiveModuleUIData LoadLeaderList(int PopAccessLeaderID = 0)
    {
        GameObject leaderListGameObject = UITools.InstantiateGameObject("ui/leaderList/leaderListUI", GameObject.Find("UIRoot").transform);
        LeaderListMainUI leaderListUi = leaderListGameObject.AddComponent<LeaderListMainUI>();
        leaderListUi.Init(PopAccessLeaderID);
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = leaderListGameObject;
        activeData.m_jumper = new System.WeakReference(leaderListUi);
        return activeData;
    }

    private ActiveModuleUIData LoadSpiritAnimalUI(object parm)
    {
        GameObject go = UITools.InstantiateGameObject("ui/SpiritAnimal/SpiritAnimalInfoUI", GameObject.Find("UIRoot").transform);
        SpiritAnimalInfoMgr spiritAnimalInfo = go.AddComponent<SpiritAnimalInfoMgr>();
        spiritAnimalInfo.Init(parm,false);
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(spiritAnimalInfo);
        return activeData;
    }

    private ActiveModuleUIData LoadSpiritAnimalEmbattleUI(object parm)
    {
        GameObject go = UITools.InstantiateGameObject("ui/SpiritAnimal/SpiritAnimalBattle", GameObject.Find("UIRoot").transform);
        SpritAnimalEmBattle battleUI = go.AddComponent<SpritAnimalEmBattle>();
        // Only the presence of a parameter matters here; its contents are ignored.
        battleUI.Init(parm != null ? true:false);
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(battleUI);
        return activeData;
    }

    private ActiveModuleUIData LoadLeaderGrow(object value)
    {
        ProfilerWrap.BeginSample("LoadLeaderGrow1");
        GameObject leadergo = UITools.InstantiateGameObject("ui/Leader/LeaderUIManager", GameObject.Find("UIRoot").transform);
        ProfilerWrap.EndSample("LoadLeaderGrow1");
        ProfilerWrap.BeginSample("LoadLeaderGrow2");
        LeaderUIManager leader = leadergo.AddComponent<LeaderUIManager>();
        leadergo.AddComponent<LeaderInfoAnimation>();
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = leadergo;
        activeData.m_jumper = new System.WeakReference(leader);
        // With no parameter every leader is shown, starting at index 0.
        if (value == null)
        {
            leader.Init( 0, SingletonMgr.GetDataPool().m_leaderDataMgr.Leaders  ,LeaderUIManager.LeaderUIType.enDetails);
            return activeData;
        }
        // A non-null parameter must be ShowLeaderGrowEvent, otherwise tLGE is null and the next
        // line throws. Each id in m_leaderList is resolved in order, so m_curIndex indexes this
        // rebuilt list.
        ShowLeaderGrowEvent tLGE = value as ShowLeaderGrowEvent;
        List<LeaderInfo> tempLeader = new List<LeaderInfo>();
        LeaderUIManager.LeaderUIType uiType = tLGE.m_UIType;
        foreach (int index in tLGE.m_leaderList)
        {
            tempLeader.Add(SingletonMgr.GetDataPool().m_leaderDataMgr.GetMsgLeaderInfo(index));
        }
            
        leader.Init( tLGE.m_curIndex, tempLeader,uiType);
        ProfilerWrap.EndSample("LoadLeaderGrow2");
        return activeData;
    }

    private ActiveModuleUIData LoadRewardUIManager(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/Reward/RewardUIManager", GameObject.Find("UIRoot").transform);
        RewardUIManager reward = go.AddComponent<RewardUIManager>();
        if (value != null)
        {
            // The parameter must unbox as int and is then converted to the reward tab; null opens
            // the task tab.
            RewardUIManager.ERewardType type = (RewardUIManager.ERewardType)(int)value;
            reward.Init(type);
        }
        else
        {
            reward.Init(RewardUIManager.ERewardType.enTask);
        }

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(reward);
        return activeData;
    }

    private ActiveModuleUIData LoadShopUI(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/ShopUI/ShopUIManager", GameObject.Find("UIRoot").transform);
        ShopUIManager shop = go.AddComponent<ShopUIManager>();
        if (value != null)
        {
            // A non-null parameter must be JumpShopData, otherwise data is null and reading
            // CurrentPanel throws; null opens the resource gift bag panel.
            JumpShopData data = value as JumpShopData;
            go.GetComponent<ShopUIManager>().Init(data.CurrentPanel);
        }
        else
        {
            go.GetComponent<ShopUIManager>().Init(ShopUIManager.ShopShowPanel.EResourseGiftBag);
        }
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(shop);
        return activeData;
    }

    private ActiveModuleUIData LoadAreaUI(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/Arena/ArenaUIManager", GameObject.Find("UIRoot").transform);
        ArenaUIManager arena = go.AddComponent<ArenaUIManager>();
        if (value != null)
        {
            // Needs JumpArenaData; the fallback opens the battle panel with the single-argument
            // Init.
            JumpArenaData data = value as JumpArenaData;
            go.GetComponent<ArenaUIManager>().Init(data.CurrentPanel, data.TournamentMatch, data.IsFromFightToArena);
        }
        else
        {
            go.GetComponent<ArenaUIManager>().Init(ArenaUIManager.EArenaPanel.Battle);
        }
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(arena);

        return activeData;
    }

    /// <summary>
    /// Opens the VIP prefab in VIP mode; without a parameter it shows the description panel at
    /// index 1.
    /// </summary>
    private ActiveModuleUIData LoadVIP(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/VIP/VIPUIManager", GameObject.Find("UIRoot").transform);
        VIPUIManager vip = go.AddComponent<VIPUIManager>();
        if (value != null)
        {
            JumpVIPData data = value as JumpVIPData;
            go.GetComponent<VIPUIManager>().Init(EUIType.enVIP, data.CurrentPanel, data.Index);

        }
        else
        {
            go.GetComponent<VIPUIManager>().Init(EUIType.enVIP, VIPUIManager.EVIP.EVIPDes, 1);
        }

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(vip);
        return activeData;
    }

    /// <summary>
    /// Uses the same prefab and component as LoadVIP but in recharge mode. The index is always 1,
    /// and JumpVIPData.Index is not read here.
    /// </summary>
    private ActiveModuleUIData LoadRecharge(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/VIP/VIPUIManager", GameObject.Find("UIRoot").transform);
        VIPUIManager vip = go.AddComponent<VIPUIManager>();
        if (value != null)
        {
            JumpVIPData data = value as JumpVIPData;
            go.GetComponent<VIPUIManager>().Init(EUIType.enRecharge, data.CurrentPanel, 1);

        }
        else
        {
            go.GetComponent<VIPUIManager>().Init(EUIType.enRecharge, VIPUIManager.EVIP.EVIPDes, 1);
        }

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(vip);
        return activeData;
    }

    private ActiveModuleUIData LoadRetinue(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/Retinue/RetinueUIManager", GameObject.Find("UIRoot").transform);
        RetinueUIManager retinue = go.AddComponent<RetinueUIManager>();
        if (value != null)
        {
            // Needs JumpFamilyWarData; with no parameter, Init receives null.
            JumpRetinueData data = value as JumpRetinueData;
            go.GetComponent<RetinueUIManager>().Init(data.CurrentPanel);
        }
        else
        {
            go.GetComponent<RetinueUIManager>().Init(RetinueUIManager.ERetinue.enAttack);
        }

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(retinue);
        return activeData;
    }

    private ActiveModuleUIData LoadFamilyWar(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/FamilyWar/FamilyWarUIManager", GameObject.Find("UIRoot").transform);
        FamilyWarUIManager familyWar = go.AddComponent<FamilyWarUIManager>();
        if (value != null)
        {
            JumpFamilyWarData data = value as JumpFamilyWarData;
            go.GetComponent<FamilyWarUIManager>().Init(data);

        }
        else
        {
            go.GetComponent<FamilyWarUIManager>().Init(null);
        }

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(familyWar);

        return activeData;
    }

    /// <summary>
    /// Builds the Christmas activity screen with a parameterless Init; value is ignored.
    /// </summary>
    private ActiveModuleUIData LoadenChristmas(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/ChristmasActivities/ChristmasActivityMainUI", GameObject.Find("UIRoot").transform);
        ChristmasActivityMainUIMgr christmasActivityMainUI = go.AddComponent<ChristmasActivityMainUIMgr>();
        christmasActivityMainUI.Init();  

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(christmasActivityMainUI);
        return activeData;
    }

    /// <summary>
    /// This loader and the three card pack loaders below it share one prefab and one component and
    /// differ only in the integer passed to Init; their parameter is ignored.
    /// </summary>
    private ActiveModuleUIData LoadChineseNewYear(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/ChineseNewYear/ChineseNewYearUIManager", GameObject.Find("UIRoot").transform);
        ChineseNewYearUIManager chineseNewYear = go.AddComponent<ChineseNewYearUIManager>();
        chineseNewYear.Init(0);

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(chineseNewYear);
        return activeData;
    }

    private ActiveModuleUIData LoadCardPackA(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/ChineseNewYear/ChineseNewYearUIManager", GameObject.Find("UIRoot").transform);
        ChineseNewYearUIManager chineseNewYear = go.AddComponent<ChineseNewYearUIManager>();
        chineseNewYear.Init(8);

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(chineseNewYear);
        return activeData;
    }

    private ActiveModuleUIData LoadCardPackB(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/ChineseNewYear/ChineseNewYearUIManager", GameObject.Find("UIRoot").transform);
        ChineseNewYearUIManager chineseNewYear = go.AddComponent<ChineseNewYearUIManager>();
        chineseNewYear.Init(10);

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(chineseNewYear);
        return activeData;
    }

    private ActiveModuleUIData LoadCardPackC(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/ChineseNewYear/ChineseNewYearUIManager", GameObject.Find("UIRoot").transform);
        ChineseNewYearUIManager chineseNewYear = go.AddComponent<ChineseNewYearUIManager>();
        chineseNewYear.Init(12);

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(chineseNewYear);
        return activeData;
    }

    private ActiveModuleUIData LoadCardPackD(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/ChineseNewYear/HeroSacrificeUIManager", GameObject.Find("UIRoot").transform);
        HeroSacrificeUIManager chineseNewYear = go.AddComponent<HeroSacrificeUIManager>();
        // Takes the Init value from the open HeroSacrifices activity, and falls back to 14 when no
        // such activity is open.
        ServerActivityTimeModule heroSacrificeTime= SingletonMgr.GetDataPool().GetOpenActive(ServerActivityIDEnum.HeroSacrifices);
        if (heroSacrificeTime!=null)
        {
            chineseNewYear.Init(heroSacrificeTime.IntValue);
        }
        else
        {
            chineseNewYear.Init(14);
        }

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(chineseNewYear);
        return activeData;
    }

    private ActiveModuleUIData LoadFriends(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/Friends/FriendsUIManager", GameObject.Find("UIRoot").transform);
        FriendsUIManager friends = go.AddComponent<FriendsUIManager>();
        if (value != null)
        {
            JumpFriendsData data = value as JumpFriendsData;
            go.GetComponent<FriendsUIManager>().Init(data.CurrentPanel);

        }
        else
        {
            go.GetComponent<FriendsUIManager>().Init(FriendsUIManager.EFriends.enFriends);
        }

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(friends);

        return activeData;
    }

    private ActiveModuleUIData LoadMailUI(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/MailUI/MailUIManager", GameObject.Find("UIRoot").transform);
        MailUIManager mail = go.AddComponent<MailUIManager>();
        // The parameter reaches Init only when it is a GlobalWarUiMgr; any other value, null
        // included, becomes Init(null).
        if (value is GlobalWarUiMgr)
        {
            mail.Init(value as GlobalWarUiMgr);
        }
        else
        {
            mail.Init(null);
        }

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(mail);

        return activeData;
    }

    private ActiveModuleUIData LoadPardeGround(JumpParadGroundData data)
    {
        // Defaults apply when the parameter was missing or was not JumpParadGroundData in GoToUI.
        EParadeType type = EParadeType.enAttribute;
        EUnitsType unitType = EUnitsType.enQiang;
        if (data != null)
        {
            type = data.ParadeType;
            unitType = data.UnitysType;
        }
        GameObject go = UITools.InstantiateGameObject("ui/ParadeGround/ParadeGroundUIMgr", GameObject.Find("UIRoot").transform);
        ParadeGroundUIMrg parade = go.AddComponent<ParadeGroundUIMrg>();
        parade.Init(type, unitType);

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(parade);

        return activeData;
    }

    /// <summary>
    /// Returns null, so an enWorldmap request pushes nothing and _ActivateUI logs its error.
    /// </summary>
    private ActiveModuleUIData LoadWorldmapScene()
    {
        return null;
    }

    private ActiveModuleUIData LoadActivityEntranceUI(object value)
    {
        GameObject go = UITools.InstantiateGameObject("ui/Activity/ActivityEntranceUIManager", GameObject.Find("UIRoot").transform);
        ActivityEntranceUIManager activeManager = go.AddComponent<ActivityEntranceUIManager>();
        if (value != null)
        {
            // A non-null parameter must be JumpActivityData; null opens the entrance with enNone.
            JumpActivityData data = value as JumpActivityData;
            activeManager.Init(data.ActivityType);
        }
        else
        {
            activeManager.Init(EActivityType.enNone);
        }

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(activeManager);
        return activeData;
    }

    /// <summary>
    /// Uses the cached prefab when PrefabCacheMgr has one and loads by path otherwise. The parent
    /// is the first entry of UIRoot.list rather than a Find by name, so at least one UIRoot must be
    /// registered.
    /// </summary>
    private ActiveModuleUIData LoadOperatingActivityUI()
    {
        GameObject go = null;
        if (PrefabCacheMgr.m_noticeUiMangerPrefab == null)
        {
            go = UITools.InstantiateGameObject("ui/OperatingActivity/NoticeUIManager", UIRoot.list[0].transform);
        }
        else
        {
            go = UITools.InstantiateGameObject(PrefabCacheMgr.m_noticeUiMangerPrefab, UIRoot.list[0].transform);
        }

        OperatingActivityUIMgr activeManager = go.AddComponent<OperatingActivityUIMgr>();
        activeManager.Init();

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(activeManager);
        return activeData;
    }

    /// <summary>
    /// No Init call is made here; the record only carries the GameObject and handler.
    /// </summary>
    private ActiveModuleUIData LoadInfiniteCityUI()
    {
        GameObject go = UITools.InstantiateGameObject("ui/InfiniteCity/InfiniteCityUI", GameObject.Find("UIRoot").transform);
        InfiniteCityUIManager activeManager = go.AddComponent<InfiniteCityUIManager>();

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(activeManager);
        return activeData;
    }

    private ActiveModuleUIData LoadRankingListUI()
    {
        // Always opens the player tab, parented under UIRoot.list[0].
        GameObject go = UITools.InstantiateGameObject("ui/RankingList/RankingListUIManager", UIRoot.list[0].transform);
        RankingListUIManager activeManager = go.AddComponent<RankingListUIManager>();
        activeManager.Init(ERankingListTab.enPlayer);

        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(activeManager);
        return activeData;
    }

    /// <summary>
    /// Two cases. Already inside Build: hide the backgrounds, dispatch events 122 and 126, refresh
    /// the guides and restart the main city music, then reactivate the procedure only when forced,
    /// returning an empty record, and return null otherwise. Outside Build: activate the Build
    /// procedure and return an empty record. Example: BackUI rebuilding an enBuild record while in
    /// Build with a null parameter runs the refresh steps but returns null.
    /// </summary>
    private ActiveModuleUIData LoadMainScene(object param)
    {
        if (SingletonMgr.GetProcedureMgr().GetCurProcedureType() == ProcedureType.Build)
        {
            if (SingletonMgr.GetBuildMainUI() != null)
            {
                BuildMainUI mainUI = SingletonMgr.GetBuildMainUI();
                mainUI.HidenBackground();
                mainUI.MaskTurnToWhite(false);
            }

            if (SingletonMgr.GetModuleMgr().GetGlobalWarModule() != null)
            {
                GlobalWarUiMgr globalUiMgr = SingletonMgr.GetModuleMgr().GetGlobalWarModule().GetUIMgr();
                globalUiMgr.HidenBackground();
            }
            // Dispatched whether or not BuildMainUI exists; event 126 below is sent only when it
            // does.
            SingletonMgr.GetEventMgr().DispatchEvent(122, null);
            if (SingletonMgr.GetBuildMainUI() != null)
            {
                SingletonMgr.GetBuildMainUI().SetRefreshWeakGuide();

                //检测主界面入口的触发式强引导
                SingletonMgr.GetBuildMainUI().SetRefreshTriggerForceGuide();

                //update main icon list
                SingletonMgr.GetEventMgr().DispatchEvent(126, null);
            }
            SingletonMgr.GetSoundMgr().PlayBgMusic(GUtil.GetMainCityBgMusic());

            IntoBuildParam param1 = param as IntoBuildParam;
            if (param1 != null)
            {
                if (param1.m_forceRefresh == true)
                {
                    // An empty record with null handles is returned so _ActivateUI still pushes an
                    // entry for enBuild, and BackUI and BackProcedure can find it later.
                    SingletonMgr.GetProcedureMgr().Active(SingletonMgr.GetProcedureBuild(), param);
                    ActiveModuleUIData activeData = new ActiveModuleUIData();
                    return activeData;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

        }
        else
        {
            SingletonMgr.GetProcedureMgr().Active(SingletonMgr.GetProcedureBuild(), param);
            ActiveModuleUIData activeData = new ActiveModuleUIData();
            return activeData;
        }
    }

    /// <summary>
    /// Procedure loaders switch the game procedure instead of building a prefab, returning a record
    /// with no GameObject or handler. The battle and league PVE ones pass their parameter on;
    /// league and global war pass null.
    /// </summary>
    private ActiveModuleUIData LoadBattleProcedure(object param)
    {
        SingletonMgr.GetProcedureMgr().Active(SingletonMgr.GetAstarBattleProcedure(), param);
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        return activeData;
    }

    private ActiveModuleUIData LoadLeague(object data)
    {
        SingletonMgr.GetProcedureMgr().Active(SingletonMgr.GetProcedureLeague(), null);
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        return activeData;
    }

    /// <summary>
    /// Parented under UIRoot.list[0]; the parameter is not used.
    /// </summary>
    private ActiveModuleUIData LoadLeagueUIlist(object data)
    {
        GameObject go = UITools.InstantiateGameObject("ui/League/LeagueListUI", UIRoot.list[0].transform);
        LeagueListUI leagueListUI = go.AddComponent<LeagueListUI>();
        leagueListUI.Init();
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(leagueListUI);
        return activeData;
    }

    private ActiveModuleUIData LoadLeaguePve(object data)
    {
        SingletonMgr.GetProcedureMgr().Active(SingletonMgr.GetProcedureLeaguePve(), data);
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        return activeData;
    }

    private ActiveModuleUIData LoadGlobalWar(object data)
    {
        SingletonMgr.GetProcedureMgr().Active(SingletonMgr.GetProcedureGlobalWar(), null);
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        return activeData;
    }

    /// <summary>
    /// Adds the summon screen component without an Init call.
    /// </summary>
    private ActiveModuleUIData LoadSpiritAnimalSummonUI()
    {
        GameObject go = UITools.InstantiateGameObject("ui/SpiritAnimal/SpiritAnimalSummonUI", GameObject.Find("UIRoot").transform);
        SpiritAnimalSummonUI ui = go.AddComponent<SpiritAnimalSummonUI>();
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(ui);
        return activeData;
    }

    /// <summary>
    /// Returns a record with no GameObject or handler; the parameter is unused.
    /// </summary>
    private ActiveModuleUIData LoadSpiritAnimalSummonList(object data)
    {
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        return activeData;
    }

    private ActiveModuleUIData LoadSpiritAnimalSummonShow(object data)
    {
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        return activeData;
    }

    private ActiveModuleUIData LoadNewServerActivities(object data)
    {
        GameObject go = UITools.InstantiateGameObject("ui/NewServerActivities/NewServerActivitiesUIMgr", GameObject.Find("UIRoot").transform);
        NewServerActivitiesUIMgr ui = go.AddComponent<NewServerActivitiesUIMgr>();
        // The parameter is handed to Init unchanged.
        ui.Init(data);
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(ui);
        return activeData;
    }

    private ActiveModuleUIData LoadSeasonInfo(object data)
    {
        GameObject go = UITools.InstantiateGameObject("ui/GlobalWar/Season/SeasonUIMgr", GameObject.Find("UIRoot").transform);
        SeasonUIMgr ui = go.AddComponent<SeasonUIMgr>();
        // Init gets true when no parameter was passed and false when one was, whatever it holds.
        ui.Init(data == null ? true:false);
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(ui);
        return activeData;
    }

    /// <summary>
    /// The GodSoul, GlobalArena, HeroRecall and Ruins loaders take no parameter and call a
    /// parameterless Init, so their saved parameter has no effect when they are rebuilt.
    /// </summary>
    private ActiveModuleUIData LoadGodSoulUI(object data)
    {
        GameObject go = UITools.InstantiateGameObject("ui/GodSoul/GodSoulUIManager", GameObject.Find("UIRoot").transform);
        GodSoulUIMgr ui = go.AddComponent<GodSoulUIMgr>();
        ui.Init();
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(ui);
        return activeData;
    }

    private ActiveModuleUIData LoadGlobalArena()
    {
        GameObject go = UITools.InstantiateGameObject("ui/GlobalArena/GlobalArenaUI", GameObject.Find("UIRoot").transform);
        GlobalArenaUIMgr ui = go.AddComponent<GlobalArenaUIMgr>();
        ui.Init();
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(ui);
        return activeData;
    }

    private ActiveModuleUIData LoadHeroBack()
    {
        GameObject go = UITools.InstantiateGameObject("ui/HeroRecall/HeroRecallUI", GameObject.Find("UIRoot").transform);
        HeroRecallUIMgr ui = go.AddComponent<HeroRecallUIMgr>();
        ui.Init();
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(ui);
        return activeData;
    }

    private ActiveModuleUIData LoadRuins()
    {
        GameObject go = UITools.InstantiateGameObject("ui/OperatingActivity/Ruins", GameObject.Find("UIRoot").transform);
        RuinsUIMnager ui = go.AddComponent<RuinsUIMnager>();
        ui.Init();
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(ui);
        return activeData;
    }

    private ActiveModuleUIData LoadFourSacrifices()
    {
        // Reads the open FourSacrifices activity and picks the prefab from its value. 1 selects
        // the base prefab, and any other value selects the _Summe one, as does a closed activity:
        // the screen then builds nothing and closes itself.
        ServerActivityTimeModule fourSacrifices = SingletonMgr.GetDataPool().GetOpenActive(ServerActivityIDEnum.FourSacrifices);
        int openTypeValue = fourSacrifices == null ? 0 : fourSacrifices.IntValue;
        string path = "ui/FourSacrifices/FourSacrifices_Summe";
        if(openTypeValue == 1)
        {
            path = "ui/FourSacrifices/FourSacrifices";
        }
        else if(openTypeValue == 2)
        {
            path = "ui/FourSacrifices/FourSacrifices_Summe";
        }
        GameObject go = UITools.InstantiateGameObject(path, GameObject.Find("UIRoot").transform);
        FourSacrificesUI ui = go.AddComponent<FourSacrificesUI>();
        ui.InitData();
        ActiveModuleUIData activeData = new ActiveModuleUIData();
        activeData.m_uiGo = go;
        activeData.m_jumper = new System.WeakReference(ui);
        return activeData;
    }
}
