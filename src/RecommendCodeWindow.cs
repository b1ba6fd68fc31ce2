using BrinoVex;
using FairyGUI;
using ILGame;
using UI_MainCity;

/// <summary>
/// Referral code prompt opened by BirthWindow before the role is created. The code is sent as
/// typed; BirthWindow creates the role when the server accepts it, and this window then closes.
/// </summary>
public class RecommendCodeWindow : UIBaseViewMode
{
    private UI_RecommendCodeWindow window;

    public override string Package => "UI_MainCity";

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_RecommendCodeWindow>();
        SetCloseBtn(window.m_closeBtn);
        window.m_confirmBtn.onClick.Add(OnClickConfirm);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<int>(EventID.ACTIVITY_SETRECOMMENDCODECODE_UPDATE, OnSetCode);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<int>(EventID.ACTIVITY_SETRECOMMENDCODECODE_UPDATE, OnSetCode);
    }

    private void OnClickConfirm()
    {
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqReferralCode(window.m_inputContent.text);
    }

    private void OnSetCode(int code)
    {
        if (code == 0)
        {
            OnClickClose();
        }
    }
}
