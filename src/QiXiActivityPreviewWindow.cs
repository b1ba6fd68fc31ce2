/*
 * Preview popup for the QiXiBox activity. Show looks the activity up in ActivityModel and writes
 * its end time, formatted as month and day, into the num variable of m_timeText, or closes at once
 * when the activity is missing. Closing through the close button raises
 * ACTIVITY_TRIGGERWINDOW_UPDATE. The look button closes without that event and opens
 * LimitActivityWindow with argument 24.
 */
using ILGame;
using UnityEngine;
using FairyGUI;
using Zero;
using BrinoVex;
using UI_Activitys;
using System.Collections.Generic;
using UI_Public;

public class QiXiActivityPreviewWindow : UIBaseViewMode
{
    public override string name => "QiXiActivityPreviewWindow";
    public override string Package => UI_Activitys.UI_Activitys_Binder.PACKAGE_NAME;
    public override EUILayer UILayer => EUILayer.Top;
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override List<string> DependPackageList { get { var depends = new List<string>(); depends.Add(UI_Public.UI_PublicBinder.PACKAGE_NAME); return depends; } }
    private UI_QiXiActivityPreviewWindow window;

    public override void Init()
    {
        base.Init();
        window = this.getUiWindow<UI_QiXiActivityPreviewWindow>();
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
        var activityInfo = HotSingleton<ILGame.ActivityModel>.Ins.GetActivityByType(ILGame.ActivityType.QiXiBox);
        if (activityInfo != null)
        {
            // "MM.dd" gives a two-digit month and a two-digit day joined by a dot, e.g. 08.05;
            // EndTime goes through Utils.StampToDateTime, so its unit must be the one that helper
            // expects.
            window.m_timeText.SetVar("num", Utils.StampToDateTime(activityInfo.EndTime).ToString("MM.dd")).FlushVars();
        }
        else
            onClickCloseBtn();
    }

    private void onClickCloseBtn()
    {
        // Also called from Show when the activity is missing, so the trigger event fires in that
        // case too.
        Singleton<WindowManager>.Instance.Close<QiXiActivityPreviewWindow>();
        //本地预览弹窗关闭后 在打开主界面 顶箱子 打开人物弹窗
        EventID.ACTIVITY_TRIGGERWINDOW_UPDATE.gameEventNotifyAll();
    }

    private void onClickGotoBtn()
    {
        // This path skips ACTIVITY_TRIGGERWINDOW_UPDATE, unlike onClickCloseBtn.
        Singleton<WindowManager>.Instance.Close<QiXiActivityPreviewWindow>();
        Singleton<WindowManager>.Instance.Open<LimitActivityWindow>(24);
    }
    public override void Close()
    {
        base.Close();
    }
}
