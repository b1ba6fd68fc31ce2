/*
 * One step of a guide. It resolves the UI object the player must click from a configured
 * slash-separated path, shows or refreshes the guide window for it, and records completion. Begin
 * acts only when the guide manager is enabled. UpdateClickTargetObj then walks the path,
 * classifies the target into a special node type, and either narrows a tree or list to a child by
 * targetParams or resolves a battle unit or scene NPC. Handlers for special node types sit in a
 * static table, which GetSpecialDealFunc binds to this step. CheckFinishTrigger either finishes
 * the step on the configured event or re-resolves the target and refreshes an open guide window.
 */
using FairyGUI;
using GameStone;
using System.Collections.Generic;
using System;
using System.Linq;
using Zero;
using BrinoVex;
using UI_MainCity;
using ILGame;
using BattleUnit = GameStone.BattleUnit;
/// <summary>
/// 指引步骤
/// </summary>
public class GuideStep
{
    /// <summary>
    /// Cached classification. Once it holds a value other than None, later lookups return it
    /// unchanged.
    /// </summary>
    private SpecialGuideNode selfType;
    private SpecialGuideNode GetSpecialTypeByPath(string[] path)
    {
        if (selfType != SpecialGuideNode.None)
        {
            return selfType;
        }
        // With no resolved target there is no special handling, even when the path would match.
        if (m_clickObj == null)
        {
            return SpecialGuideNode.None;
        }
        // Example: MainCityNewWindow/list_mainBtns1/... gives MainWindowLeft.
        // BattleWindow/x/bagList with targetParams[0] equal to 2 gives BattleItemList.
        if (path.Length >= 2 && path[0] == "MainCityNewWindow")
        {
            if (path[1] == "list_mainBtns1" || path[1] == "list_mainBtns2")
            {
                return SpecialGuideNode.MainWindowLeft;
            }
        }
        if (path.Length == 3 && path[0] == "BattleWindow" && path[2] == "bagList" && ConfigGuide.targetParams != null && ConfigGuide.targetParams.Count > 0 && ConfigGuide.targetParams[0] == 2)
        {
            return SpecialGuideNode.BattleItemList;
        }
        if (path.Length >= 2 && path[0] == "PartnerWindow" && path[1] == "partnerList")
        {
            return SpecialGuideNode.PartnerList;
        }
        return SpecialGuideNode.None;
    }

    public SpecialGuideNode SelfType => selfType;
    //特殊步骤处理方式注册
    private static Dictionary<SpecialGuideNode, Action<GuideStep>> specialFuncs = new Dictionary<SpecialGuideNode, Action<GuideStep>>()
{
    {
        SpecialGuideNode.MainWindowLeft, (step) =>{
            // Each registered handler receives the step it acts on and may replace its click
            // target.
            var mainWin = Singleton<WindowManager>.Instance.GetWindow("MainCityNewWindow").UIView as UI_MainCityNewWindow;
            // If the second main-button list is hidden, this selects the switch button and fires
            // its click handler before the step points at the list.
            if(!mainWin.m_list_mainBtns2.visible)
            {
                    mainWin.m_btn_swicth1.selected = true;
                    mainWin.m_btn_swicth1.onClick.Call();
            }
        }
    },
    {
        SpecialGuideNode.BattleItemList,(step)=>{
            // Index among bag items usable in battle whose ConfigId equals targetParams[1].
            // Example: usable config ids [101, 205, 330] with targetParams[1] = 205 give index 1,
            // which is then used as a list position.
            int index = BrinoVex.HotSingleton<BagModel>.Ins.GetBagItemList().FindAll(a => a.canUseInBattleItem()).FindIndex(x => x.ConfigId == step.ConfigGuide.targetParams[1]);
            if (index >= 0)
            {
                var list = step.ClickTarget as GList;
                // If a child already exists at that index, it becomes the target. Otherwise a
                // virtual list is scrolled to the item, and the item index is mapped to a child
                // index.
                if (list.numChildren > index)
                {
                    step.SetClickTarget(list.GetChildAt(index));
                    return;
                }
                else if(list.isVirtual)
                {
                    list.ScrollToView(index);
                    var childIndex = list.ItemIndexToChildIndex(index);
                    step.SetClickTarget(list.GetChildAt(childIndex));
                    return;
                }
            }
            // Reached when the item is missing or a non-virtual list has too few children. The
            // current target is left unchanged.
            Log.ZeroError(string.Format("引导 {0} 未发现相应物品,请检查配置", step.Id));
        }
    },
    {
        SpecialGuideNode.PartnerList,(step)=>{
            // Re-resolves the target from the path with refreshPos set.
            step.UpdateClickTargetObj(true);
        }
    }
};

