/*
 * Hosts the attribute step of role creation. Init builds the power-point, nature and head
 * sub-components on the window's containers, and Show refreshes all three from AccountModel's base
 * attributes. Confirming moves on to BirthWindow only when no points are left to assign; cancel
 * and the close button both go back to CreateNewWindow.
 */
using UI_CreateRole;
using BrinoVex;
using FairyGUI;
using ILGame;

public partial class SettingWindow : UIBaseViewMode
{
    private UI_SettingWindow window;
    private UI_Setting cnt_setting;
    private UIComPowerInfo mUIComPowerInfo; // 需要分配的能力值
    private UIComNatureInfo mUIComNatureInfo;// 天性
    private UIComUserInfo mUIComUserInfo;// 头像
    public override void Init()
    {
        this.window = getUiWindow<UI_SettingWindow>();
        this.cnt_setting = this.window.m_cnt_setting;

        this.cnt_setting.m_btn_ok.onClick.Add(this.OnClickGo);
        this.cnt_setting.m_btn_cancel.onClick.Add(OnBack);
        cnt_setting.m_Bg.GetChild("closeButton").onClick.Add(OnBack);

        this.mUIComPowerInfo = new UIComPowerInfo(this.cnt_setting.m_ctn_power_info);
        this.mUIComNatureInfo = new UIComNatureInfo(this.cnt_setting.m_ctn_nature_info, HotSingleton<AccountModel>.Ins.GetBaseAttributes());
        this.mUIComUserInfo = new UIComUserInfo(this.cnt_setting.m_cnt_user_info);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Passing null makes UIComPowerInfo read the base attributes from AccountModel itself.
        mUIComPowerInfo.show(null);
        mUIComNatureInfo.show(HotSingleton<AccountModel>.Ins.GetBaseAttributes(), 0);
        mUIComUserInfo.show();
    }

    public override void Close()
    {
        base.Close();
    }

    public void OnClickGo()
    {
        BaseAttributes attributesData = HotSingleton<AccountModel>.Ins.GetBaseAttributes();
        // Without base attributes, the confirm click does nothing.
        if (attributesData == null)
            return;

        // Both point pools must be fully spent. For example, TotalPointLeft 3 with
        // TotalNaturePointLeft 0 still shows the tip and keeps this window open.
        if (attributesData.TotalNaturePointLeft != 0 || attributesData.TotalPointLeft != 0)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70698);
            return;
        }
        Singleton<WindowManager>.Instance.Close<SettingWindow>();
        Singleton<WindowManager>.Instance.Open<BirthWindow>();
    }
    private void OnBack()
    {
        Singleton<WindowManager>.Instance.Close<SettingWindow>();
        Singleton<WindowManager>.Instance.Open<CreateNewWindow>();
    }
}
