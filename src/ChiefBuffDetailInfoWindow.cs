/*
 * Shows a pop-up list of tribe buff configs, with each row's icon, name, a description ending in a
 * percentage, and a level, plus the current resource count. Init hooks up the list renderer and
 * the buttons. Show then takes the buff list, resource count and camp ID from its arguments, and
 * RefreshView sets the list's item count, which makes the list call BuffRender once per row. While
 * listeners are registered, each tribe fight info event rewrites the resource text from the
 * event's own camp material value. The buy button opens the buff shop and then closes this window
 * through the close button's handler.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_ChiefFight;
using BrinoVex;



public class ChiefBuffDetailInfoWindow : UIBaseViewMode{
    public override string name => "ChiefBuffDetailWindow";
    public override string Package => "UI_ChiefFight";

    public override List<string> DependPackageList {
        get {
            List<String> depList = new List<string>();
            depList.Add("UI_Public");
            depList.Add("UI_Popup");
            return depList;
        }
    }
    public override EUILayer UILayer {
        get {
            return EUILayer.Middle;
        }
    }

    public override EUILiveModel UILiveModel => 
        EUILiveModel.HideDispose;
    UI_ChiefBuffDetailWindow window;
    
    /// <summary>
    /// Starts as an empty list in InitData, so a refresh before Show has supplied data draws zero
    /// rows.
    /// </summary>
    private List<ConfigTribeBuffVO> buffDataList;

    private int resCount;

    private int campID;

    public override void Init() {
        window = getUiWindow<UI_ChiefBuffDetailWindow>();

        InitData();
        InitList();
        InitBtns();
        base.Init();
    }

    private void InitData() {
        buffDataList = new List<ConfigTribeBuffVO>();
    }

    void InitList() {
        window.m_list_buff.itemRenderer = BuffRender;
    }


    private void BuffRender(int index, GObject item) {
        var uiItem = item as UI_ChiefBuffTipsItem;

        var buffdata = buffDataList[index];

        uiItem.m_icon.url = FGUIUtils.GetLoaderUrl("UI_Public", buffdata.BUFFimage);
        uiItem.m_txt_title.text = FGUIUtils.GetStringByLangID(buffdata.name);

        // Rows with a nonzero attribute read the value from the buff config (attri[0][1]), while
        // rows with attribute 0 use unattribute[1]. For example, attribute 0 with unattribute {x,
        // 15} shows the description followed by "15%".
        var attributeType = buffdata.attribute == 0 ? 0 : 1; //0 未知属性 1 有已知属性
        var buffValue = 0;
        if (attributeType == 1) {
            buffValue = HotSingleton<ConfigBuffMgr>.Ins.getVO(buffdata.attribute).attri[0][1];
        }
        else if (attributeType == 0) {
            buffValue = buffdata.unattribute[1];
        }

        uiItem.m_txt_content.text =  string.Format("{0}{1}%",FGUIUtils.GetStringByLangID(buffdata.describe), buffValue) ;
        
        uiItem.m_lv_content.SetVar("color", buffdata.colour).SetVar("LV", buffdata.level.ToString()).FlushVars();
    }

    void InitBtns() {
        window.m_closeClick.onClick.Add(ClosView);
        window.m_buyBuffButton.onClick.Add(BuyBuff);
    }
    
    private void BuyBuff() {
        Singleton<WindowManager>.Instance.Open<ChiefBuffShopWindow>();
        // Invokes the close button's click handlers, which run ClosView, so the shop opens before
        // this window is closed.
        window.m_closeClick.onClick.Call();
    }
    
    void ClosView() {
        Singleton<WindowManager>.Instance.Close<ChiefBuffDetailInfoWindow>();
    }

    public override void Show(params object[] data) {
        //传递当前族福气
        if (data != null && data.Length > 2) {
            buffDataList = data[0] as List<ConfigTribeBuffVO>;
            resCount = (int)data[1];
            campID = (int)data[2];
            RefreshView();
        }

        base.Show(data);
    }

    #region 註冊監聽
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckTribeFightInfo>(EventID.ACTIVITY_MAPALLINFO_UPDATE, UpdateResCount);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckTribeFightInfo>(EventID.ACTIVITY_MAPALLINFO_UPDATE, UpdateResCount);
        base.RemoveListener();
    }

    private void UpdateResCount(AckTribeFightInfo obj)
    {
        window.m_haveResCount.text = ChiefUtils.SetPointTextByPoint(obj.MyCampMaterial);
    }

    #endregion

    public void RefreshView() {
        window.m_list_buff.numItems = buffDataList.Count;
        
        window.m_haveResCount.text = ChiefUtils.SetPointTextByPoint(resCount);
        // State index 1 means the shown camp is the player's own camp, and 0 means any other camp.
        window.m_stateCtr.selectedIndex = HotSingleton<ChiefModel>.Ins.GetMyChiefCampId() == campID? 1:0;
    }


    public override void Close() {
        base.Close();
    }
}