    public Action GetSpecialDealFunc(SpecialGuideNode type)
    {
        if (specialFuncs.TryGetValue(type, out Action<GuideStep> func))
        {
            // The closure captures this step, so callers invoke it without an argument. Returns
            // null when no handler is registered.
            return () => func(this);
        }
        return null;
    }

    /// <summary>
    /// 唯一id必须全局唯一
    /// </summary>
    private int m_id;
    public int Id => m_id;

    /// <summary>
    /// 序号,从1开始
    /// </summary>
    private int m_index;
    public int Index => m_index;

    private ConfigGuideVO m_configGuide;
    public ConfigGuideVO ConfigGuide => m_configGuide;

    private Guide m_guide;

    // 显示的目标对象
    private GObject m_clickObj;
    public GObject ClickTarget => m_clickObj;

    /// <summary>
    /// True when the first target parameter is 4 or 6 respectively. Both need targetParams to be
    /// non-null.
    /// </summary>
    public bool IsBattleTarget => m_configGuide.targetParams.Count > 0 && m_configGuide.targetParams[0] == 4;
    public bool IsSceneThingTarget => m_configGuide.targetParams.Count > 0 && m_configGuide.targetParams[0] == 6;
    /// <summary>
    /// Battle unit or scene Thing found by TryGetSceneTarget. Once it is set, later calls do not
    /// search again.
    /// </summary>
    public object TargetObject { get; private set; }

    /// <summary>
    /// 是否已完成
    /// </summary>
    private bool m_isFinised;
    public bool IsFinised => m_isFinised;

    /// <summary>
    /// 是否强制引导
    /// </summary>
    public bool IsForceGuide => m_configGuide.force == 1;

    /// <summary>
    /// 引导步骤状态
    /// </summary>
    public GuideStepStatus CurrentStepState { get; set; }

    public GuideStep(Guide guide, int id, int index)
    {
        m_guide = guide;
        m_id = id;
        m_index = index;
        m_isFinised = false;
        // Config is fetched once here, and the step starts in the Initialize state.
        m_configGuide = HotSingleton<ConfigGuideMgr>.Ins.getVO(id);
        CurrentStepState = GuideStepStatus.Initialize;
    }
    /// <summary>
    /// 开始这个引导
    /// </summary>
    public void Begin()
    {
        readyGuide();
    }

    /// <summary>
    /// 检查触发条件
    /// </summary>
    /// <param name="evt"></param>
    /// <param name="param"></param>
    public void CheckFinishTrigger(GuideEventID evt, params string[] param)
    {
        // finishedCondition 1 waits for the one-click event, and any other value waits for the
        // trigger event. Example: with condition 1, evt Guide_Finished_Tigger does not finish the
        // step; the target is re-resolved instead.
        int tFinishEvnType = (m_configGuide.finishedCondition == 1) ? (int)GuideEventID.Guide_Finish_one_click : (int)GuideEventID.Guide_Finished_Tigger;
        if (tFinishEvnType == (int)evt)
        {
            finished();
        }
        else
        {
            // Non-finishing events only broadcast a refresh if the guide window is already open.
            // This path never opens the window.
            UpdateClickTargetObj();
            if (Singleton<WindowManager>.Instance.IsOpenWindow<GuideWindow>())
            {
                BrinoVex.EventID.Guide_Refresh.gameEventNotifyAll(this);
            }
        }

    }


