/*
 * Collects a name and an ID number and sends them to SDKManager.Identify, then handles the answer
 * in CheckResult. A result of 1 shows a success tip and closes this window through WindowManager.
 * A result of 0 shows the returned text as a tip and logs it.
 */
using FairyGUI;
using UI_Login;
using BrinoVex;
using ILGame;
using Zero;

/// <summary>
/// 实名认证界面
/// </summary>
public partial class RealNameCheckWindow : UIBaseViewMode
{
    UI_RealNameCheckWindow window;

    public override void Init()
    {
        base.Init();
        AddBlackView();
        window = getUiWindow<UI_RealNameCheckWindow>();
        InitBtns();
        initTips();
    }

    void initTips()
    {
        window.m_checkTips.text = FGUIUtils.GetStringByLangID(50149);
    }

    void InitBtns()
    {
        window.m_checkBtn.onClick.Add(CheckRealName);
    }

    void CheckRealName(EventContext context)
    {
        string name = window.m_inputName.text;
        string id = window.m_inputID.text;

        // If either field is empty the method stops here, so Identify is only called with two
        // non-empty strings.
        if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(id))
        {
            //请输入正确的姓名和身份证号码
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73025);
            return;
        }

        HotSingleton<SDKManager>.Ins.Identify(name, id, CheckResult);
    }

    void CheckResult(int arg1, string arg2)
    {
        // Results other than 1 and 0 match neither branch, so they show nothing and leave the
        // window open.
        if (arg1 == 1)
        {
            //实名认证成功
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73026);

            CloseView();
        }
        else if (arg1 == 0)
        {
            //错误提示
            HotSingleton<TipsMgr>.Ins.ShowTips(arg2, TipsViewType.WordTips);
            Log.Zero2("实名认证失败返回：" + arg2);
        }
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

    void CloseView()
    {
        Singleton<WindowManager>.Instance.Close<RealNameCheckWindow>();
    }
}
