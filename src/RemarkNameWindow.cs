/*
 * A popup that lets the user set a remark name for a player passed to Show. OK sends
 * friendProxy.ReqFriendMark with that player's RoleId and the typed text, then closes. Cancel
 * closes without sending anything.
 */
using System.Collections.Generic;
using UI_Chat;
using BrinoVex;
using FairyGUI;
using ILGame;
public class RemarkNameWindow : UIBaseViewMode
{
    UI_RemarkNameWindow window;

    /// <summary>
    /// Set only when Show's first argument is a SimplePlayerInfo. Otherwise it keeps its earlier
    /// value, and while it is null OK neither sends nor closes.
    /// </summary>
    SimplePlayerInfo mRoleInfo;
    public override string name
    {
        get
        {
            return "RemarkNameWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Chat";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            var packgeList = new List<string>();
            packgeList.Add("UI_Common");
            packgeList.Add("UI_Public");
            return packgeList;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

    public override EUILayer UILayer
    {
        get
        {

            return EUILayer.PopUp;

        }
    }

    public override int sortOrder
    {
        get
        {
            // Sits one step above the base sort order within the PopUp layer.
            return base.sortOrder + 1;
        }
    }


    public override void Init()
    {
        this.AddBlackView();
        window = getUiWindow<UI_RemarkNameWindow>();

        //默认关闭按钮
        SetCloseBtn(window.m_btn_close);

        window.m_btn_ok.onClick.Add(OnChangeNameClickOk);
        window.m_btn_cancel.onClick.Add(OnClose);

         // Each focus clears the field. Whatever text is present on OK is sent as-is, empty
         // included.
         window.m_input_name.onFocusIn.Add(()=>{
            window.m_input_name.text = "";
        });
    }

    void OnChangeNameClickOk()
    {
        if (mRoleInfo == null)
        {
            return;
        }
        var content = window.m_input_name.text;
        HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendMark(mRoleInfo.RoleId, content);
        Singleton<WindowManager>.Instance.Close<RemarkNameWindow>();
    }
    void OnClose()
    {
        Singleton<WindowManager>.Instance.Close<RemarkNameWindow>();
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        // data[0] is read without a length check, so Show needs at least one argument.
        if(data[0] is SimplePlayerInfo)
        {
            mRoleInfo = (data[0] as SimplePlayerInfo);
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
