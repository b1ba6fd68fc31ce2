/*
 * Renames a BaseAttrPlan passed as Show's first argument. The ok button checks the typed name and
 * sends ReqPointName with the plan's Id. The window closes only when the Plan_Change_Name_Res
 * event arrives, through onChangeNameCallback.
 */
using FairyGUI;
using System.Collections.Generic;
using UI_RoleAttributes;
using BrinoVex;

public class ChangePlanNameWindow : ILGame.UIBaseViewMode
{
    private UI_ChangePlanNameWindow window;
    /// <summary>
    /// Set by Show. It keeps the earlier plan if Show is called without data.
    /// </summary>
    private ILGame.BaseAttrPlan currentPlan;

    public override string name
    {
        get
        {
            return "ChangePlanNameWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_RoleAttributes";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Common");
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

    public override void Init()
    {
        AddBlackView();
        window = this.getUiWindow<UI_ChangePlanNameWindow>();

        this.window.m_btn_close.onClick.Add(OnClickClose);
        this.window.m_btn_ok.onClick.Add(OnChangeNameClickOk);
    }

    private void onChangeNameCallback()
    {
        OnClickClose();
    }

    private void refreshName()
    {
        window.m_input_name.text = currentPlan.Name;
    }

    private void OnChangeNameClickOk()
    {
        //修改名字到服务器
        string name = this.window.m_input_name.text;
        if (string.IsNullOrEmpty(name))
        {
            HotSingleton<ILGame.TipsMgr>.Ins.ShowLanguageTips(750105);
        }
        else
        {
            // An unchanged name sends nothing, and the window stays open.
            if (name != currentPlan.Name)
            {
                HotSingleton<ILGame.ProxyMgr>.Ins.loginProxy.ReqPointName(currentPlan.Id, name);
            }

        }
    }

    public override void AddListener()
    {
        base.AddListener();
        // Closes this window once the server's rename response event fires.
        EventDispatcher.AddEventListener(EventID.Plan_Change_Name_Res, onChangeNameCallback);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.Plan_Change_Name_Res, onChangeNameCallback);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show();
        if (data != null && data.Length > 0)
        {
            currentPlan = data[0] as ILGame.BaseAttrPlan;
            // The input starts empty rather than holding the current plan name.
            window.m_input_name.text = string.Empty;
        }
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