    private void readyGuide()
    {
        // When guides are disabled, nothing is resolved or shown.
        if (!HotSingleton<GuideManager>.Ins.m_Enabled)
        {
            return;
        }
        showGuide();
    }

    private void showGuide()
    {
        // The step is the window's open argument. A window that is already open receives it
        // through Guide_Refresh instead.
        UpdateClickTargetObj();
        if (Singleton<WindowManager>.Instance.IsOpenWindow<GuideWindow>())
        {
            BrinoVex.EventID.Guide_Refresh.gameEventNotifyAll(this);
        }
        else
        {
            Singleton<WindowManager>.Instance.Open<GuideWindow>(this);
        }
    }

    /// <summary>
    /// 完成
    /// </summary>
    private void finished()
    {
        // The step is marked finished and recorded in the guide model before any event fires, so
        // listeners see the finished state.
        m_isFinised = true;
        HotSingleton<GuideModel>.Ins.SetFinishedGuideStep(m_id);
        // 完成这个引导步骤时，有中断剧情相关的引导，要继续做战斗
        if (ConfigGuide.exitStop != 0)
        {
            BrinoVex.EventID.Guide_Battle_Pause_Change.gameEventNotifyAll(0);
        }
        BrinoVex.EventID.Guide_Step_Finished.gameEventNotifyAll(this.m_id);
        HotSingleton<SpriteGuideModel>.Ins.HandleSpriteGuideEvent(SpriteGuideType.GuideEnd, m_id, 0);
    }

    /// <summary>
    /// Returns true for a battle or NPC step, which stops UpdateClickTargetObj there, even when
    /// nothing is found. Returns false when TargetObject is already set or neither kind applies.
    /// </summary>
    public bool TryGetSceneTarget()
    {
        if (TargetObject == null)
        {
            if (IsBattleTarget)
            {
                // Outside battle, a battle-target step still returns true without searching.
                if (HotSingleton<SettingModel>.Ins.returnIsBattle())
                {
                    // targetParams[1] is the battle position passed to GetBattleUnit.
                    BattleUnit unit = XSingleton<BattleMgr>.Singleton.GetBattleUnit(m_configGuide.targetParams[1]);
                    if (unit == null)
                    {
                        Log.ZeroError(string.Format("Id为{0}的引导 战场中未找到位置为 = {1} 的实体", Id, m_configGuide.targetParams[1]));
                        return true;
                    }
                    TargetObject = unit;
                }
                return true;
            }
            else if(IsSceneThingTarget)
            {
                if(!HotSingleton<SettingModel>.Ins.returnIsBattle())
                {
                    Dictionary<int, Thing> all = HotSingleton<ThingMgr>.Ins.getAllObj();
                    Thing target = null;

                    HashSet<int> npcIds = new HashSet<int>();
                    // Every parameter after the first is a candidate NPC id. The first NPC thing
                    // in dictionary enumeration order whose npcID matches is taken. Example: [6,
                    // 1001, 1002] matches NPC 1001 or 1002, whichever comes first.
                    for (int i = 1; i < m_configGuide.targetParams.Count; i++)
                    {
                        npcIds.Add(m_configGuide.targetParams[i]);
                    }
                    foreach (var thing in all.Values)
                    {
                        if(thing.mData.thingType == ThingType.THING_TYPE_NPC && npcIds.Contains(thing.mData.npcID))
                        {
                            target = thing;
                            break;
                        }
                    }
                    if(target != null)
                    {
                        TargetObject = target;
                    }
                    else
                    {
                        Log.ZeroError(string.Format("引导 {0} 在当前场景中未发现配置的Npc对象,检查该引导的TargetParam", ConfigGuide.id));
                    }
                }
                return true;
            }
        }
        return false;
    }

