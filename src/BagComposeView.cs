/*
 * Drives the bag's compose (synthesis) screen: a two-level recipe menu, a list of recipes for the
 * chosen submenu, one material slot per recipe ingredient, and the target item with its success
 * rate. Clicking a submenu fills the recipe list, clicking a recipe sets m_config and resets the
 * slots, and clicking a slot opens a selection window whose reply arrives through an event and is
 * stored per slot index in m_selecteds and m_selectCounters. Red points are computed from bag
 * counts, reserving items across slots so one stack is not counted twice. The compose buttons
 * collect the stored selections and send a request with the recipe id.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Bag;
using UI_Public;
using UnityEngine;
using Zero;
using BrinoVex;

public class BagComposeView : UIViewBase
{
    /// <summary>
    /// View components; m_view must be fetched after base.Init, which Init does first.
    /// </summary>
    private UI_ComposeView m_view;
    /// <summary>
    /// Main and sub menu ids of the recipe list currently shown; renderComposeItemList reads them
    /// on every cell render, so refreshComposeItemList sets them before changing numItems.
    /// </summary>
    private int m_mainMenu;
    private int m_subMenu;
    /// <summary>
    /// Recipe currently selected; null until a recipe is clicked and again after a submenu click.
    /// Material rendering, the rate text and both compose buttons read it.
    /// </summary>
    private ConfigItemCompoundVO m_config;
    /// <summary>
    /// Every rendered tree cell is appended here by renderTreeNode, so refreshRedPoint can update
    /// menu red points without walking the tree.
    /// </summary>
    private List<GComponent> m_menus;
    private BagWindow m_bagWindow;
    /// <summary>
    /// Material slot index that the next selection reply is stored under; set by onClickMatItem and
    /// by the auto-fill loop before each slot is filled.
    /// </summary>
    private int m_curSelectIndex;
    /// <summary>
    /// While true, material counts are shown unclamped, for example 5/3 instead of 3/3.
    /// </summary>
    private bool m_isOneKeyCompose = false;
    /// <summary>
    /// Scratch map of item id to quantity already reserved by earlier slots of one recipe; shared
    /// by both red-point checks and cleared at the start of each recipe.
    /// </summary>
    private Dictionary<int, int> m_counters = new Dictionary<int, int>();

    /// <summary>
    /// Wires all lists and buttons once; the listeners themselves are added in AddListener.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);

        m_view = getUiWindow<UI_ComposeView>();
        m_bagWindow = getWindow<BagWindow>();
        initView();
    }

    /// <summary>
    /// Each subscription here must have a matching removal with the same handler in RemoveListener,
    /// or a closed view keeps receiving events.
    /// </summary>
    public override void AddListener()
    {
        ///选择物品 list 更新
        EventDispatcher.AddEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, UpdateSelectItemList);
        //背包更新
        EventDispatcher.AddEventListener(EventID.BagComposeUpdate, refreshComposeSelect);
        //更新红点
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshRedPoint);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, UpdateSelectItemList);
        EventDispatcher.RemoveEventListener(EventID.BagComposeUpdate, refreshComposeSelect);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshRedPoint);
    }

    /// <summary>
    /// Per slot index, the bag items chosen for that ingredient, and the sum of their counts.
    /// </summary>
    private Dictionary<int, List<BagItem>> m_selecteds = new Dictionary<int, List<BagItem>>();
    private Dictionary<int, int> m_selectCounters = new Dictionary<int, int>();

    private void initView()
    {
        //menu
        m_view.m_menuList.treeNodeRender = renderTreeNode;
        // Tree cells are rendered by renderTreeNode; createNode must run after the renderer is
        // assigned so the nodes render with it.
        m_view.m_menuList.onClickItem.Add(onClickNode);
        createNode();
        //item list
        m_view.m_composeItemList.itemRenderer = renderComposeItemList;
        m_view.m_composeItemList.onClickItem.Add(onClickComposeItem);
        // Virtual lists only render visible cells, so red points and counts are recomputed in the
        // renderers rather than stored.
        m_view.m_composeItemList.SetVirtual();
        //mat item
        m_view.m_composeMatList.itemRenderer = renderComposeMaterialList;
        m_view.m_composeMatList.onClickItem.Add(onClickMatItem);
        m_view.m_composeMatList.SetVirtual();
        //target
        refreshTargetItem(false);
        m_view.m_composeBtn.onClick.Add(onClickComposeBtn);
        m_view.m_oenKeyBtn.onClick.Add(onClickOneKeyPutBtn);
        m_view.m_oneKeycomposeBtn.onClick.Add(onClickOneKeyComposeBtn);
        m_view.m_targetItem.onClick.Add(onClickItem);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Bag contents may have changed while hidden, so red points are recomputed on every show.
        refreshRedPoint();
    }

    /// <summary>
    /// Returns true if any recipe under the menu can be made from current bag counts and is still
    /// unseen (or is not a redDot==1 recipe). With sub 0 it scans every submenu of main; otherwise
    /// only that submenu. Each compound entry is one slot holding id/count pairs as alternatives;
    /// the first alternative the bag covers is reserved in m_counters. Example: slot 0 and slot 1
    /// both need 2 of item 5 and the bag has 3; slot 0 reserves 2, slot 1 sees 3-2=1 and fails.
    /// Unlike showItemRedPoint, the money cost is not checked here.
    /// </summary>
    private bool showMenuRedpoint(int main, int sub = 0)
    {
        if (sub == 0)
        {
            var subs = HotSingleton<ConfigItemCompoundMgr>.Ins.getSubMenuList(main);
            for (int i = 0; i < subs.Count; i++)
            {
                var cps = HotSingleton<ConfigItemCompoundMgr>.Ins.getComposeList(main, subs[i]);
                for (int j = 0; j < cps.Count; j++)
                {
                    var cid = cps[j];
                    var cfg = HotSingleton<ConfigItemCompoundMgr>.Ins.getVO(cid);
                    // Reservations are per recipe, so they are reset before each one.
                    m_counters.Clear();
                    for (int k = 0; k < cfg.compound.Count; k++)
                    {
                        bool open = false;
                        var lst = cfg.compound[k];
                        // Pairs are read two at a time: lst[m] is an item id, lst[m+1] its
                        // required count.
                        for (int m = 0; m < lst.Count; m += 2)
                        {
                            var id = lst[m];
                            var count = lst[m + 1];
                            //所有拥有数量
                            long has = HotSingleton<BagModel>.Ins.GetBagItemCount(id);
                            if (m_counters.ContainsKey(id))
                            {
                                has -= m_counters[id];
                            }

                            if (has >= count)
                            {
                                open = true;
                                if (!m_counters.ContainsKey(id))
                                {
                                    m_counters[id] = count;
                                }
                                else
                                {
                                    m_counters[id] += count;
                                }

                                // Only the first satisfiable alternative is reserved; later ones
                                // in the slot are not tried.
                                break;
                            }
                        }

                        // One unmet slot rules out the whole recipe, so checking moves to the next
                        // recipe.
                        if (!open)
                        {
                            break;
                        }

                        // Reaching the last slot with open still true means every slot was
                        // satisfied.
                        if (k == cfg.compound.Count - 1)
                        {
                            if (open)
                            {
                                if (cfg.redDot != 1 || getCompoundItemRed(cfg.id))
                                {
                                    //红点
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
        else
        {
            // Same recipe scan as above, limited to the one submenu.
            var cps = HotSingleton<ConfigItemCompoundMgr>.Ins.getComposeList(main, sub);
            for (int j = 0; j < cps.Count; j++)
            {
                var cid = cps[j];
                var cfg = HotSingleton<ConfigItemCompoundMgr>.Ins.getVO(cid);
                m_counters.Clear();
                for (int k = 0; k < cfg.compound.Count; k++)
                {
                    bool open = false;
                    var lst = cfg.compound[k];
                    for (int m = 0; m < lst.Count; m += 2)
                    {
                        var id = lst[m];
                        var count = lst[m + 1];
                        //所有拥有数量
                        long has = HotSingleton<BagModel>.Ins.GetBagItemCount(id);
                        if (m_counters.ContainsKey(id))
                        {
                            has -= m_counters[id];
                        }

                        if (has >= count)
                        {
                            open = true;
                            if (!m_counters.ContainsKey(id))
                            {
                                m_counters[id] = count;
                            }
                            else
                            {
                                m_counters[id] += count;
                            }

                            break;
                        }
                    }

                    if (!open)
                    {
                        break;
                    }

                    if (k == cfg.compound.Count - 1)
                    {
                        if (open)
                        {
                            if (cfg.redDot != 1 || getCompoundItemRed(cfg.id))
                            {
                                //红点
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Red point for a single recipe cell: every slot must be coverable using the same reservation
    /// rule as showMenuRedpoint, then the bag must hold at least the first money entry's amount,
    /// then the recipe must be unseen or not flagged redDot==1. An empty compound list skips
    /// straight to the money check.
    /// </summary>
    private bool showItemRedPoint(ConfigItemCompoundVO compoundVO)
    {
        m_counters.Clear();
        for (int i = 0; i < compoundVO.compound.Count; i++)
        {
            bool open = false;
            var lst = compoundVO.compound[i];
            for (int j = 0; j < lst.Count; j += 2)
            {
                var id = lst[j];
                var count = lst[j + 1];

                long has = HotSingleton<BagModel>.Ins.GetBagItemCount(id);
                if (m_counters.ContainsKey(id))
                {
                    has -= m_counters[id];
                }

                if (has >= count)
                {
                    open = true;
                    if (!m_counters.ContainsKey(id))
                    {
                        m_counters[id] = count;
                    }
                    else
                    {
                        m_counters[id] += count;
                    }

                    break;
                }
            }

            if (!open)
            {
                return false;
            }
        }

        //金额
        if (compoundVO.money.Count > 0)
        {
            // Only the first money entry is checked; each entry is an id/amount pair.
            var moneyId = compoundVO.money[0][0];
            var moneyCount = compoundVO.money[0][1];
            var hasMoney = HotSingleton<BagModel>.Ins.GetBagItemCount(moneyId);
            if (moneyCount > hasMoney)
            {
                return false;
            }
        }

        return compoundVO.redDot != 1 || getCompoundItemRed(compoundVO.id);
    }

    /// <summary>
    /// Per-role stored flag: the default of 1 means not yet seen, 0 means the player has clicked
    /// this recipe.
    /// </summary>
    private bool getCompoundItemRed(int id)
    {
        var state = PlayerPrefsTool.GetRoleInt("compoundItem_" + id, 1);
        if (state == 0)
            return false;
        return true;
    }

    /// <summary>
    /// Clears the seen flag for redDot==1 recipes so their red point stops showing.
    /// </summary>
    private void setCompoundItemRed(int id)
    {
        PlayerPrefsTool.SetRoleInt("compoundItem_" + id, 0);
    }

    #region 主菜单

    /// <summary>
    /// Builds the menu tree: one folder per main menu holding the main id as an int, and one leaf
    /// per submenu holding a MenuParam. The casts in renderTreeNode, refreshTreeNodeRedPoint and
    /// onClickNode depend on this split.
    /// </summary>
    private void createNode()
    {
        m_menus = new List<GComponent>();
        var lst = HotSingleton<ConfigItemCompoundMgr>.Ins.getMainMenuList();
        for (int i = 0; i < lst.Count; i++)
        {
            //主节点
            GTreeNode root = new GTreeNode(true, "ui://h3h6a5f0r1xcbkk");
            root.data = lst[i];
            m_view.m_menuList.rootNode.AddChild(root);
            var subs = HotSingleton<ConfigItemCompoundMgr>.Ins.getSubMenuList(lst[i]);
            for (int j = 0; j < subs.Count; j++)
            {
                //子节点
                GTreeNode sub = new GTreeNode(false, "ui://h3h6a5f0r1xcbkm");
                MenuParam param = new MenuParam(lst[i], subs[j]);
                sub.data = param;
                root.AddChild(sub);
            }
        }
    }

    //菜单
    private void renderTreeNode(GTreeNode node, GComponent obj)
    {
        // Folder cells carry an int main id and leaf cells a MenuParam; each branch casts
        // accordingly.
        if (node.isFolder)
        {
            UI_TreeNewItem item = obj as UI_TreeNewItem;
            int mainMenu = (int)node.data;
            item.text = HotSingleton<ConfigItemCompoundMgr>.Ins.getMenuName(mainMenu);
            item.m_redpoint.visible = showMenuRedpoint(mainMenu);
            item.data = mainMenu;
            // Appended on every render, so m_menus grows as cells render.
            m_menus.Add(item);
        }
        else
        {
            UI_TreeSubNewItem item = obj as UI_TreeSubNewItem;
            item.m_isShowHeadCon.selectedIndex = 1;
            var param = node.data as MenuParam;
            item.m_titleText.text = HotSingleton<ConfigItemCompoundMgr>.Ins.getMenuName(param.subMenu);
            item.m_redpoint.visible = showMenuRedpoint(param.mainMenu, param.subMenu);
            item.data = param;
            m_menus.Add(item);
        }
    }

    /// <summary>
    /// Recomputes one cell's red point; any cell that is not a UI_TreeNewItem is treated as a
    /// submenu cell carrying a MenuParam.
    /// </summary>
    private void refreshTreeNodeRedPoint(GComponent node)
    {
        //菜单红点
        if (node is UI_TreeNewItem)
        {
            var item = node as UI_TreeNewItem;
            int mainMenu = (int)node.data;
            item.m_redpoint.visible = showMenuRedpoint(mainMenu);
        }
        else
        {
            var item = node as UI_TreeSubNewItem;
            MenuParam param = node.data as MenuParam;
            item.m_redpoint.visible = showMenuRedpoint(param.mainMenu, param.subMenu);
        }
    }

    /// <summary>
    /// Menu pair stored on submenu tree nodes and on their rendered cells.
    /// </summary>
    private class MenuParam
    {
        public int mainMenu;

        public int subMenu;

        public MenuParam(int main, int sub)
        {
            mainMenu = main;
            subMenu = sub;
        }
    }

    #endregion

    #region 合成列表数据

    /// <summary>
    /// Renders recipe index of the current submenu. getLib[0] is the product's id and getLib[1] its
    /// count; the id is looked up as a normal item first and as a pet equip if that fails.
    /// </summary>
    private void renderComposeItemList(int index, GObject cell)
    {
        UI_ComposeItem item = cell as UI_ComposeItem;
        var lst = HotSingleton<ConfigItemCompoundMgr>.Ins.getComposeList(m_mainMenu, m_subMenu);
        var id = lst[index];
        ConfigItemCompoundVO config = HotSingleton<ConfigItemCompoundMgr>.Ins.getVO(id);
        item.m_name.text = FGUIUtils.GetStringByLangID(config.getItemName);
        item.data = config;
        item.m_redpoint.visible = showItemRedPoint(config);

        UI_ItemPublicFrame target = item.m_item as UI_ItemPublicFrame;
        ConfigItemVO vo = HotSingleton<ConfigItemMgr>.Ins.getVO(config.getLib[0]);
        if (vo != null)
        {
            target.m_qualityCon.selectedIndex = vo.itemQuality;
            FGUIUtils.ShowItemIcon(target.m_itemIcon, vo.icon, IconType.PropItem);
        }
        else
        {
            ConfigPetEquipVO equipVo = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(config.getLib[0]);
            if (equipVo != null)
            {
                target.m_qualityCon.selectedIndex = equipVo.itemQuality;
                FGUIUtils.ShowItemIcon(target.m_itemIcon, equipVo.icon, IconType.PropItem);
            }
            else
                Log.ZeroError("not find 物品 id +++++++++++++++++" + config.getLib[0].ToString());
        }

        //亮--根据条件变化
        target.m_num.text = string.Format("{0}", config.getLib[1]);
    }

    /// <summary>
    /// Stores the menu ids before setting numItems so the renderer reads the new submenu.
    /// </summary>
    private void refreshComposeItemList(int mainId, int subId)
    {
        var lst = HotSingleton<ConfigItemCompoundMgr>.Ins.getComposeList(mainId, subId);
        m_mainMenu = mainId;
        m_subMenu = subId;
        m_view.m_composeItemList.numItems = lst.Count;
    }

    #endregion

    #region item右侧数据

    /// <summary>
    /// Bag items already taken by earlier slots during auto-fill, so two slots never take the same
    /// item.
    /// </summary>
    private List<BagItem> m_selectTempListed = new List<BagItem>();

    /// <summary>
    /// A null config leaves both m_config and the slot list unchanged.
    /// </summary>
    private void refreshComposeMaterialList(ConfigItemCompoundVO config)
    {
        if (config != null)
        {
            m_config = config;
            m_view.m_composeMatList.numItems = m_config.compound.Count;
        }
    }

    /// <summary>
    /// Renders one ingredient slot. The icon comes from the first chosen item's ConfigId, or from
    /// the slot's first alternative when nothing is chosen; the needed count always comes from the
    /// first alternative (lst[1]). Example: need 3 with 5 chosen shows 3/3 normally and 5/3 while
    /// one-key compose runs.
    /// </summary>
    private void renderComposeMaterialList(int index, GObject cell)
    {
        UI_ComposeMatItem item = cell as UI_ComposeMatItem;
        var lst = m_config.compound[index];
        item.data = index;
        //已选择的物品
        var itemId = m_selecteds.ContainsKey(index) && m_selecteds[index].Count > 0
            ? m_selecteds[index][0].ConfigId
            : lst[0];

        var needCount = lst[1];
        item.m_name.text = string.Format("{0}", m_config.getCompoundName(index));
        UI_ItemPublicFrame target = item.m_item as UI_ItemPublicFrame;
        var selectedCount = m_selectCounters.ContainsKey(index) ? m_selectCounters[index] : 0;
        ConfigItemVO vo = HotSingleton<ConfigItemMgr>.Ins.getVO(itemId);
        //Icon 放大动画
        item.m_addTweenCtrl.selectedIndex = selectedCount > 0 ? 0 : 1;
        int quality = 0;
        if (vo != null)
        {
            quality = vo.itemQuality;
            target.m_qualityCon.selectedIndex = vo.itemQuality;
            FGUIUtils.ShowItemIcon(target.m_itemIcon, vo.icon, IconType.PropItem);
        }
        else
        {
            ConfigPetEquipVO equipVo = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(itemId);
            if (equipVo != null)
            {
                target.m_qualityCon.selectedIndex = equipVo.itemQuality;
                FGUIUtils.ShowItemIcon(target.m_itemIcon, equipVo.icon, IconType.PropItem);
                quality = equipVo.itemQuality;
            }
            else
                Log.ZeroError("not find 物品 id +++++++++++++++++" + itemId.ToString());
        }

        // Empty slots get a grey frame and a greyed icon; filled slots use the item's own quality
        // frame.
        if (selectedCount <= 0)
        {
            target.m_frame.url = FGUIUtils.GetItemQualityURL(QualityType.Grey);
            target.grayed = true;
        }
        else
        {
            target.m_frame.url = FGUIUtils.GetItemQualityURL(quality);
            target.grayed = false;
        }

        if (!m_isOneKeyCompose)
            selectedCount = selectedCount > needCount ? needCount : selectedCount;
        //亮--根据条件变化
        target.m_num.text = string.Format("{0}/{1}", selectedCount, needCount);
    }


    #endregion

    #region 合成目标和条件

    /** 合成目标 是否已选择*/

    private void refreshTargetItem(bool isSelect)
    {
        // With isSelect true, shows m_config's product, so m_config must already be set; with
        // false, clears the frame and sets data to 0, which makes onClickItem skip the tip.
        UI_ItemPublicFrame target = m_view.m_targetItem as UI_ItemPublicFrame;
        if (isSelect)
        {
            m_view.m_targetItemName.text = FGUIUtils.GetStringByLangID(m_config.getItemName);
            ConfigItemVO vo = HotSingleton<ConfigItemMgr>.Ins.getVO(m_config.getLib[0]);
            if (vo != null)
            {
                target.m_qualityCon.selectedIndex = vo.itemQuality;
                FGUIUtils.ShowItemIcon(target.m_itemIcon, vo.icon, IconType.PropItem);
                target.data = vo.id;
            }
            else
            {
                ConfigPetEquipVO equipVo = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(m_config.getLib[0]);
                if (equipVo != null)
                {
                    target.m_qualityCon.selectedIndex = equipVo.itemQuality;
                    FGUIUtils.ShowItemIcon(target.m_itemIcon, equipVo.icon, IconType.PropItem);
                    target.data = equipVo.id;
                }
                else
                    Log.ZeroError("not find 物品 id +++++++++++++++++" + m_config.getLib[0].ToString());
            }
        }
        else
        {
            target.m_qualityCon.selectedIndex = 2;
            target.m_itemIcon.icon = "";
            m_view.m_targetItemName.text = "";
            target.data = 0;
        }

        // Rate text is refreshed with race 0 here, so any previously shown rate is reset.
        refreshComposeRace();
    }

    //合成条件和几率
    private void refreshComposeRace(int race = 0)
    {
        // For recipes with a money cost the shown rate is the recipe's synthesisSuccess, written
        // only when the bag holds enough of that currency; otherwise the race argument is shown.
        // With m_config null the else branch writes race.
        if (m_config != null && m_config.money.Count > 0)
        {
            var id = m_config.money[0][0];
            var count = m_config.money[0][1];
            var has =
                HotSingleton<BagModel>.Ins
                    .GetBagItemCount(m_config.money[0][0]);
            if (has >= count)
            {
                m_view.m_composeRaceText.text =
                    FGUIUtils.FormatStringByLangID(73079, m_config.synthesisSuccess);
            }
        }
        else
        {
            m_view.m_composeRaceText.text = FGUIUtils.FormatStringByLangID(73079, race);
        }
    }

    #endregion

    #region  事件

    /// <summary>
    /// Clears local slot selections and the selection list kept by BagModel together, so the two
    /// stay in step.
    /// </summary>
    void clearSelectData()
    {
        m_selecteds.Clear();
        m_selectCounters.Clear();
        HotSingleton<BagModel>.Ins.ClearComposeSelectList();
    }

    //左侧菜单
    private void onClickNode(EventContext context)
    {
        // Only submenu leaves change the recipe list; folder clicks carry an int and are ignored
        // here.
        GTreeNode node = (context.data as GObject).treeNode;
        if (node.data is MenuParam)
        {
            MenuParam param = node.data as MenuParam;
            m_view.m_composeItemList.ClearSelection();
            // Empties the slots before m_config is cleared so no slot renders against the old
            // recipe.
            m_view.m_composeMatList.numItems = 0;
            refreshTargetItem(false);
            clearSelectData();
            m_config = null;
            refreshComposeItemList(param.mainMenu, param.subMenu);
        }
    }

    //选择合成条目
    private void onClickComposeItem(EventContext context)
    {
        // Marks the recipe as seen before recomputing menu red points, so they reflect the cleared
        // flag.
        UI_ComposeItem item = context.data as UI_ComposeItem;
        ConfigItemCompoundVO config = item.data as ConfigItemCompoundVO;
        if (showItemRedPoint(config) && config.redDot == 1)
        {
            setCompoundItemRed(config.id);
        }

        item.m_redpoint.visible = false;
        refreshRedPoint();
        // Broadcasts the bag-list update, which this view also listens to, so red points refresh
        // through refreshRedPoint as well.
        EventID.BagList_Update.gameEventNotifyAll();
        clearSelectData();
        // m_config must be set here before refreshTargetItem(true) reads it.
        refreshComposeMaterialList(config);
        m_view.m_composeMatList.ClearSelection();
        refreshTargetItem(true);
    }

    //发送数据给 BagComposeSelectWindow
    private void onClickMatItem(EventContext context)
    {
        UI_ComposeMatItem item = context.data as UI_ComposeMatItem;
        // Remembers the slot so the reply from the selection window is stored under it.
        m_curSelectIndex = (int) item.data;
        // Passes the instance Id of the slot's first chosen bag item, or 0 if the slot is empty.
        var itemId = m_selecteds.ContainsKey(m_curSelectIndex) && m_selecteds[m_curSelectIndex].Count > 0
            ? m_selecteds[m_curSelectIndex][0].Id
            : 0;
        ComposeSelectParam param =
            ComposeSelectParam.Create(ComposeSelectType.ItemCompound, m_config, itemId, m_curSelectIndex);
        Singleton<WindowManager>.Instance.Open<BagComposeSelectWindow>(param);
    }

    //重置（更新） -- 选择界面
    private void refreshComposeSelect()
    {
        // Bag changes drop all selections, since the chosen items may no longer exist.
        _updateSelectItemLists(new List<BagItem>(), true);
    }

    private void refreshRedPoint()
    {
        for (int i = 0; i < m_menus.Count; i++)
        {
            refreshTreeNodeRedPoint(m_menus[i]);
        }

        // Recipe cells are re-rendered to update their own red points.
        m_view.m_composeItemList.RefreshVirtualList();
    }

    //背包回传数据
    private void _updateSelectItemLists(List<BagItem> items, bool isClear = false)
    {
        if (!isOpen)
        {
            return;
        }

        if (isClear)
        {
            clearSelectData();
        }
        else
        {
            //选中物品
            List<BagItem> selects = new List<BagItem>();
            selects.AddRange(items);
            m_selecteds[m_curSelectIndex] = selects;
            m_selectCounters[m_curSelectIndex] = 0;
            // The slot's count is the sum of the chosen stacks, for example stacks of 2 and 4 give
            // 6.
            for (int i = 0; i < items.Count; i++)
            {
                m_selectCounters[m_curSelectIndex] += items[i].Count;
            }
        }

        refreshComposeMaterialList(m_config);
        int value = 0;
        raceCounter(out value);
        refreshComposeRace(value);
    }

    private void UpdateSelectItemList(List<BagItem> items)
    {
        _updateSelectItemLists(items);
    }

    private void UpdateSelectItemCount(List<BagItem> items, int count)
    {
        UpdateSelectItemList(items);
    }

    /// <summary>
    /// Outputs synthesisSuccess only when every slot i has a selected count of at least
    /// compound[i][1]; any missing or short slot leaves 0. Example: needs 3 and 1, counters {0:3}
    /// gives 0 because slot 1 is missing.
    /// </summary>
    void raceCounter(out int value)
    {
        value = 0;
        if (m_config != null)
        {
            int i = 0;
            for (; i < m_config.compound.Count; i++)
            {
                //合成所需数量
                var count = m_config.compound[i][1];
                if (!m_selectCounters.ContainsKey(i))
                {
                    return;
                }

                if (m_selectCounters[i] < count)
                {
                    return;
                }
            }

            value = m_config.synthesisSuccess;
        }
    }

    //自动补全
    void checkUpdateComposeMat()
    {
        m_selecteds.Clear();
        m_selectTempListed.Clear();
        HotSingleton<BagModel>.Ins.ClearComposeSelectList();
        if (m_config != null)
        {
            //每个材料分开遍历
            for (int i = 0; i < m_config.compound.Count; i++)
            {
                var lst = m_config.compound[i];
                //展示对应背包物品
                List<BagItem> items = null;
                int needCount = 0;
                //第 i 维度
                for (int j = 0; j < lst.Count; j += 2)
                {
                    var id = lst[j];
                    needCount = lst[j + 1];
                    items = HotSingleton<BagModel>.Ins.GetBagItems(new List<int> {id}, ComposeSelectType.ItemCompound);
                    //排除掉已选择数量
                    items = items.FindAll(a => { return !m_selectTempListed.Contains(a); });
                    if (items.Count > 0)
                    {
                        m_selectTempListed.Add(items[0]);
                        // Only one stack is taken per slot, even if it does not cover the needed
                        // count.
                        items = items.GetRange(0, 1);
                        break;
                    }
                }

                // Must be set before UpdateSelectItemCount, which stores under m_curSelectIndex.
                m_curSelectIndex = i;
                // When no alternative has an unused item, items is the empty result of the last
                // FindAll, so the slot is stored with a count of 0.
                UpdateSelectItemCount(items, needCount);
                //刷新材料数据--直接选择
                if (items.Count > 0)
                {
                    HotSingleton<BagModel>.Ins.SetComposeSelectItem(items[0].Id,
                        items[0].Count > needCount ? needCount : items[0].Count);
                }
            }
        }
    }

    //一键补充
    void onClickOneKeyPutBtn()
    {
        checkUpdateComposeMat();
    }

    //客户端检查是否满足合成条件
    List<BagItem> _selects = new List<BagItem>();

    /// <summary>
    /// Sends the flattened selections with the recipe id; with nothing selected it sends only when
    /// the recipe has a money cost.
    /// </summary>
    private void onClickComposeBtn()
    {
        if (m_config == null)
            return;
        _selects.Clear();
        foreach (var items in m_selecteds.Values)
        {
            _selects.AddRange(items);
        }

        if (_selects.Count > 0)
        {
            HotSingleton<ProxyMgr>.Ins.bagProxy.ReqComposeItem(_selects, m_config.id);
        }
        else
        {
            //合成兑换 不需要选择道具
            if (m_config.money.Count > 0)
            {
                HotSingleton<ProxyMgr>.Ins.bagProxy.ReqComposeItem(_selects, m_config.id);
            }
        }
    }

    //一键合成
    void onClickOneKeyComposeBtn()
    {
        if (m_config == null)
            return;

        //一键补全材料
        m_isOneKeyCompose = true;
        // Refills slots first so the emptiness check below reflects what the bag can supply.
        checkUpdateComposeMat();
        _selects.Clear();
        foreach (var items in m_selecteds.Values)
        {
            _selects.AddRange(items);
        }

        if (_selects.Count > 0)
        {
            // The one-key request carries only the recipe id, not the selected items.
            HotSingleton<ProxyMgr>.Ins.bagProxy.ReqComposeItemAKey((m_config.id));
        }
        else
        {
            //合成兑换 不需要选择道具
            if (m_config.money.Count > 0)
            {
                HotSingleton<ProxyMgr>.Ins.bagProxy.ReqComposeItemAKey((m_config.id));
            }
        }

        // The flag is reset before returning, so unclamped counts apply only to renders done while
        // this method runs.
        m_isOneKeyCompose = false;
    }

    //item 合成目标
    private void onClickItem(EventContext context)
    {
        // Target data is the product's item id, or 0 when no recipe is selected.
        var id = (int) (context.sender as UI_ItemPublicFrame).data;
        if (id > 0)
            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(id, TipsType.NormalItem, context.data);
    }

    #endregion
}
