using FairyGUI;
using UI_Battle;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ProtoVO;
using ILGame;
using BrinoVex;
#if HOT_VERSION
public partial class BattleOrderWindow : UIWindowBase
{
    private UI_BattleOrderWindow window;
    
    Dictionary<int, BattleRoundUnitData> m_battleUnits;
    
    //----先攻设置
    bool m_isSelectPartner;//是否是选择伙伴目标框
    bool m_isSelectEnemy;//是否是选择敌方目标框
    List<ConfigBattleCmdTypeVO> m_configPartners;//战斗伙伴指令集
    List<ConfigBattleCmdTypeVO> m_configEnemys;//战斗敌人指令集
    
    private List<BattleRoundUnitData> m_partners;//战斗伙伴数据
    private Dictionary<int, BattleRoundUnitData> m_enemys;//战斗敌人数据
    private List<int> m_enemyPosList;
    private List<GButton> m_enemyPosItems;//战斗敌人目标框
    
    private List<AttrSettingToggleItem> m_attrToggleList;//四项属性
    private List<OrderSettingToggleItem> m_orderToggleList;//战斗顺序设置
    private List<JobSettingToggleItem> m_jobToggleList;//攻击防御设置    
    
    ConfigBattleCmdTypeVO m_selectConfig;
    int m_selectIndex;
    string m_selectName;

    int m_selfIndex;

    public override string name
    {
        get { return "BattleOrderWindow"; }
    }

    public override string Package
    {
        get { return "UI_Battle"; }
    }

    public override EUILayer UILayer => EUILayer.Middle;