    public void UpdateClickTargetObj(bool refreshPos = false)
    {
        // Resolved once and cached, and refreshPos forces a fresh lookup. Because the path is
        // split only on the first lookup, a refresh reuses the same segments.
        if (m_clickObj == null || refreshPos)
        {
            m_clickObj = GetChildByPath(m_configGuide.targetPath);
            // targetPath here is the split array that GetChildByPath fills on the line above.
            selfType = GetSpecialTypeByPath(targetPath);
            if (m_clickObj == null)
            {
                return;
            }
            // 在开始进入下一步的时候检测是否有需要点击其他界面
            if (m_configGuide.targetParams == null || m_configGuide.targetParams.Count == 0)
            {
                // With no target parameters, the path object itself is the target.
                return;
            }
            if (selfType == SpecialGuideNode.BattleItemList)
            {
                // BattleItemList targets are left to the handler registered for that type.
                return;
            }
            if(TryGetSceneTarget())
            {
                return;
            }
            // The target is cleared first, so a failed narrowing leaves no target and logs the
            // error below.
            GObject obj = m_clickObj;
            m_clickObj = null;
            if (obj is GTree)
            {
                if (m_configGuide.targetParams.Count == 2)
                {
                    // targetParams = [1或者2,0或者index] 1 index;2 index具体是表示第几层index;0 进行编号;index 表示具体第几个item(从0开始)
                    //targetParams  = [2,1]  表示这个树节点的第二层节点
                    var guideTargetIndex = GuideConditions.GetGuideTargetIndex((GuideTargetParamType)m_configGuide.targetParams[0], m_configGuide.targetParams[1]);
                    GTree tree = obj as GTree;
                    // An index at or past the child count leaves the target null.
                    if (tree.numChildren > guideTargetIndex)
                    {
                        m_clickObj = tree.GetChildAt(guideTargetIndex);
                    }
                }
                else if (m_configGuide.targetParams.Count == 3)
                {
                    // With three parameters, [1] picks the top child and [2] picks a child of its
                    // tree node, whose cell becomes the target. Both indices go through
                    // GetGuideTargetIndex using the type in [0].
                    var guideTargetIndex = GuideConditions.GetGuideTargetIndex((GuideTargetParamType)m_configGuide.targetParams[0], m_configGuide.targetParams[1]);
                    var guideIndex = GuideConditions.GetGuideTargetIndex((GuideTargetParamType)m_configGuide.targetParams[0], m_configGuide.targetParams[2]);
                    GTree tree = obj as GTree;
                    if (tree.numChildren > guideTargetIndex)
                    {
                        m_clickObj = tree.GetChildAt(guideTargetIndex);
                        if (m_clickObj != null && m_clickObj.treeNode != null && m_clickObj.treeNode.numChildren > guideIndex)
                        {
                            m_clickObj = m_clickObj.treeNode.GetChildAt(guideIndex)?.cell;
                        }
                    }
                }
            }
            else if (obj is GList)
            {
                if (m_configGuide.targetParams.Count == 2)
                {
                    var guideTargetIndex = GuideConditions.GetGuideTargetIndex((GuideTargetParamType)m_configGuide.targetParams[0], m_configGuide.targetParams[1]);
                    // A negative index logs an error and returns with the target still null.
                    if (guideTargetIndex < 0)
                    {
                        Log.ZeroError(string.Format("引导 {0} 的 targetParams字段配置有误,请检查新手引导配置", m_configGuide.id));
                        return;
                    }
                    var list = obj as GList;
                    // A virtual list creates children only for its visible items, so after
                    // scrolling, the item index is mapped to a child index. A non-virtual list is
                    // laid out with EnsureBoundsCorrect and indexed directly.
                    if (list.isVirtual)
                    {
                        list.ScrollToView(guideTargetIndex);
                        int childIndex = list.ItemIndexToChildIndex(guideTargetIndex);
                        m_clickObj = list.GetChildAt(childIndex);
                    }
                    else
                    {
                        list.ScrollToView(guideTargetIndex);
                        list.EnsureBoundsCorrect();
                        m_clickObj = list.GetChildAt(guideTargetIndex);
                    }
                    // With targetPathListSub set, the first list child that holds a component of
                    // that name replaces the indexed target. All children are searched, not only
                    // the indexed one.
                    if (!string.IsNullOrEmpty(m_configGuide.targetPathListSub))
                    {
                        var children = list.GetChildren();
                        for (int i = 0; i < children.Length; i++)
                        {
                            var subChildren = children[i];
                            if (subChildren is GComponent)
                            {
                                var target = subChildren.asCom.GetChild(m_configGuide.targetPathListSub)?.asCom;
                                if (target != null)
                                {
                                    m_clickObj = target;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (m_configGuide.targetParams.Count == 3)
                {
                    var guideTargetIndex = GuideConditions.GetGuideTargetIndex((GuideTargetParamType)m_configGuide.targetParams[0], m_configGuide.targetParams[1]);
                    if (guideTargetIndex < 0)
                    {
                        Log.ZeroError(string.Format("引导 {0} 的 targetParams字段配置有误,请检查新手引导配置", m_configGuide.id));
                        return;
                    }
                    var list = obj as GList;
                    list.ScrollToView(guideTargetIndex);
                    // Three parameters on a list only scroll it. The target is chosen by child
                    // name, and it stays null without targetPathListSub.
                    if (!string.IsNullOrEmpty(m_configGuide.targetPathListSub))
                    {
                        // 同一组listItem，根据路径选择对应的实例
                        var children = list.GetChildren();
                        for (int i = 0; i < children.Length; i++)
                        {
                            var subChildren = children[i];
                            if (subChildren.name == m_configGuide.targetPathListSub)
                            {
                                m_clickObj = subChildren;
                                break;
                            }
                        }
                    }
                }
            }
            if (m_clickObj == null)
            {
                Log.ZeroError(string.Format("引导 {0} 的 targetParams字段配置有误,请检查新手引导配置", m_configGuide.id));
            }
        }
    }

    /// <summary>
    /// Lets special handlers override the resolved target.
    /// </summary>
    public void SetClickTarget(GObject obj)
    {
        m_clickObj = obj;
    }
    /// <summary>
    /// 引导目标对象的路径
    /// </summary>
    private string[] targetPath = null;
    public string[] TargetPath => targetPath;

    /// <summary>
    /// path规则：XXXWindow为顶层Window名,非顶层Window名是GUI中的组件名，特别注意Window名要在全局中唯一。
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    private GObject GetChildByPath(string path)
    {
        // Split only once, so later calls reuse the array even if path differs. Example:
        // MainCityNewWindow/list_mainBtns1 gives two segments.
        if (targetPath == null)
        {
            targetPath = path.Split('/');
        }
        var cnt = targetPath.Length;
        if (cnt == 0)
        {
            Log.ZeroError(string.Format("引导 {0} 的 targetPath未配置,请检查新手引导配置", m_configGuide.id));
            return null;
        }

        // A first segment containing Window is looked up as a managed window's view. Otherwise it
        // is looked up as a direct child of GRoot.
        GComponent comp = null;
        // 根据第一个名字来区分
        if (targetPath[0].Contains("Window"))
        {
            comp = Singleton<WindowManager>.Instance.GetWindow(targetPath[0])?.UIView;
        }
        else
        {
            comp = GRoot.inst.GetChild(targetPath[0])?.asCom;
        }

        GObject obj = null;
        if (comp == null)
        {
            return obj;
        }
        // Every middle segment must be a component to descend into, while the last may be any
        // object. A single-segment path returns null with an error, because the loop never runs.
        for (int i = 1; i < cnt; i++)
        {
            obj = comp.GetChild(targetPath[i]);
            if (obj == null)
            {
                break;
            }
            if (i != cnt - 1)
            {
                if (obj is GComponent == false)
                {
                    obj = null;
                    break;
                }
                comp = obj as GComponent;
            }
        }

        if (obj == null)
        {
            Log.ZeroError(string.Format("引导 {0} 的 targetPath: {1} 有误,请检查新手引导配置", m_configGuide.id, m_configGuide.targetPath));
            return obj;
        }

        return obj;


    }
    /// <summary>
    /// 强制关闭引导步骤
    /// </summary>
    public void CloseGuideStep()
    {
        // Marks the step finished without recording it in the guide model or sending the events
        // that finished sends.
        m_isFinised = true;
        m_clickObj = null;
    }

}
