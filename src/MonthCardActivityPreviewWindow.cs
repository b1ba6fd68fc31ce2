/*
 * Preview popup for the month-card activity. On Show it checks ActivityModel for a
 * MonthCardActivity entry and selects the m_monthCon page that matches the current server month,
 * or closes at once when there is no entry. Closing through the close button also fires
 * ACTIVITY_TRIGGERWINDOW_UPDATE. The look button closes without that event and opens
 * PrivilegeActivityWindow with argument 6.
 */
using ILGame;
using UnityEngine;
using FairyGUI;
using Zero;
using BrinoVex;
using UI_Activitys;
using System.Collections.Generic;
using UI_Public;

public class MonthCardActivityPreviewWindow : UIBaseViewMode
{
    public override string name => "MonthCardActivityPreviewWindow";
    public override string Package => UI_Activitys.UI_Activitys_Binder.PACKAGE_NAME;
    public override EUILayer UILayer => EUILayer.Top;
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override List<string> DependPackageList { get { var depends = new List<string>(); depends.Add(UI_Public.UI_PublicBinder.PACKAGE_NAME); return depends; } }
    private UI_MonthCardActivityPreviewWindow window;

    public override void Init()
    {
        base.Init();
        window = this.getUiWindow<UI_MonthCardActivityPreviewWindow>();
        window.m_closeBtn.onClick.Add(onClickCloseBtn);
        window.m_lookBtn.onClick.Add(onClickGotoBtn);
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
        var activityInfo = HotSingleton<ILGame.ActivityModel>.Ins.GetActivityByType(ILGame.ActivityType.MonthCardActivity);
        // When the activity is missing, the else branch closes through onClickCloseBtn, so the
        // trigger event still fires.
        if (activityInfo != null)
        {
            // Uses the month of the server time in milliseconds, not the device clock; months 1 to
            // 12 map to indexes 0 to 11, e.g. August gives 7.
            window.m_monthCon.selectedIndex = Utils.StampToDateTime(HotSingleton<ZeroTimerManager>.Ins.ServerTime_Ms).Month-1;
        }
        else
            onClickCloseBtn();
    }

    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<MonthCardActivityPreviewWindow>();
        //本地预览弹窗关闭后 在打开主界面 顶箱子 打开人物弹窗
        EventID.ACTIVITY_TRIGGERWINDOW_UPDATE.gameEventNotifyAll();
    }

    private void onClickGotoBtn()
    {
        // This path does not raise ACTIVITY_TRIGGERWINDOW_UPDATE; the privilege window is opened
        // instead.
        Singleton<WindowManager>.Instance.Close<MonthCardActivityPreviewWindow>();
        Singleton<WindowManager>.Instance.Open<PrivilegeActivityWindow>(6);
    }
    public override void Close()
    {
        base.Close();
    }
}
