/*
 * Shows a guide-layer window with two buttons; either button closes it through the window manager.
 * The listener, Show and Close overrides only call the base class.
 */
using System.Collections.Generic;
using BrinoVex;

public class SelectGuideWindow : UIWindowBase
{
    private UI_Guide.UI_SelectGuideWindow window;
    public override string name => "SelectGuideWindow";
    public override string Package => "UI_Guide";
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;
    public override EUILayer UILayer => EUILayer.Guide;
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_Guide.UI_SelectGuideWindow>();
        window.m_button_new.onClick.Add(onClickNewBtn);
        window.m_button_old.onClick.Add(onClickOldBtn);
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
    /// <summary>
    /// Both handlers share closeView, so which button was pressed is not recorded in this class.
    /// </summary>
    void onClickNewBtn()
    {
        closeView();
    }
    void onClickOldBtn()
    {
        closeView();
    }
    void closeView()
    {
        Singleton<WindowManager>.Instance.Close<SelectGuideWindow>();
    }
    public override void Close()
    {
        base.Close();
    }
}
