/*
 * Defines a guide window in the UI_MainCity package that also needs UI_Public. Init adds a dark
 * backdrop whose click calls OnClickClose, and keeps the first child of the content list as the
 * guide content component. The lifecycle overrides only call the base class.
 */
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using UI_MainCity;
using Zero;
using BrinoVex;

public class GameGuideWindow : UIBaseViewMode
{
    private UI_MainCity.UI_GameGuideWindow window;
    public override string name { get { return "GameGuideWindow"; } }

    public override string Package { get { return "UI_MainCity"; } }

    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    private UI_MainCity.UI_ComGuideContent mCntContent;

    public override EUILiveModel UILiveModel { get { return EUILiveModel.Normal; } }

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_MainCity.UI_GameGuideWindow>();
        if (mBlackView != null)
            mBlackView.onClick.Add(OnClickClose);
        // The as cast leaves mCntContent null if the first child is not a UI_ComGuideContent.
        mCntContent = window.m_list_context.GetChildAt(0) as UI_MainCity.UI_ComGuideContent;
    }

    private void OnClose()
    {
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
