/*
 * Shows a community window with two reward preview lists and two buttons that open links read from
 * ConfigAllControlVO. Init fills both lists once from two-dimensional config arrays whose rows
 * hold an item id, a count and a bind value. SetItem builds the item data, stores it on the cell
 * and wires a click that shows that item's tip panel.
 */
using ILGame;
using BrinoVex;
using UI_Community;
using UI_Public;
using System.Collections.Generic;
using FairyGUI;

public class OtherServerCommunityWindow : UIBaseViewMode
{
    UI_OtherServerCommunityWindow window;
    public override string name
    {
        get { return "OtherServerCommunityWindow"; }
    }
    public override string Package
    {
        get { return "UI_Community"; }
    }
    public override EUILayer UILayer
    {
        get { return EUILayer.Middle; }
    }
    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    /// <summary>
    /// A new list is built on every read, so no caller can change what a later read returns.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> depend = new List<string>();
            depend.Add("UI_Common");
            depend.Add("UI_Public");
            return depend;
        }
    }
    public override void Init()
    {
        window = this.getUiWindow<UI_OtherServerCommunityWindow>();
        base.Init();
        window.m_closeBtn.onClick.Add(CloseView);
        window.m_fanBtn.onClick.Add(OpenFans);
        window.m_officialBtn.onClick.Add(OpenOffical);
        // Cells go back to the pool first, so running Init again does not stack duplicates.
        window.m_prizeList1.RemoveChildrenToPool();
        var prizeId1 = ConfigAllControlVO.CommunityReward1;
        // GetLength(0) is the row count; each row must have at least three columns or the indexing
        // throws.
        for (int i = 0; i < prizeId1.GetLength(0); i++)
        {
            var obj = window.m_prizeList1.AddItemFromPool() as UI_PublicItem;
            var id = prizeId1[i, 0];
            var num = prizeId1[i, 1];
            var bind = prizeId1[i, 2];
            SetItem(obj, id, num, bind);
        }
        window.m_prizeList2.RemoveChildrenToPool();
        var prizeId2 = ConfigAllControlVO.CommunityReward2;
        for (int i = 0; i < prizeId2.GetLength(0); i++)
        {
            var obj = window.m_prizeList2.AddItemFromPool() as UI_PublicItem;
            var id = prizeId2[i, 0];
            var num = prizeId2[i, 1];
            var bind = prizeId2[i, 2];
            SetItem(obj, id, num, bind);
        }
    }
    void SetItem(UI_PublicItem obj, int id, int num, int bind)
    {
        var itemData = FGUIUtils.CreateItemData(id, num, bind);
        // Stored on the cell so onClickItem can read it back from the event sender.
        obj.data = itemData;
        FGUIUtils.SetPublicItem(obj, itemData);
        obj.onClick.Add(onClickItem);
    }

    void onClickItem(EventContext context)
    {
        // Reads back what SetItem stored and passes the click's event data on to the tip panel
        // unchanged.
        ILGame.Item data = (context.sender as UI_PublicItem).data as ILGame.Item;
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.ConfigId, TipsType.NormalItem, context.data);
    } 

    void OpenOffical(EventContext context)
    {
        // The official button uses link 2 and the fan button uses link 1.
        HotSingleton<SDKManager>.Ins.OpenURL(ConfigAllControlVO.CommunityJumpLink2);
    }
    void OpenFans(EventContext context)
    {
        HotSingleton<SDKManager>.Ins.OpenURL(ConfigAllControlVO.CommunityJumpLink1);
    }
    void CloseView(EventContext context)
    {
        Singleton<WindowManager>.Instance.Close<OtherServerCommunityWindow>();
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

}
