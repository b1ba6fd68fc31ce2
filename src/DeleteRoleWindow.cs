/*
 * Asks the player to confirm deleting a role by typing back a random code shown on screen. Show
 * receives the role, draws the code and fills the texts. The OK handler set up in Init compares
 * the typed number and sends the delete request only on a match, then closes either way.
 */
using System.Collections.Generic;
using BrinoVex;
using ILGame;
using ProtoVO;

public class DeleteRoleWindow : UIBaseViewMode
{
    UI_CreateRole.UI_DeleteRoleWindow window;

    public override string name => "DeleteRoleWindow";
    public override string Package => "UI_CreateRole";
    public override List<string> DependPackageList
    {
        get 
        {
            List<string> res = new List<string>();
            res.Add("UI_Public");
            return res;
        }
    }
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;
    PBSimplePlayerInfo mDelRole;
    int mCode;

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_CreateRole.UI_DeleteRoleWindow>();
        // Clicking the dimmed background closes like Cancel, without deleting.
        if (mBlackView != null)
        {
            mBlackView.onClick.Add(OnClickClose);
        }
        window.m_cnt_delRole.m_btn_cancel.onClick.Add(()=> 
        {
            OnClickClose();
        });
        window.m_cnt_delRole.m_btn_ok.onClick.Add(()=> 
        {
            var txt = window.m_cnt_delRole.m_input_text.text;
            // Non-numeric input leaves code at 0, which never matches because mCode must be
            // positive. Example: shown 482913, typed 482913, so the request is sent; typed abc, so
            // the window just closes.
            int code = 0;
            int.TryParse(txt,out code);
            if (mDelRole != null && mCode > 0 && code == mCode)
            {
                GlobalMgr.proxyMgr.loginProxy.ReqRoleDelete(mDelRole.RoleId);
            }
            OnClickClose();
        });
        window.m_cnt_delRole.m_input_text.onFocusIn.Add(() => 
        { 
            // Clears the field on focus so the player types the code into an empty box.
            window.m_cnt_delRole.m_input_text.text = "";
        });

    }

    void OnClose()
    { 
    }

    public override void AddListener()
    {
        base.AddListener();

    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        window.m_cnt_delRole.m_input_text.text = "";
        // A new code is drawn on every Show, from Utils.Rnd with bounds 100000 and 999999, so a
        // code from an earlier opening no longer matches.
        mCode = Utils.Rnd(100000, 999999);
        // The role and the displayed code are set only when a role is passed in data[0].
        if (data!=null && data.Length > 0)
        {
            mDelRole = (data[0] as PBSimplePlayerInfo);
            window.m_cnt_delRole.m_txt_tips.SetVar("name", mDelRole.RoleName).FlushVars();
            window.m_cnt_delRole.m_txt_code.text = mCode.ToString();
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
