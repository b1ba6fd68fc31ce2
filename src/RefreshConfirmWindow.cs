/*
 * Popup that confirms a common-shop refresh. On each Show it picks one of three pop-tip configs
 * from StoreModel's refresh cost and remaining refresh count. It then fills the title, button
 * labels and message, and shows the remaining count. Confirming sends a CommonShop refresh request
 * and closes; cancelling only closes; the tips button opens a help popup.
 */
using ILGame;
using Zero;
using FairyGUI;
using BrinoVex;
using UI_Shop;
using System.Collections.Generic;

public class RefreshConfirmWindow : UIWindowBase
{
    UI_RefreshConfirmWindow window;
    private ConfigPopTipsVO popTipsData;

    public override string name
    {
        get { return "RefreshConfirmWindow"; }
    }

    public override string Package
    {
        get { return "UI_Shop"; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.PopUp; }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            // A new dependency list is built on every read.
            List<string> packageList = new List<string>();
            packageList.Add("UI_Public");
            return packageList;
        }
    }

    public override void Init()
    {
        window = getUiWindow<UI_RefreshConfirmWindow>();
        window.m_cancelButton.onClick.Add(cancelButtonClick);
        window.m_sureButton.onClick.Add(sureButtonClick);
        window.m_tips.onClick.Add(onClickTipsBtn);
    }

    public override void AddListener()
    {
    }

    public override void RemoveListener()
    {
    }

    public override void Show(params object[] data)
    {
        // UpdateView runs on every Show, so the text reflects StoreModel's values at open time.
        base.Show();
        UpdateView();
    }

    private void UpdateView()
    {
        var refreshCost = StoreModel.Ins.RefreshCost;
        var limitRefreshCount = StoreModel.Ins.LimitRefreshCount;
        string tips = "";
        // The first matching case wins: zero cost shows tip 900009, and a positive cost with
        // refreshes left shows 900010 formatted with the cost. Otherwise tip 900011 is shown, e.g.
        // cost 20 and count 3 selects 900010 with 20.
        if (refreshCost == 0)
        {
            popTipsData = ConfigPopTipsMgr.Ins.getVO(900009);
            tips = FGUIUtils.GetStringByLangID(popTipsData.message);
        }
        else if(limitRefreshCount > 0)
        {
            popTipsData = ConfigPopTipsMgr.Ins.getVO(900010);
            tips = FGUIUtils.FormatStringByLangID(popTipsData.message, refreshCost);
        }
        else
        {
            popTipsData = ConfigPopTipsMgr.Ins.getVO(900011);
            tips = FGUIUtils.GetStringByLangID(popTipsData.message);
        }

        // Only the label assignments depend on the config lookup; the remaining count is written
        // either way.
        if (popTipsData != null)
        {
            window.m_DeleteRole.title = FGUIUtils.FormatStringByLangID(popTipsData.title);
            window.m_cancelButton.title = FGUIUtils.FormatStringByLangID(popTipsData.btnLeft);
            window.m_sureButton.title = FGUIUtils.FormatStringByLangID(popTipsData.btnRight);
            window.m_title.text = tips;
        }
        window.m_count.text = string.Format("{0}", limitRefreshCount);
    }

    #region button clicks
    private void cancelButtonClick()
    {
        WindowManager.Instance.Close<RefreshConfirmWindow>();
    }

    private void sureButtonClick()
    {
        // Sends the request first, then closes the popup.
        ProxyMgr.Ins.storeProxy.ReqRefreshShop((int)ShopType.CommonShop);
        WindowManager.Instance.Close<RefreshConfirmWindow>();
    }

    private void onClickTipsBtn()
    {
        TipsMgr.Ins.OpenPopup(49, PopupViewType.HelpTips, TipsType.NormalItem);
    }
    #endregion

    public override void Close()
    {
        base.Close();
    }
}
