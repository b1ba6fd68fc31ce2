/*
 * Shows a chronicle log: a left tree menu built once from chronicle config, with one folder per
 * config key and a child item per entry except under key 0, and a right list showing four log
 * entries per page with prev and next buttons. Show only asks the server for data; the
 * ACTIVITY_CHRONICLE_UPDATE event then runs UpdateSubs, which expands folder 0 and loads the (0,
 * 0) entries. Clicking a tree node loads the entries for that node's config treeIndex pair.
 * UpdateView(config) fetches entries and recomputes pages, UpdateView() sets the row count and
 * page label, and renderLogItem maps each row to its entry and formats it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using FairyGUI;
using BrinoVex;
using UI_Activitys;
using UI_Public;
using ILGame;
using Spine;
using Zero;

public class ChronicleWindow : UIBaseViewMode
{
    private UI_ChronicleWindow window;
    /// <summary>
    /// Number of four-entry pages in m_chronicleInfos, recomputed by UpdateView(config) and used by
    /// OnClickNext as the upper bound for pageIndex.
    /// </summary>
    private int pageSize = 1;
    class MenuParam
    {
        public int mainMenu;
        public int subMenu;
        public MenuParam(int main, int sub)
        {
            mainMenu = main;
            subMenu = sub;
        }
    }
    private int m_mainMenu;
    private int m_subMenu;
    private int pageIndex;
    private ConfigItemCompoundVO m_config;
    private List<ChronicleInfo> m_chronicleInfos;
    /// <summary>
    /// One folder node per chronicle config key, filled by createNode; initView checks whether it
    /// is empty before building the tree.
    /// </summary>
    private Dictionary<int, GTreeNode> mTopNodeDic = new Dictionary<int, GTreeNode>();
    /// <summary>
    /// Child item nodes of each folder, under the same keys as mTopNodeDic, so
    /// removeSubNodesByTaskType can detach them from the right folder.
    /// </summary>
    private Dictionary<int, List<GTreeNode>> mSubNodesDic = new Dictionary<int, List<GTreeNode>>();
    private GTreeNode mGoMainNode;
    /// <summary>
    /// First config key enumerated by createNode; zero means none has been recorded yet.
    /// </summary>
    private int mFirstMainId;
    #region 生命周期
    public override string name { get { return "ChronicleWindow";} }
    public override string Package { get { return "UI_Activitys"; } }
    public override EUILayer UILayer { get { return EUILayer.Middle; } }
    public override EUILiveModel UILiveModel { get { return EUILiveModel.HideDispose;} }
    public override List<string> DependPackageList {
        get {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }
    public override void Init()
    {
        AddBlackView();
        initView();
    }

    public override void AddListener()
    {
        BrinoVex.EventDispatcher.AddEventListener(EventID.ACTIVITY_CHRONICLE_UPDATE, UpdateTaskList);
    }

    public override void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener(EventID.ACTIVITY_CHRONICLE_UPDATE, UpdateTaskList);
    }

    /// <summary>
    /// Only requests data here; the list is filled later, when the ACTIVITY_CHRONICLE_UPDATE event
    /// reaches UpdateTaskList.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);

        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqChronicleInfos();
    }

    #endregion

    #region 通用

    void initView()
    {
        window = getUiWindow<UI_ChronicleWindow>();
        SetCloseBtn(window.m_closeButton);

        window.m_btn_prev.onClick.Add(OnClickPrev);
        window.m_btn_next.onClick.Add(OnClickNext);

        window.m_menuList.treeNodeRender = renderTreeNode;
        window.m_menuList.onClickItem.Add(onClickNode);

        window.m_list_log.itemRenderer = renderLogItem;

        //如果是第一次调用，把左侧的节点生成
        if (mTopNodeDic.Count == 0)
        {
            // createNode uses Dictionary.Add, which throws on a key already present, so the tree
            // is built only while mTopNodeDic is still empty.
            createNode();
        }
    }

    void OnClickPrev()
    {
        // Clamped at the first page.
        pageIndex--;
        if (pageIndex < 0)
        {
            pageIndex = 0;
        }
        UpdateView();
    }

    void OnClickNext()
    {
        // Clamped at pageSize - 1; with pageSize 3, clicking next on page index 2 leaves it at 2.
        pageIndex++;
        if (pageIndex >= pageSize)
        {
            pageIndex = pageSize - 1;
        }
        UpdateView();
    }

    public void UpdateTaskList()
    {
        UpdateSubs();
    }

    void createNode()
    {
        // Each key becomes a folder whose data is the VO from GetConfigChronicleByDic, and each
        // value of that key's inner dictionary becomes a child item of the folder.
        var taskConfigDic = HotSingleton<ConfigChronicleMgr>.Ins.GetConfigChronicleDic();
        foreach (var item in taskConfigDic)
        {
            var taskType = item.Key;
            if (mFirstMainId == 0)
            {
                mFirstMainId = taskType;
            }
            var config = HotSingleton<ConfigChronicleMgr>.Ins.GetConfigChronicleByDic(taskType);
            var goNode = new GTreeNode(true, "ui://h3h6a5f0m4bt136");
            goNode.data = config;
            window.m_menuList.rootNode.AddChild(goNode);
            mTopNodeDic.Add(taskType, goNode);
            mSubNodesDic.Add(taskType, new List<GTreeNode>());

            foreach (var refData in taskConfigDic[taskType])
            {
                // The key 0 folder never gets children, so it shows as a single entry.
                if (taskType == 0)
                {
                    continue;
                }
                var config2 = taskConfigDic[taskType][refData.Key];
                addSub(taskType, config2); //把所有任务加进去
            }
        }
    }

    public void UpdateSubs()
    {
        // Nothing is shown until the model holds the first chronicle info.
        if (HotSingleton<ActivityModel>.Ins.ChronicleInfoFirst == null)
        {
            return;
        }
        int taskType = 0;
        // Needs a folder for key 0, which createNode adds only if the config has that key;
        // otherwise this indexer throws KeyNotFoundException.
        mTopNodeDic[taskType].expanded = true;
        if (taskType == 0)
        {
            // A null config makes UpdateView load the entries for tree index (0, 0).
            UpdateView(null);
            return;
        }

        if (mSubNodesDic[taskType].Count > 0)
        {
            var index = mSubNodesDic[taskType].Count - 1;
            var firstNode = mSubNodesDic[taskType][0];
            if (firstNode != null)
            {
                window.m_menuList.SelectNode(firstNode);
                UpdateView(firstNode.data as ConfigChronicleVO);
            }
        }
    }

    /// <summary>
    /// Registers the item both under its folder and in mSubNodesDic, so removeSubNodesByTaskType
    /// can find it later.
    /// </summary>
    GTreeNode addSub(int taskType, object data)
    {
        var goSub = new GTreeNode(false, "ui://h3h6a5f0coaz1jj");
        goSub.data = data;
        mTopNodeDic[taskType].AddChild(goSub);

        mSubNodesDic[taskType].Add(goSub);

        return goSub;
    }

    void renderTreeNode(GTreeNode node, GComponent obj)
    {
        // Folders show the VO's title lang id and items its subTitle; a node without data falls
        // back to lang id 10055, and a folder then also hides its expand button.
        if (node.isFolder)
        {
            var item = obj as UI_TreeItem;
            var title = 0;
            if (node.data == null)
            {
                title = 10055;
                item.GetChild("expandButton").visible = false;
            }
            else
            {
                var config = node.data as ConfigChronicleVO;
                title = config.title;
            }
            item.text = FGUIUtils.GetStringByLangID(title);
        }
        else
        {
            UI_TreeSubItem item = obj as UI_TreeSubItem;
            var title = 0;
            if (node.data == null)
            {
                title = 10055;
            }
            else
            {
                var config = node.data as ConfigChronicleVO;
                title = config.subTitle;
                // Every item with data has m_ctrl_done set to index 0.
                item.m_ctrl_done.selectedIndex = 0;
            }
            item.m_titleText.text = FGUIUtils.GetStringByLangID(title);
        }
    }

    void onClickNode(EventContext context)
    {
        // The clicked object's tree node carries the VO; data that is not a ConfigChronicleVO
        // becomes null, which loads the (0, 0) entries.
        var node = ((GObject)context.data).treeNode;
        UpdateView(node.data as ConfigChronicleVO);
    }

    /// <summary>
    /// Only keys found in both the model's ChronicleInfosMap and mTopNodeDic have their folder
    /// detached, yet mTopNodeDic is cleared in full afterwards and mSubNodesDic is left as it was.
    /// </summary>
    void removeAllMainNodes()
    {
        foreach (var key in HotSingleton<ActivityModel>.Ins.ChronicleInfosMap.Keys)
        {
            if (mTopNodeDic.ContainsKey(key))
            {
                window.m_menuList.rootNode.RemoveChild(mTopNodeDic[key]);
            }
        }
        mTopNodeDic.Clear();
    }

    void removeAllSubNodes()
    {
        foreach (var key in HotSingleton<ActivityModel>.Ins.ChronicleInfosMap.Keys)
        {
            if (mTopNodeDic.ContainsKey(key))
            {
                removeSubNodesByTaskType(key);
            }
        }
    }

    void removeSubNodesByTaskType(int taskType)
    {
        var key = taskType;
        // A task type with no registered items is a no-op.
        if (mSubNodesDic == null || !mSubNodesDic.ContainsKey(key))
        {
            return;
        }
        foreach (var node in mSubNodesDic[key])
        {
            mTopNodeDic[key].RemoveChild(node);
        }
        // Cleared only after the loop, since changing a List during foreach throws.
        mSubNodesDic[key].Clear();
    }


    #endregion

    /// <summary>
    /// Loads entries for the config's first two treeIndex values and returns to the first page;
    /// pageSize is the ceiling of count/4, so 10 entries give 2 + 1 = 3 pages and an empty list
    /// gives 0.
    /// </summary>
    void UpdateView(ConfigChronicleVO config)
    {
        if (config == null)
        {
            m_chronicleInfos = HotSingleton<ActivityModel>.Ins.GetChronicleInfos(0, 0);
        }
        else
        {
            m_chronicleInfos = HotSingleton<ActivityModel>.Ins.GetChronicleInfos(config.treeIndex[0], config.treeIndex[1]);
        }
        if (m_chronicleInfos != null)
        {
            pageIndex = 0;
            pageSize = m_chronicleInfos.Count / 4 + (m_chronicleInfos.Count % 4 > 0 ? 1 : 0);
            UpdateView();
        }
        else
        {
            // A null result still resets to one page, so the label reads 1 of 1.
            pageIndex = 0;
            pageSize = 1;
            UpdateView();
        }
    }

    void UpdateView()
    {
        // Rows for the current page: four, except the last page shows the remainder; 10 entries on
        // page index 2 show 10 % 4 = 2 rows, and a null or empty list shows none.
        int count = 4;
        if (m_chronicleInfos == null || m_chronicleInfos.Count == 0)
        {
            count = 0;
        }
        else
        {
            if (m_chronicleInfos.Count % 4 > 0 && pageIndex == pageSize - 1)
            {
                count = m_chronicleInfos.Count % 4;
            }
        }
        window.m_list_log.numItems = count;

        // The page text's value and total variables receive the 1-based page number and pageSize.
        window.m_txt_page.SetVar("value", (pageIndex + 1).ToString())
        .SetVar("total", pageSize.ToString())
        .FlushVars();
    }

    void renderLogItem(int index, GObject obj)
    {
        // Maps the row to its absolute entry: row 1 on page index 2 is entry 1 + 2 * 4 = 9.
        int indexTemp = index + pageIndex * 4;
        Log.Zero1("renderLogItem index={0},indexTemp={1},pageIndex={2}", index, indexTemp, pageIndex);
        if (indexTemp < m_chronicleInfos.Count)
        {
            var logInfo = m_chronicleInfos[indexTemp];
            GLabel label = obj.asLabel;
            
            // Entries with fewer than three ParamLangs, or with no ConfigVO, are rendered as blank
            // text rather than skipped, so the row still takes its slot.
            if (logInfo == null || logInfo.ParamLangs == null || logInfo.ParamLangs.Count < 3)
            {
                Log.Zero2("服务器下发配置参数不足3个");
                label.text = "";
                return;
            }
            if (logInfo.ConfigVO == null)
            {
                Log.ZeroError("服务下发的数据，找不到对应的配置id={0}", logInfo.Id);
                label.text = "";
                return;
            }
            //获取参数内容
            string content = ParamContenByType(logInfo.ConfigVO.type, logInfo.ParamLangs[2].Param);

            // The config's text lang string is formatted with the time stamp as date text,
            // ParamLangs[1].Param and the resolved ParamLangs[2] content, in that order.
            var value = string.Format(FGUIUtils.GetStringByLangID(logInfo.ConfigVO.text), Utils.StampToDateTime(logInfo.Time).ToString(), logInfo.ParamLangs[1].Param,content);
            label.text = value;
        }
    }

    void UpdateBtnState(bool enabled)
    {

    }
    /// <summary>
    /// Parses param as an int id (0 when it is not numeric) and swaps it for a localized name from
    /// the table chosen by type: 1 and 3 use ConfigEnemyBaseMgr, 4 and 6 ConfigSkinMgr, 2
    /// ConfigBraveLandViewMgr. Other types, or an id with no config, return param unchanged.
    /// </summary>
    string ParamContenByType(int type, string param)
    {
        string content = param;
        int id = 0;
        int.TryParse(param, out id);
        switch (type)
        {
            case 1:
            case 3:
                {
                    var configEnemy = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(id);
                    if (configEnemy != null)
                    {
                        content = FGUIUtils.GetStringByLangID(configEnemy.name);
                    }
                    else
                    {
                        Log.ZeroError("ConfigEnemyBase找不到id={0}的宠物名字", param);
                    }
                    break;
                }
            case 4:
            case 6:
                {
                    var configSkin = HotSingleton<ConfigSkinMgr>.Ins.getVO(id);
                    if (configSkin != null)
                    {
                        content = FGUIUtils.GetStringByLangID(configSkin.name);
                    }
                    else
                    {
                        Log.ZeroError("ConfigSkin找不到id={0}的光环或皮肤的名字", param);
                    }
                    break;
                }
            case 2:
                {
                    var configLand = HotSingleton<ConfigBraveLandViewMgr>.Ins.getVO(id);
                    if (configLand != null)
                    {
                        content = FGUIUtils.GetStringByLangID(configLand.name);
                    }
                    else
                    {
                        Log.ZeroError("ConfigBraveLandViewVO找不到id={0}勇者之境的名字", param);
                    }
                    break;
                }
        }

        return content;
    }
}