    public override EUILiveModel UILiveModel => EUILiveModel.Forever;

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override void Init()
    {
        base.Init();
        window = this.getUiWindow<UI_BattleOrderWindow>();
        initView();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.HideBattleView, exitBattleNotice);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.HideBattleView, exitBattleNotice);
    }

    #region 先攻设置

    void initView()
    {
        window.m_viewBtn.onClick.Add(onChangeViewBtn);
        window.m_view.m_closeButton.onClick.Add(onChangeViewBtn);
        window.m_view.m_closeBtn.onClick.Add(onChangeViewBtn);
        var bound = window.m_bound;
        var boundRect = bound.TransformRect(new Rect(0, 0, bound.width, bound.height), GRoot.inst);
        window.m_view.draggable = true;
        window.m_view.dragBounds = boundRect;

        window.m_viewBtn.draggable = true;
        window.m_viewBtn.dragBounds = boundRect;

        window.m_view.onDragStart.Add(dragStartClcik);
        m_configPartners = new List<ConfigBattleCmdTypeVO>();
        m_configEnemys = new List<ConfigBattleCmdTypeVO>();
        var configBattleCmdTypeVOs = ConfigBattleCmdTypeMgr.Ins.getList();
        for (var i = 0; i < configBattleCmdTypeVOs.Count; i++)
        {
            if (configBattleCmdTypeVOs[i].commandtype == 2)
            {
                m_configPartners.Add(configBattleCmdTypeVOs[i]);
            }
            else
            {
                m_configEnemys.Add(configBattleCmdTypeVOs[i]);
            }
        }
        
        window.m_view.m_orderList1.itemRenderer = renderEnemyOrderList;
        window.m_view.m_orderList1.onClickItem.Add(onSelectEnemyOrder);
        window.m_view.m_orderList1.SetVirtual();
        window.m_view.m_orderList1.numItems = m_configEnemys.Count;
        window.m_view.m_orderList2.itemRenderer = renderPartnerOrderList;
        window.m_view.m_orderList2.onClickItem.Add(onSelectPartnerOrder);
        window.m_view.m_orderList2.SetVirtual();
        window.m_view.m_orderList2.numItems = m_configPartners.Count;
        window.m_view.m_targetList2.itemRenderer = renderPartnerTargetList;
        window.m_view.m_targetList2.onClickItem.Add(onSelectPartnerTarget);
        window.m_view.m_targetList2.SetVirtual();
        m_partners = new List<BattleRoundUnitData>();
        m_enemys = new Dictionary<int, BattleRoundUnitData>();
        m_enemyPosList = new List<int>();
        var enemyTargetList = window.m_view.m_targetList1;
        m_enemyPosItems = new List<GButton>();
        for (var i = 0; i < enemyTargetList.numChildren; i++)
        {
            var child = enemyTargetList.GetChild($"target{i+1}") as GButton;
            child.data = i + 1;
            child.onClick.Add(onSelectEnemyTarget);
            m_enemyPosItems.Add(child);
        }

        m_orderToggleList = new List<OrderSettingToggleItem>();
        for (var i = 0; i < window.m_view.m_orderList.numChildren; i++)
        {
            var child = (UI_OrderToggle)window.m_view.m_orderList.GetChildAt(i);
            var item = new OrderSettingToggleItem(window.m_view.m_orderList, child, i + 1);
            m_orderToggleList.Add(item);
        }

        m_jobToggleList = new List<JobSettingToggleItem>();
        for (var i = 0; i < window.m_view.m_jobList.numChildren; i++)
        {
            var child = (UI_JobToggleBar)window.m_view.m_jobList.GetChildAt(i);
            var item = new JobSettingToggleItem(window.m_view.m_jobList, child, i + 1);
            m_jobToggleList.Add(item);
        }

        m_attrToggleList = new List<AttrSettingToggleItem>();
        for (var i = 0; i < window.m_view.m_attList.numChildren; i++)
        {
            var child = (UI_AttrSettingToggle)window.m_view.m_attList.GetChildAt(i);
            var item = new AttrSettingToggleItem(child, i + 1);
            m_attrToggleList.Add(item);
        }
        window.m_view.m_pageCtrl.onChanged.Add(onChangePage);
        window.m_view.m_viewCtrl.onChanged.Add(onChangeView);
        window.m_view.m_sureBtn.onClick.Add(onSureSettingBtn);
    }

    void dragStartClcik(EventContext obj)
    {
        string touchName = null;
        if (GRoot.inst.touchTarget != null)
        {
            touchName = GRoot.inst.touchTarget.name;
        }

        if (touchName == null)
        {
            return;
        }

        if (touchName == window.m_view.m_dragTouch.name || touchName == window.m_viewBtn.name)
        {
            return;
        }

        obj.PreventDefault();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        window.m_viewCtrl.selectedIndex = 0;
        window.m_view.m_pageCtrl.selectedIndex = 0;
        if (data != null && data.Length != 0)
        {
            m_battleUnits = data[0] as Dictionary<int, BattleRoundUnitData>;
            onChangePage();
            refreshView();
        }
    }

    void onChangeView()
    {
        window.m_view.m_orderList.ClearSelection();
        window.m_view.m_jobList.ClearSelection();
        onResetAttrSetting();
    }

    void onChangePage()
    {
        onClearPageView();
    }

    void onClearPageView()
    {
        m_selectConfig = null;
        window.m_view.m_orderList1.ClearSelection();
        window.m_view.m_orderList2.ClearSelection();
        window.m_view.m_targetList1.ClearSelection();
        window.m_view.m_targetList2.ClearSelection();
        m_selectIndex = -1;
        m_selectName = "";
    }

    void onResetAttrSetting()
    {
        onResetAttrs();
        onResetJob();
    }

    void onResetJob()
    {
        for (int i = 0, length = m_orderToggleList.Count; i < length; i++)
        {
            OrderSettingToggleItem item = m_orderToggleList[i];
            item.ResetSetting();
        }

        for (int i = 0, length = m_jobToggleList.Count; i < length; i++)
        {
            JobSettingToggleItem item = m_jobToggleList[i];
            item.ResetSetting();
        }
    }

    void onResetAttrs()
    {
        for (int i = 0, length = m_attrToggleList.Count; i < length; i++)
        {
            AttrSettingToggleItem item = m_attrToggleList[i];
            item.ResetSetting();
        }
    }

    void onSetDefaultJobValue(int index)
    {
        AckBattleUnitOrderInfo data = HotSingleton<Hot_BattleMgr>.Ins.GetOrderInfo(index);          
        
        for (int i = 0, length = m_orderToggleList.Count; i < length; i++)
        {
            OrderSettingToggleItem item = m_orderToggleList[i];
            if (null == data || data.Order == 0)
            {
                window.m_view.m_orderList.ClearSelection();
                item.ResetSetting();
                continue;
            }
            if (data.Order == item.index)
            {
                window.m_view.m_orderList.selectedIndex = item.index-1;
                item.SetToggleValue(data.Order == item.index);
                break;
            }
        }

        for (int i = 0, length = m_jobToggleList.Count; i < length; i++)
        {
            JobSettingToggleItem item = m_jobToggleList[i];
            if (null == data || data.Job == 0)
            {
                window.m_view.m_jobList.ClearSelection();
                item.ResetSetting();
                continue;
            }

            if (data.Job == item.index)
            {
                window.m_view.m_jobList.selectedIndex = item.index-1;
                item.SetToggleValue(data.Job == item.index);
                break;
            }
        }
    }

    void onSetDefaultAttrValue(int index)
    {
        AckBattleUnitOrderInfo data = HotSingleton<Hot_BattleMgr>.Ins.GetOrderInfo(index);
        for (int i = 0, length = m_attrToggleList.Count; i < length; i++)
        {
            AttrSettingToggleItem item = m_attrToggleList[i];
            if (null == data || data.Atributes.Count == 0)
            {
                item.ResetSetting();
                continue;
            }
            item.ResetSetting();
            for (int j = 0; j < data.Atributes.Count; j++)
            {
                int attrType = data.Atributes[j].AttrKey;
                int attrValue = data.Atributes[j].AttrValue;
                if (item.key == attrType)
                {
                    item.SetToggleValueText(true, attrValue);
                    break;
                }
            }
        }
    }

    void refreshView()
    {
        int selfSideValue = returnPlayerSelfSide();
        m_partners.Clear();
        m_enemys.Clear();
        m_enemyPosList.Clear();
        var iter = m_battleUnits.Values.GetEnumerator();
        while (iter.MoveNext())
        {
            BattleRoundUnitData tmpData = iter.Current;
            int tmpValue = tmpData.index < 20 ? 1 : 2;
            if (selfSideValue == tmpValue)
            {
                if (tmpData.kind ==(int)BattleUnitKind.BattleUnitKind_Role || tmpData.kind == (int)BattleUnitKind.BattleUnitKind_Partner
                || tmpData.kind == (int)BattleUnitKind.BattleUnitKind_Handbook)
                {
                    if (!tmpData.isStrikeDed)
                    {
                        m_partners.Add(tmpData);
                    }
                }
            }
            else
            {
                if (tmpData.index>=10 && tmpData.index < 20)
                {
                    var enemyIndex = tmpData.index - 9;
                    m_enemyPosList.Add(enemyIndex);
                    m_enemys[enemyIndex] = tmpData;
                }

                if (tmpData.index >= 20 && tmpData.index < 30)
                {
                    var enemyIndex = tmpData.index - 19;
                    m_enemyPosList.Add(enemyIndex);
                    m_enemys[enemyIndex] = tmpData;
                }
            }
        }

        window.m_view.m_targetList2.numItems = m_partners.Count;
        for (var i = 0; i < m_enemyPosItems.Count; i++)
        {
            m_enemyPosItems[i].visible = m_enemyPosList.Contains(i + 1);
        }
    }

    void renderEnemyOrderList(int index, GObject cell)
    {
        GButton item = cell as GButton;
        if (m_configEnemys.Count > index)
        {
            item.title = FGUIUtils.GetStringByLangID(m_configEnemys[index].commandname);
            item.data = m_configEnemys[index];
        }
    }

    void onSelectEnemyOrder(EventContext context)
    {
        GButton item = context.data as GButton;
        m_selectConfig = item.data as ConfigBattleCmdTypeVO;
    }

    void renderPartnerOrderList(int index, GObject cell)
    {
        GButton item = cell as GButton;
        if (m_configPartners.Count > index)
        {
            item.title = FGUIUtils.GetStringByLangID(m_configPartners[index].commandname);
            item.data = m_configPartners[index];
        }
    }

    void onSelectPartnerOrder(EventContext context)
    {
        GButton item = context.data as GButton;
        m_selectConfig = item.data as ConfigBattleCmdTypeVO;
    }

    void onSelectEnemyTarget(EventContext context)
    {
        var sendGID = context.sender as GButton;
        var curIsSelect =  sendGID.selected;        
        m_selectIndex = (int)sendGID.data;
        if (window.m_view.m_viewCtrl.selectedIndex == 0)
        {
            if (m_selectConfig == null)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520082);  
                window.m_view.m_targetList1.ClearSelection();
                return;
            }
            string str = FGUIUtils.FormatStringByLangID(m_selectConfig.content, m_selectIndex);
            HotSingleton<ProxyMgr>.Ins.chatProxy.ReqChat(1, str, 0, 0);
        }
        //选择战斗目标后快捷选择战斗属性
        else
        {
            var purposeGID = m_enemys.ContainsKey(m_selectIndex) ? m_enemys[m_selectIndex].index : -1;
            if (window.m_view.m_viewCtrl.selectedIndex == 1)
            {
                if ((purposeGID > 0) && curIsSelect)
                {
                    onSetDefaultJobValue(purposeGID);
                }
            }
            else
            {
                if ((purposeGID > 0) && curIsSelect)
                {
                    onSetDefaultAttrValue(purposeGID);
                }
            }
        }
    }

    int getBattleUnitOrder()
    {
        int order = 0;
        for (int i = 0, length = m_orderToggleList.Count; i < length; i++)
        {
            OrderSettingToggleItem item = m_orderToggleList[i];
            if (item.select)
            {
                order = item.index;
                break;
            }
        }

        return order;
    }

    int getBattleUnitJob()
    {
        int value = 0;
        for (int i = 0, length = m_jobToggleList.Count; i < length; i++)
        {
            JobSettingToggleItem item = m_jobToggleList[i];
            if (item.select)
            {
                value = item.index;
                break;
            }
        }

        return value;
    }

    int getBattleUnitIndex(string name)
    {
        int value = 0;
        for (int i = 0, length = m_partners.Count; i < length; i++)
        {
            if (m_partners[i].name == name)
            {
                value = m_partners[i].index;
                break;
            }
        }

        return value;
    }

    void renderPartnerTargetList(int index, GObject cell)
    {
        UI_RoleItem item = cell as UI_RoleItem;
        if (m_partners.Count > index)
        {
            item.title = m_partners[index].name;
            item.data = m_partners[index].name;
            if ( m_partners[index].kind == (int)BattleUnitKind.BattleUnitKind_Role||
                m_partners[index].kind == (int)BattleUnitKind.BattleUnitKind_Partner)
            {
                string[] splitStr = m_partners[index].roleIcon.Split(',');
                if (splitStr.Length >= 3)
                {
                    HeadButton head = new HeadButton(item.m_head, m_partners[index].ani, splitStr[2],splitStr[0],splitStr[1]);
                }
            }
            else if (m_partners[index].kind == (int)BattleUnitKind.BattleUnitKind_Handbook)
            {
                var configPartnerModelVO =ConfigPartnerModelMgr.Ins.getVO(m_partners[index].ani);
                if (null != configPartnerModelVO)
                {
                    var headButton = new HeadButton(item.m_head);
                    headButton.InitData(configPartnerModelVO);
                }
            }
        }
    }

    void onSelectPartnerTarget(EventContext context)
    {
        UI_RoleItem item = context.data as UI_RoleItem;
        m_selectName = item.data as string;
        if (window.m_view.m_viewCtrl.selectedIndex == 0)
        {
            if (m_selectConfig == null)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520082);
                window.m_view.m_targetList2.ClearSelection();
                return;
            }
            string str = FGUIUtils.FormatStringByLangID(m_selectConfig.content, m_selectName);
            HotSingleton<ProxyMgr>.Ins.chatProxy.ReqChat(1, str, 0, 0);
        }
        else
        {
            var purposeGID = getBattleUnitIndex(m_selectName);
            if (window.m_view.m_viewCtrl.selectedIndex == 1)
            {
                if (purposeGID>0)
                {
                    onSetDefaultJobValue(purposeGID);
                }
            }
            else
            {
                if (purposeGID>0)
                {
                    onSetDefaultAttrValue(purposeGID);
                }
            }
        }
    }

    void onSureSettingBtn()
    {
        //选择属性
        //选择攻击防御属性
        //选择目标
        if (window.m_view.m_viewCtrl.selectedIndex == 1)
        {
            var selectOrder = getBattleUnitOrder();
            var selectJob = getBattleUnitJob();
            var selectIndex = window.m_view.m_pageCtrl.selectedIndex == 0 ?( m_enemys.ContainsKey(m_selectIndex) ? m_enemys[m_selectIndex].index : -1): getBattleUnitIndex(m_selectName);
            if (selectIndex>0)
            {
                Singleton<BattleProxy>.Instance.ReqSetBattleUnitOrder(selectIndex, selectOrder, selectJob);
            }
            else
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73003);
                return;
            }
        }
        else if (window.m_view.m_viewCtrl.selectedIndex != 0)
        {
            //先攻属性
            int count = 0;
            List<AttrSettingToggleItem> tmpList = new List<AttrSettingToggleItem>();
            Dictionary<int, int> attrInfoDic = new Dictionary<int, int>();
            for (int i = 0, length = m_attrToggleList.Count; i < length; i++)
            {
                if (m_attrToggleList[i].select)
                {
                    count += 1;
                    tmpList.Add(m_attrToggleList[i]);
                }

                if (count > 2)
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73004);
                    return;
                }
            }

            if (count == 1)
            {
                AttrSettingToggleItem tmpItem = tmpList[0];
                if (tmpItem.value <= 0 || tmpItem.value > 10)
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73005);
                    return;
                }
                attrInfoDic[tmpItem.key] = tmpItem.value;
            }
            else if (count == 2)
            {
                int tmpTotalValue = 0;
                for (int i = 0; i < tmpList.Count; i++)
                {
                    AttrSettingToggleItem tmpItem = tmpList[i];
                    if (tmpItem.value > 0)
                    {
                        attrInfoDic[tmpItem.key] = tmpItem.value;
                        tmpTotalValue += tmpItem.value;
                        continue;
                    }

                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73006);
                    return;
                }

                if (tmpTotalValue > 10)
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73005);
                    return;
                }
            }
            var selectIndex = window.m_view.m_pageCtrl.selectedIndex == 0 ? (m_enemys.ContainsKey(m_selectIndex) ? m_enemys[m_selectIndex].index : -1) : getBattleUnitIndex(m_selectName);
            if (selectIndex>0)
            {
                Singleton<BattleProxy>.Instance.ReqSetBattleUnitAtribute(selectIndex, attrInfoDic);
            }
            else
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73003);
                return;
            }
        }
    }

    int returnPlayerSelfSide()
    {
        var iter = m_battleUnits.Values.GetEnumerator();
        while (iter.MoveNext())
        {
            BattleRoundUnitData tmpData = iter.Current;
            if (tmpData.kind ==(int)BattleUnitKind.BattleUnitKind_Role || tmpData.kind == (int)BattleUnitKind.BattleUnitKind_Partner)
            {
                if (tmpData.roleId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
                {
                    m_selfIndex = tmpData.index;
                    return tmpData.index < 20 ? 1 : 2;
                }
            }
        }

        return 1;
    }
    void onChangeViewBtn()
    {
        if (window.m_viewCtrl.selectedIndex == 0)
        {
            window.m_viewCtrl.selectedIndex = 1;
        }
        else
        {
            window.m_viewCtrl.selectedIndex = 0;
        }

        if (window.m_viewCtrl.selectedIndex == 0)
        {
            onClearPageView();
            onResetAttrSetting();
        }
    }
    #endregion

    void exitBattleNotice()
    {
        onClickCloseBtn();
    }
    void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<BattleOrderWindow>();
    }

    public override void Close()
    {
        base.Close();
        onClearPageView();
        onResetAttrSetting();
    }
}
#endif
