/*
 * Shows a popup whose tip text gives 800 minus the player's VIP recharge amount, recomputed on
 * each Show. Its storage button opens the recharge window and then closes this one.
 */
using ILGame;
using BrinoVex;
using UI_Community;
using System.Collections.Generic;

public class SuperVipWindow : UIBaseViewMode
{
    private UI_Community.UI_SuperVipWindow window;
    public override string name
    {
        get
        {
            return "SuperVipWindow";
        }
    }
    public override string Package
    {
        get
        {
            return "UI_Community";
        }
    }
    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Middle;
        }
    }
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.HideDispose;
        }
    }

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
        window = this.getUiWindow<UI_SuperVipWindow>();
        AddBlackView();
        base.Init();
        window.m_superVipStorageBtn.onClick.Add(OpenRecharge);
        window.m_closeBtn.onClick.Add(CloseView);
    }

    /// <summary>
    /// Parameterless so it can serve both as a click callback and as a direct call from
    /// OpenRecharge.
    /// </summary>
    void CloseView()
    {
        Singleton<WindowManager>.Instance.Close<SuperVipWindow>();
    }

    void OpenRecharge(FairyGUI.EventContext context)
    {
        // The recharge window opens before this one closes.
        Singleton<WindowManager>.Instance.Open<RechargeWindow>();
        CloseView();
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
        int rechargeNum = HotSingleton<ActivityModel>.Ins.GetVipRechargeAmount();

        // Recomputed on every Show, so reopening picks up a new amount; for example, an amount of
        // 300 shows 500.
        window.m_tips1.SetVar("value", (800 - rechargeNum).ToString()).FlushVars();
    }
    public override void Close()
    {
        base.Close();
    }
}
