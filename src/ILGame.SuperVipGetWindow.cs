/*
 * Shows a popup, closed through its close button, that fills four text lines from the first two
 * entries of two ConfigAllControlVO arrays. The texts are set once in Init, not on each Show.
 */
using ILGame;
using BrinoVex;
using UI_Community;
using System.Collections.Generic;

public class SuperVipGetWindow : UIBaseViewMode
{
    private UI_Community.UI_SuperVipGetWindow window;
    public override string name
    {
        get
        {
            return "SuperVipGetWindow";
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
            // A new list is built on every read.
            List<string> depend = new List<string>();
            depend.Add("UI_Common");
            depend.Add("UI_Public");
            return depend;
        }
    }

    public override void Init()
    {
        window = this.getUiWindow<UI_SuperVipGetWindow>();
        // The background view is added before base.Init runs.
        AddBlackView();
        base.Init();
        window.m_closeBtn.onClick.Add(CloseView);
        // Each config array must hold at least two entries: tips1 and tips2 come from the first
        // array, tips3 and tips4 from the second.
        window.m_tips1.text = ConfigAllControlVO.SuperVipContact1[0];
        window.m_tips2.text = ConfigAllControlVO.SuperVipContact1[1];
        window.m_tips3.text = ConfigAllControlVO.SuperVipContact2[0];
        window.m_tips4.text = ConfigAllControlVO.SuperVipContact2[1];
    }

    void CloseView(FairyGUI.EventContext context)
    {
        // Closes through the window manager by type rather than by calling Close directly.
        Singleton<WindowManager>.Instance.Close<SuperVipGetWindow>();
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
