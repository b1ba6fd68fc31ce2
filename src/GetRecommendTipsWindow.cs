/*
 * Shows a prompt asking the player to get a referral code. It sits on the middle UI layer, from
 * the UI_Activitys package, and depends on UI_Public. Init fills both texts from language strings
 * and wires the two buttons once. Confirming sends the referral-code request and then closes the
 * window; cancelling only closes it.
 */
using FairyGUI;
using System.Collections.Generic;
using UI_Activitys;
using BrinoVex;
using ILGame;

/// <summary>
/// 获取推荐码提醒
/// </summary>
public class GetRecommendTipsWindow : UIBaseViewMode
{
    UI_GetRecommendTipsWindow window;
    public override string name
    {
        get { return "GetRecommendTipsWindow"; }
    }
    public override string Package
    {
        get { return "UI_Activitys"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            // A new list is built on each access of this property.
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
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
        get { return EUILiveModel.Normal; }
    }
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_GetRecommendTipsWindow>();
        InitView();
    }
    void InitView()//界面初始化
    {
        window.m_contentText.text = FGUIUtils.GetStringByLangID(50147);
        window.m_tipsText.text = FGUIUtils.GetStringByLangID(50148);
        InitBtn();
    }
    void InitBtn()
    {
        window.m_cancelButton.onClick.Add(CloseView);//关闭界面
        window.m_sureButton.onClick.Add(Sure);//获取推荐码
    }
    void Sure()//获取推荐码
    {
        // The request is sent before the window closes itself.
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqGetReferralCode();
        Singleton<WindowManager>.Instance.Close<GetRecommendTipsWindow>();
    }
    void CloseView()//关闭界面
    {
        Singleton<WindowManager>.Instance.Close<GetRecommendTipsWindow>();
    }
    public override void Show(params object[] data)
    {
        base.Show(data);

    }
    public override void AddListener()
    {
        base.AddListener();
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
    }
    public override void Close()
    {
        base.Close();
    }
}
