/*
 * Runs the family boss buff shop with two tabs, each listing one entry per buff group at the level
 * the player can buy next. InitData seeds both tabs with level-1 configs, and Show asks the server
 * for owned buffs. The reply flows through RefreshView into RefreshData, which advances each owned
 * group to its next level and records the owned levels in indexGroupDic. Rendering uses those
 * levels to choose each row's name, description and level state. Clicking a row stores it as the
 * tab's selection and sets the buy button, and BuyBuff sends that selection with the tab's
 * category.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UnityEngine;
using Zero;
using BrinoVex;
using System.Linq;

class TestClass<TKey, TValue> : Dictionary<TKey, TValue>
{
}
public class FamilyBossBuffShopWindow : UIBaseViewMode
{
    private UI_Family.UI_FamilyBossBuffShopWindow window;
    List<ConfigFamilyBossBuffVO> buffDataList1;
    /// <summary>
    /// Tab-0 entries keyed by buff group (indexes); each holds the config to display, which is
    /// level 1, the next level to buy, or the owned max level.
    /// </summary>
    Dictionary<int,ConfigFamilyBossBuffVO> buffDataDic1;

    List<ConfigFamilyBossBuffVO> buffDataList2;
    /// <summary>
    /// Same as buffDataDic1 but for tab 1, seeded from type 2 configs and refreshed from MeBuffId.
    /// </summary>
    Dictionary<int, ConfigFamilyBossBuffVO>  buffDataDic2;
    /// <summary>
    /// Owned level per buff group, 0 when nothing is owned; shared by both tabs and compared
    /// against each shown config's level.
    /// </summary>
    Dictionary<int, int> indexGroupDic;
    private AckFamilyBossBuffInfo cmdInfo;
    private int tabCtrSelectIndex; //0 = 挑战Boss  1 =家族Boss
    ConfigFamilyBossBuffVO selectBuffCfg1;
    ConfigFamilyBossBuffVO selectBuffCfg2;
    Dictionary<int, ConfigFamilyBossBuffVO> allBuffCfgDic;
    public override string name => "FamilyBossBuffShopWindow";
    public override string Package => "UI_Family";

    public override List<string> DependPackageList
    {
        get
        {
            var tempList = new List<string>();
            tempList.Add("UI_Public");
            tempList.Add("UI_ChiefFight");
            return tempList;
        }

    }
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        AddBlackView();
        base.Init();

        window = this.getUiWindow<UI_Family.UI_FamilyBossBuffShopWindow>(); //初始化ui
        base.Init();
        InitData();     //绑定数据
        InitList();     //列表
        InitBtns();     //按钮
    }

    private void InitData()
    {
        buffDataList1 = new List<ConfigFamilyBossBuffVO>();
        buffDataList2 = new List<ConfigFamilyBossBuffVO>();
        buffDataDic1 = new Dictionary<int, ConfigFamilyBossBuffVO>();
        buffDataDic2 = new Dictionary<int, ConfigFamilyBossBuffVO>();

        allBuffCfgDic = ConfigFamilyBossBuffMgr.Ins.GetAllTab();
        indexGroupDic = new Dictionary<int, int>();
        //一进来家族吧所有的buff初始化挑战buff
        foreach (var cfg in allBuffCfgDic.Values)
        {
            if (cfg.level == 1)
            {
                if (cfg.type == 1 && !buffDataDic1.ContainsKey(cfg.indexes))
                {
                    buffDataDic1.Add(cfg.indexes, cfg);
                }
                if (cfg.type == 2 && !buffDataDic2.ContainsKey(cfg.indexes))
                {
                    buffDataDic2.Add(cfg.indexes, cfg);
                }
            }
            //相同控制buff等级的字典
            if (!indexGroupDic.ContainsKey(cfg.indexes))
            {
                indexGroupDic.Add(cfg.indexes, 0);
            }
        }
    }

    private void InitList()
    {
        window.m_buffList1.itemRenderer = BuffRender1;
        window.m_buffList2.itemRenderer = BuffRender2;
    }

    private void BuffRender1(int index, GObject item)
    {
        UI_Family.UI_BuffShopItem obj = item as UI_Family.UI_BuffShopItem;
        var cfg = buffDataList1[index];
        // Rows are reset to unselected on each render; the selection used for buying is kept in
        // selectBuffCfg1 or selectBuffCfg2 instead.
        obj.selected = false;
        obj.data = cfg;
        SetBuffItem(obj, cfg);
        obj.onClick.Add(BuffClick);
    }

    private void BuffRender2(int index, GObject item)
    {
        UI_Family.UI_BuffShopItem obj = item as UI_Family.UI_BuffShopItem;
        var cfg = buffDataList2[index];
        obj.selected = false;
        obj.data = cfg;
        SetBuffItem(obj, cfg);
        obj.onClick.Add(BuffClick);
    }

    bool CheckSelect(ConfigFamilyBossBuffVO lastCfg, ConfigFamilyBossBuffVO currentCfg)
    {
        if (lastCfg.indexes == currentCfg.indexes)
            return true;
        return false;
    }

    private void SetBuffItem(UI_Family.UI_BuffShopItem obj, ConfigFamilyBossBuffVO cfg)
    {
        obj.m_ItemName.text = FGUIUtils.GetStringByLangID(cfg.name);
        (obj.m_shopItem as UI_Public.UI_ItemPublicFrame).m_itemIcon.url = FGUIUtils.GetLoaderUrl("UI_Public", cfg.BUFFimage);

        // The cost shown is the second value of the first diamonds entry.
        obj.m_costNum.text = cfg.diamonds[0][1].ToString();
        int indexesLevel = indexGroupDic[cfg.indexes];
        int currentLevel = cfg.level;
        // Control index 1 marks the shown config as the owned level, which happens only when
        // RefreshData kept an owned max level; otherwise the entry is the next level to buy.
        if (indexesLevel != currentLevel)
        {
            obj.m_lvCtr.selectedIndex = 0;
        } 
        else 
        {
            obj.m_lvCtr.selectedIndex = 1;
        }


        int buffAttri = 0;
        buffAttri = ConfigBuffMgr.Ins.getVO(cfg.attribute).attri[0][1];


        // Three display cases by owned level. With nothing owned, the row shows Lv0 and goes from
        // 0% to this config's value. With a lower owned level, the previous config's value (id
        // minus 1) is current and this config's is next. With equal levels, only the current value
        // is shown. Example: owning id 102 at level 2, with 103 as level 3, shows Lv2, then 102's
        // value, then 103's.
        if (indexesLevel == 0)
        {
            obj.m_ItemName.text = FGUIUtils.GetStringByLangID(cfg.name) + "Lv0";
            obj.m_itemDsc.SetVar("currentDes", FGUIUtils.GetStringByLangID(cfg.describe)+ "0%")
                .SetVar("nextDes", FGUIUtils.GetStringByLangID(cfg.describe) + buffAttri + "%")//后面接值加百分号的element
                .FlushVars();

        }
        else if (indexesLevel != 0 && indexesLevel < currentLevel)
        {
            obj.m_ItemName.text = $"{FGUIUtils.GetStringByLangID(cfg.name)}Lv{indexesLevel}";
            // Relies on levels within a group having consecutive ids, the same layout
            // CheckBuffIsMax reads with id plus 1.
            var lastCfg = ConfigFamilyBossBuffMgr.Ins.getVO(cfg.id - 1);
            if (lastCfg != null)
            {
                int lastAttri = ConfigBuffMgr.Ins.getVO(lastCfg.attribute).attri[0][1];
                obj.m_itemDsc.SetVar("currentDes", FGUIUtils.GetStringByLangID(cfg.describe)+ lastAttri + "%")
                    .SetVar("nextDes", FGUIUtils.GetStringByLangID(cfg.describe) + buffAttri + "%")//后面接值加百分号的element
                    .FlushVars();
            }
        }
        else if (currentLevel == indexesLevel)
        {
            obj.m_ItemName.text = $"{FGUIUtils.GetStringByLangID(cfg.name)}Lv{indexesLevel}";
            obj.m_itemDsc.SetVar("currentDes", FGUIUtils.GetStringByLangID(cfg.describe) + buffAttri + "%")//后面接值加百分号的element
                .FlushVars();
        }
    }

    private void BuffClick(EventContext context)
    {
        ConfigFamilyBossBuffVO cfg = ((GObject)context.sender).data as ConfigFamilyBossBuffVO;


        int indexesLevel = indexGroupDic[cfg.indexes];
        // Buying is blocked only when the clicked config is its group's last level and is already
        // owned; an unowned max-level config, or any non-max config, leaves the button enabled.
        if (CheckBuffIsMax(cfg))
        {
            window.m_buyBtn.enabled = indexesLevel == cfg.level ? false : true;
        }
        else
        {
            window.m_buyBtn.enabled = true;
        }

        if (tabCtrSelectIndex == 0)
        {
            selectBuffCfg1 = cfg;
        }
        else if (tabCtrSelectIndex == 1)
        {
            selectBuffCfg2 = cfg;
        }
    }

    /// <summary>
    /// A config is the max when id plus 1 has no config or belongs to another group. Example: ids
    /// 101 and 102 in group 5 and 103 in group 6 make 102 the max of group 5.
    /// </summary>
    public bool CheckBuffIsMax(ConfigFamilyBossBuffVO cfg)
    {
        var nextCfg = ConfigFamilyBossBuffMgr.Ins.getVO(cfg.id + 1);
        if (nextCfg == null || nextCfg.indexes != cfg.indexes)
        {
            return true;
        }    
        return false;
    }

    private void InitBtns()
    {
        window.m_btn_back.onClick.Add(closeButtonClick);
        window.m_buyBtn.onClick.Add(BuyBuff);

        window.m_tabCtr.onChanged.Add(CtrChange);
        window.m_buyBtn.enabled = false;
    }

    private void CtrChange()
    {    
        tabCtrSelectIndex = window.m_tabCtr.selectedIndex;
        // Switching tabs drops both selections and disables buying until a row is clicked in the
        // new tab. The list refresh waits for the first server reply, before which both lists are
        // empty.
        selectBuffCfg1 = selectBuffCfg2 = null;
        window.m_buyBtn.enabled = false;
        if (cmdInfo != null)
        {
            RefreshList();
        }
    }

    //购买buff
    private void BuyBuff(EventContext context)
    {
        // The tab sets the category sent to the server, 1 for tab 0 and 2 for tab 1, along with
        // the selected config's id, which is the next level to buy unless the group is at max.
        ConfigFamilyBossBuffVO buffcfg = tabCtrSelectIndex == 0 ? selectBuffCfg1 : selectBuffCfg2;
        if (buffcfg == null)
        {
            Log.Zero2("无buff数据发送");
            return;
        }

        ProxyMgr.Ins.familyProxy.ReqFamilyBossBuyBuff(tabCtrSelectIndex==0? 1: 2, buffcfg.id);
    }

    //右上角X
    public void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<FamilyBossBuffShopWindow>();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckFamilyBossBuffInfo>(EventID.Family_BossBUFF_Update, RefreshView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckFamilyBossBuffInfo>(EventID.Family_BossBUFF_Update, RefreshView);

        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // The reply arrives through the Family_BossBUFF_Update event, which RefreshView handles.
        ProxyMgr.Ins.familyProxy.ReqFamilyBossBuffInfo();
    }


    private void RefreshView(AckFamilyBossBuffInfo obj)
    {
        cmdInfo = obj;
        RefreshData();
        RefreshList();

        // After rebuilding, finds the row in the current tab with the same group as the previous
        // selection and re-runs its click handler. This moves the selection to the group's new
        // config and recomputes the buy button; with no previous selection, nothing is clicked.
        UI_Family.UI_BuffShopItem selectedItem = null;
        int showIndex = -1;
        if (tabCtrSelectIndex == 0 && selectBuffCfg1 != null)
        {
            for (int i = 0; i < buffDataList1.Count; i++)
            {
                if (buffDataList1[i].indexes == selectBuffCfg1.indexes)
                {
                    showIndex = i;
                    break;
                }
            }
            if (showIndex != -1)
            {
                selectedItem=window.m_buffList1.GetChildAt(showIndex) as UI_Family.UI_BuffShopItem;
            }
        }
        if (tabCtrSelectIndex == 1 && selectBuffCfg2 != null)
        {
            for (int i = 0; i < buffDataList2.Count; i++)
            {
                if (buffDataList2[i].indexes == selectBuffCfg2.indexes)
                {
                    showIndex = i;
                    break;
                }
            }
            if (showIndex != -1)
            {
                selectedItem = window.m_buffList2.GetChildAt(showIndex) as UI_Family.UI_BuffShopItem;
            }
        }
        if (selectedItem != null)
        {
            selectedItem.onClick.Call();
        }
    }

    private void RefreshData()
    {
        // For each owned id, the group's entry becomes the next level, or stays the owned one when
        // it is the max, and indexGroupDic records the owned level. Example: owning 102 in group
        // 5, where 103 is in the same group, sets the entry to 103 and the level to 2. Entries are
        // only overwritten, so groups with nothing owned keep their level-1 config.
        foreach (int item in cmdInfo.FamilyBuffId)
        {
            var cfg = ConfigFamilyBossBuffMgr.Ins.getVO(item);
            if (CheckBuffIsMax(cfg))
            {
                //已经是最高级
                buffDataDic1[cfg.indexes] = cfg;
            }
            else
            {
                var newBuff = ConfigFamilyBossBuffMgr.Ins.getVO(item + 1);
                if (buffDataDic1.ContainsKey(cfg.indexes))
                {
                    buffDataDic1[newBuff.indexes] = newBuff;
                }
                else
                {
                    buffDataDic1.Add(newBuff.indexes, newBuff);
                }
            }
            if (indexGroupDic.ContainsKey(cfg.indexes))
            {
                indexGroupDic[cfg.indexes] = cfg.level;
            }
        }

        // Runs the same pass over the player's own buffs into buffDataDic2.
        foreach (int item2 in cmdInfo.MeBuffId)
        {
            var cfg = ConfigFamilyBossBuffMgr.Ins.getVO(item2);
            if (CheckBuffIsMax(cfg))
            {
                //已经是最高级
                buffDataDic2[cfg.indexes] = cfg;
            }
            else
            {
                var newBuff = ConfigFamilyBossBuffMgr.Ins.getVO(item2 + 1);
                if (buffDataDic2.ContainsKey(cfg.indexes))
                {
                    buffDataDic2[newBuff.indexes] = newBuff;
                }
                else
                {
                    buffDataDic2.Add(newBuff.indexes, newBuff);
                }
            }
            if (indexGroupDic.ContainsKey(cfg.indexes))
            {
                indexGroupDic[cfg.indexes] = cfg.level;
            }

        }
        // Rebuilds the lists from the dictionaries and sorts them with SortFamilyBossBuff, so row
        // indexes follow that order rather than the group id.
        buffDataList1 = GetCfgSort(buffDataDic1.Values.ToList(), SortUtils.SortFamilyBossBuff);
        buffDataList2 = GetCfgSort(buffDataDic2.Values.ToList(), SortUtils.SortFamilyBossBuff);
    }

    /// <summary>
    /// Sorts in place when a comparison is given and returns the same list; with null, the
    /// dictionary order is kept.
    /// </summary>
    private List<ConfigFamilyBossBuffVO> GetCfgSort(List < ConfigFamilyBossBuffVO> list ,System.Comparison<ConfigFamilyBossBuffVO> compare = null)
    {
        if (null != compare)
        {
            list.Sort(compare);
        }
        return list;
    }


    /// <summary>
    /// Setting numItems makes both lists render their rows through BuffRender1 and BuffRender2.
    /// </summary>
    private void RefreshList()
    {
        window.m_buffList1.numItems = buffDataList1.Count;
        window.m_buffList2.numItems = buffDataList2.Count;  
    }

    public override void Close()
    {
        base.Close();

    }
}
