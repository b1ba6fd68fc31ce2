/*
 * Binds the server-experience panel of the welfare window and keeps mActivityInfos filled with the
 * ServerExp-type activities from ActivityModel. The list is loaded in Init and reloaded each time
 * ACTIVITY_COMMON_UPDATE fires while the listeners are attached. Show runs the base showing and
 * then UpdateView.
 */
using System.Collections.Generic;
using ILGame;
using BrinoVex;

public class ServerExpView : UIViewBase
{
    private UI_Welfare.UI_ServerExpView serverExpView;

    private LimitActivitiesWindow limitActivitiesWindow;

    private UI_Welfare.UI_WelfareWindow limitActivitiesWindowUI;

    /// <summary>
    /// Public, and replaced wholesale by each CommonUpdate call rather than edited in place.
    /// </summary>
    public List<ActivityInfo> mActivityInfos;

    public override void Init(FairyGUI.GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);

        limitActivitiesWindow = getWindow<LimitActivitiesWindow>();
        limitActivitiesWindowUI = getUiWindow<UI_Welfare.UI_WelfareWindow>();
        serverExpView = limitActivitiesWindowUI.m_ServerExpView;

        // Init fills the list once, so it is available before the first update event arrives.
        mActivityInfos = HotSingleton<ActivityModel>.Ins.GetActivitiesByType(ActivityType.ServerExp);
    }

    private void OnClose()
    {
    }

    public override void AddListener()
    {
        // Unlike RecommendView, this view registers its own event after the base listeners.
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, CommonUpdate);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, CommonUpdate);
    }

    /// <summary>
    /// Virtual, so a derived view can extend what happens on a common activity update.
    /// </summary>
    public virtual void CommonUpdate()
    {
        mActivityInfos = HotSingleton<ActivityModel>.Ins.GetActivitiesByType(ActivityType.ServerExp);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdateView();
    }

    public override void Close()
    {
        base.Close();
    }

    private void UpdateView()
    {

    }

}
