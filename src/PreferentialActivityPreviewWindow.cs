/*
 * Preview popup for the LimitPointShop activity. Show reads the activity's Ext1 as a background
 * type and selects page type minus one of m_bgType, closing the window when Ext1 is empty or not
 * an integer. If the activity is not found, neither branch runs and the window stays as it is. The
 * look button closes the popup and then calls FGUIUtils.SkipEvent with fixed arguments.
 */
using ILGame;
using UnityEngine;
using FairyGUI;
using Zero;
using BrinoVex;
using UI_Activitys;
using System.Collections.Generic;
using UI_Public;

public class PreferentialActivityPreviewWindow : UIBaseViewMode
{
    public override string name => "PreferentialActivityPreviewWindow";
    public override string Package => UI_Activitys.UI_Activitys_Binder.PACKAGE_NAME;
    public override EUILayer UILayer => EUILayer.Top;
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override List<string> DependPackageList { get { var depends = new List<string>(); depends.Add(UI_Public.UI_PublicBinder.PACKAGE_NAME); return depends; } }
    private UI_PreferentialActivityPreviewWindow window;

    public override void Init()
    {
        base.Init();
        window = this.getUiWindow<UI_PreferentialActivityPreviewWindow>();
        window.m_view.m_closeBtn.onClick.Add(onClickCloseBtn);
        window.m_view.m_lookBtn.onClick.Add(onClickGotoBtn);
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
        var activityInfo = HotSingleton<ILGame.ActivityModel>.Ins.GetActivityByType(ILGame.ActivityType.LimitPointShop);
        if (activityInfo != null)
        {
            int type;
            // Ext1 counts from 1, so "3" selects controller page 2.
            if (activityInfo.Ext1 != "" && int.TryParse(activityInfo.Ext1, out type))
            {
                window.m_view.m_bgType.selectedIndex = type - 1;
            }
            else
                onClickCloseBtn();
        }
    }

    /// <summary>
    /// Unlike the month-card and QiXi previews, closing here raises no trigger event.
    /// </summary>
    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<PreferentialActivityPreviewWindow>();
    }

    private void onClickGotoBtn()
    {
        // The popup is closed before SkipEvent is called.
        onClickCloseBtn();
        FGUIUtils.SkipEvent(801001, 2, 0);
    }
    public override void Close()
    {
        base.Close();
    }
}
