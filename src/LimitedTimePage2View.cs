/*
 * Shows a single purchasable gift inside LimitedTimeGiftNewWindow in one of two modes: Limit1,
 * built from a ConfigTouchGiftVO, or Limit2, built from a ConfigTouchVIPGiftVO. The matching
 * SetCurr method records the mode, installs the prize renderer and fills the price and bubble
 * text. Ext4 of the ActivityInfo is parsed as the gift id, which selects the reward rows in the
 * prize list and the pay config used by the buy button.
 */
using UI_LimitedTimeGiftNew;
using BrinoVex;
using ILGame;
using UI_Public;
using FairyGUI;
using GameStone;
using ProtoVO;

public class LimitedTimePage2View : UIViewBase
{
    LimitedTimeGiftNewWindow m_mainWindow;
    UI_LimitedTimeGiftNewWindow m_ui_mainWindow;
    ConfigTouchGiftVO tableData1;
    ConfigTouchVIPGiftVO tableData2;
    ActivityInfo m_data;
    /// <summary>
    /// Set by the last SetCurr call; it decides which table the price text and the buy click read.
    /// </summary>
    Page2Type m_pageType;


    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = this.getWindow<LimitedTimeGiftNewWindow>();
        m_ui_mainWindow = this.getUiWindow<UI_LimitedTimeGiftNewWindow>();

        m_ui_mainWindow.m_BuyBtn.onClick.Add(BuyBtnOnClick);
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    public override void Close()
    {
        base.Close();
    }
    public override void OnIosJudge()
    {
        base.OnIosJudge();
    }


    public void SetCurr_itemList(ConfigTouchVIPGiftVO tableData, ActivityInfo netData)
    {
        m_pageType = Page2Type.Limit2;
        m_data = netData;
        tableData2 = tableData;

        m_ui_mainWindow.m_PrizeList.itemRenderer = ItemListRenderer2;
        // Ext4 is parsed as the gift id, and text that is not a number leaves id at 0. Only the
        // first row returned for that id is used, and its reward count sets how many prizes are
        // drawn.
        int id = 0;
        int.TryParse(m_data.Ext4, out id);
        var lsitVo = ConfigLimitGiftRewardMgr.Ins.GetDataByGitfId(id);
        m_ui_mainWindow.m_PrizeList.numItems = lsitVo[0].reward.Count;

        //按钮文本赋值
        UpdataBuyBtnText(m_pageType);
        m_ui_mainWindow.m_tipText2.text= FGUIUtils.GetStringByLangID(tableData2.bubble, true);

    }

    public void SetCurr_itemList2(ConfigTouchGiftVO tableData, ActivityInfo netData)
    {
        m_pageType = Page2Type.Limit1;
        tableData1 = tableData;
        m_data = netData;

        m_ui_mainWindow.m_PrizeList.itemRenderer = ItemListRenderer;
        int id = 0;
        int.TryParse(m_data.Ext4, out id);
        var lsitVo = ConfigLimitGiftRewardMgr.Ins.GetDataByGitfId(id);
        m_ui_mainWindow.m_PrizeList.numItems = lsitVo[0].reward.Count;


        UpdataBuyBtnText(m_pageType);
        m_ui_mainWindow.m_tipText2.text = FGUIUtils.GetStringByLangID(tableData1.bubble, true);

    }

    /// <summary>
    /// 购买按钮文本
    /// </summary>
    void UpdataBuyBtnText(Page2Type type)
    {
        // Uses the same price format as the tier page: $ and dollar when IsForeignOrArea is true,
        // otherwise rmb followed by text 398103.
        if (SDKManager.Ins.IsForeignOrArea())
        {
            if (type == Page2Type.Limit1)
            {
               
                m_ui_mainWindow.m_BuyBtnText.text = "$" + ConfigPayMgr.Ins.getVO(tableData1.payID).dollar;
            }
            else if (type == Page2Type.Limit2)
            {
                m_ui_mainWindow.m_BuyBtnText.text = "$" + ConfigPayMgr.Ins.getVO(tableData2.payID).dollar;
            }
        }
        else {
            if (type == Page2Type.Limit1)
            {
               
                m_ui_mainWindow.m_BuyBtnText.text = ConfigPayMgr.Ins.getVO(tableData1.payID).rmb + FGUIUtils.GetStringByLangID(398103, true); ;
            }
            else if (type == Page2Type.Limit2)
            {
                m_ui_mainWindow.m_BuyBtnText.text = ConfigPayMgr.Ins.getVO(tableData2.payID).rmb + FGUIUtils.GetStringByLangID(398103, true); ;
            }
        }
    }

    /// <summary>
    /// Parses Ext4 again on each call and draws the first row's reward entry, with element 0 as the
    /// item id and element 2 as the count.
    /// </summary>
    void ItemListRenderer(int index, GObject obj)
    {
        UI_ItemPublicFrame item = obj as UI_ItemPublicFrame;
        int id = 0;
        int.TryParse(m_data.Ext4, out id);
        var click = ConfigLimitGiftRewardMgr.Ins.GetDataByGitfId(id)[0];

        var renderData = new CommonConfigItemData().Creation
            (
            itemId: click.reward[index][0],
            count: click.reward[index][2]
            );
        m_mainWindow.setItemData(item, renderData);
    }

    /// <summary>
    /// Does the same lookup and drawing as ItemListRenderer; SetCurr_itemList installs this one for
    /// Limit2.
    /// </summary>
    void ItemListRenderer2(int index, GObject obj)
    {
        UI_ItemPublicFrame item = obj as UI_ItemPublicFrame;
        int id = 0;
        int.TryParse(m_data.Ext4, out id);
        var click = ConfigLimitGiftRewardMgr.Ins.GetDataByGitfId(id)[0];

        var renderData =    new CommonConfigItemData().Creation
            (
            itemId: click.reward[index][0],
            count: click.reward[index][2]
            );

        m_mainWindow.setItemData(item, renderData);
    }


    /// <summary>
    /// Charges the payID of the config found by the Ext4 id: from the touch gift table for Limit1,
    /// or the VIP table for Limit2. The price text instead uses the payID of the table object
    /// passed to SetCurr.
    /// </summary>
    void BuyBtnOnClick(EventContext obj)
    {
        if (m_pageType == Page2Type.Limit1)
        {
            int id = 0;
            int.TryParse(m_data.Ext4, out id);
            var vo = ConfigTouchGiftMgr.Ins.getVO(id);
            HttpNetworkMgr.Ins.httpRecharge(vo.payID);
        }
        else if (m_pageType == Page2Type.Limit2)
        {
            int id = 0;
            int.TryParse(m_data.Ext4, out id);
            var vo = ConfigTouchVIPGiftMgr.Ins.getVO(id);
            HttpNetworkMgr.Ins.httpRecharge(vo.payID);
        }
        
    }



}
