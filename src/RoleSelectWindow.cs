/*
 * Runs the character-select screen. Six list slots show the account's roles from
 * GlobalMgr.playerModel, and a panel shows the selected role's name, level, stats and head.
 * mCurIndex is the shared selection: clicks and deletions change it, and UpdataInfo clamps it and
 * redraws everything. Clicking an empty slot opens CreateNewWindow only while no role exists. The
 * ROLE_ENTER_GAME event is listened for only between Show and Close; when it fires, the window
 * closes and the game scene loads.
 */
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_CreateRole;
using UnityEngine;
using BrinoVex;
using ILGame;

public partial class RoleSelectWindow : UIBaseViewMode
{
    private UI_RoleSelectWindow window;
    private UI_RoleSelection cnt_select;
    private UI_RoleSelectInfoCom m_cnt_role_info;
    private PBSimplePlayerInfo mCurRoleInfo;
    private int mCurIndex;
    private GList m_list_role;
    private HeadButton mHead;
    private UINatureInfo mNatureInfo;

    /// <summary>
    /// Holds one UIModel per slot index. Each is created on the slot's first render and later
    /// reused by changing its animation.
    /// </summary>
    private Dictionary<int, UIModel> mModelDic = new Dictionary<int, UIModel>();

    public override void Init()
    {
        this.window = getUiWindow<UI_RoleSelectWindow>();
        this.cnt_select = this.window.m_cnt_role_select;
        this.m_cnt_role_info = this.cnt_select.m_cnt_role_info;
        this.m_list_role = this.cnt_select.m_list_role;
        m_list_role.itemRenderer = this.RenderListItem;
        m_list_role.onClickItem.Add(this.onClickItem);
        // Slots past the role count are drawn as empty add cells.
        m_list_role.numItems = 6;//默认6个

        cnt_select.m_Bg.GetChild("n2").visible = false;
        this.m_cnt_role_info.m_btn_login.onClick.Add(this.onRoleLogin);
        this.m_cnt_role_info.m_btn_del.onClick.Add(this.OnDelRole);
        cnt_select.m_Bg.GetChild("closeButton").onClick.Add(OnBack);
       
        HotSingleton<ConfigAllControlMgr>.Ins.PlayerModelsDic();

        // With no roles, Init stops here, so mHead and mNatureInfo stay null and the background
        // music does not start. UpdataInfo creates mHead later if it is null, and
        // UpdateRoleInfoPanel skips whichever one is null.
        if (GlobalMgr.playerModel.GetRoleList().Count <= 0)
        {
            return;
        }
        mCurRoleInfo = GlobalMgr.playerModel.GetRoleList()[mCurIndex];
        mHead = new HeadButton(m_cnt_role_info.m_cnt_head, mCurRoleInfo);
        mNatureInfo = new UINatureInfo(this.m_cnt_role_info.m_cnt_nature_info);
        UpdataInfo();

        GlobalMgr.sceneMgr.PlayBgm(2);
    }
    
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ROLE_PLAYER_DEL, this.onDelCallback);
        EventDispatcher.AddEventListener(EventID.ROLE_LIST_UPDATE, this.UpdataInfo);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ROLE_PLAYER_DEL, this.onDelCallback);
        EventDispatcher.RemoveEventListener(EventID.ROLE_LIST_UPDATE, this.UpdataInfo);
        base.RemoveListener();
    }

    private void RenderListItem(int index, GObject obj)
    {
        var item = obj as UI_cnt_role_cell;
        // Each cell is reset to the empty state first, so a slot past the role count never keeps
        // an earlier role's display.
        item.m_cnt_info.visible = false;
        item.m_cnt_add.visible = true;

        if (index < GlobalMgr.playerModel.GetRoleList().Count)
        {
            var roleInfo = GlobalMgr.playerModel.GetRoleList()[index];
            UpdateRoleItem(item, roleInfo, index);
        }
    }
    
    private void onClickItem(EventContext context)
    {
        var item = context.data as UI_cnt_role_cell;
        // The slot index comes from the cell's position among the list's children.
        int index = this.m_list_role.GetChildIndex(item);

        if (index < GlobalMgr.playerModel.GetRoleList().Count)
        {
            //有角色可以进行选择
            if (index == this.mCurIndex)
            {
                return;
            }
            this.mCurIndex = index;
            this.UpdataInfo();
        }
        else
        {
            // 创建新角色
            if (GlobalMgr.playerModel.GetRoleList().Count >= 1)
            {
                HotSingleton<TipsMgr>.Ins.ShowErrorTips(50);
                return;
            }
            Close();
            Singleton<WindowManager>.Instance.Open<CreateNewWindow>();
        }
    }

    /// <summary>
    /// 刷新全部信息
    /// </summary>
    public void UpdataInfo()
    {
        if (GlobalMgr.playerModel.GetRoleList().Count == 0)
        {
            return;
        }
        m_list_role.numItems = 6;  

        // This keeps the selection valid after the list gets shorter. For example, with two roles
        // and mCurIndex 2, the selection falls back to slot 0.
        if (mCurIndex >= GlobalMgr.playerModel.GetRoleList().Count)
        {
            mCurIndex = 0;
        }

        m_list_role.selectedIndex = mCurIndex;

        mCurRoleInfo = GlobalMgr.playerModel.GetRoleList()[mCurIndex];
        if (mHead == null)
        {
            mHead = new HeadButton(m_cnt_role_info.m_cnt_head, mCurRoleInfo);
        }
        // The head is rebuilt from the role model config found by the role's Ani id;
        // UpdateRoleInfoPanel then sets its eye, mouth and nose.
        mHead.InitData(HotSingleton<ConfigRoleModelMgr>.Ins.getVO(mCurRoleInfo.Ani));
        UpdateRoleInfoPanel();
    }
    
    /// <summary>
    /// 刷新角色Item信息
    /// </summary>
    /// <param name="item"></param>
    /// <param name="roleInfo"></param>
    private void UpdateRoleItem(UI_cnt_role_cell item, PBSimplePlayerInfo roleInfo, int index)
    {
        item.m_cnt_info.visible = true;
        item.m_cnt_add.visible = false;
        item.m_cnt_info.m_txt_username.text = roleInfo.RoleName;
        item.m_cnt_info.m_txt_lv.text = FGUIUtils.GetColorLevelStr(roleInfo.Level,roleInfo.Transmigration);
        // mModelDic is keyed by slot, so a slot that already has a model only switches its
        // animation to the role's Ani id and does not create another model.
        if (mModelDic.ContainsKey(index))
        {
            mModelDic[index].SetAnimation((uint)roleInfo.Ani, false);
        }
        else
        {
            var model = AddAnimator((uint) roleInfo.Ani, item.m_cnt_info.m_cnt_model);
            mModelDic.Add(index, model);
        }

    }

    /// <summary>
    /// 刷新角色信息
    /// </summary>
    private void UpdateRoleInfoPanel()
    {
        // The stat labels and the nature bars all read from this one AttributesData, which is
        // built from the role's raw attributes.
        var attribute = new AttributesData(mCurRoleInfo.Attributes);
        this.m_cnt_role_info.m_txt_username.text = mCurRoleInfo.RoleName;
        this.m_cnt_role_info.m_txt_lv.title = FGUIUtils.GetColorLevelStr(mCurRoleInfo.Level, mCurRoleInfo.Transmigration);
        this.m_cnt_role_info.m_txt_attack.title = attribute.Attack.ToString();
        this.m_cnt_role_info.m_txt_hp.title = attribute.Hp.ToString();
        this.m_cnt_role_info.m_txt_def.title = attribute.Def.ToString();
        this.m_cnt_role_info.m_txt_quick.title = attribute.Quick.ToString();
        this.m_cnt_role_info.m_txt_charm.title = attribute.Charm.ToString();
        if (mHead != null)
        {
            this.mHead.SetEye(mCurRoleInfo.Eye);
            this.mHead.SetMouth(mCurRoleInfo.Mouth);
            this.mHead.SetNose(mCurRoleInfo.Nose);
        }
        if (mNatureInfo != null)
        {
            this.mNatureInfo.UpdateBar(attribute);
        }
    }
    
    private void OnBack()
    {
        // Going back asks the login proxy to quit the client and logs the SDK session out.
        GlobalMgr.proxyMgr.loginProxy.ReqClientQuit();
        HotSingleton<SDKManager>.Ins.LoginOut(false);
    }

    private void OnDelRole()
    {
        if (this.mCurIndex < GlobalMgr.playerModel.GetRoleList().Count)
        {
            this.mCurRoleInfo = GlobalMgr.playerModel.GetRoleList()[mCurIndex];
            if (this.mCurRoleInfo != null)
            {
                //打开角色删除界面
                Singleton<WindowManager>.Instance.Open<DeleteRoleWindow>(mCurRoleInfo);
            }
        }
    }

    /// <summary>
    /// After a deletion the selection goes back to the first slot; the screen is redrawn the next
    /// time UpdataInfo runs, for example on ROLE_LIST_UPDATE.
    /// </summary>
    private void onDelCallback()
    {
        this.mCurIndex = 0;
    }
    
    public override void Show(params object[] data)
    {
        base.Show(data);
        // This is removed again in Close, so an enter-game event is only handled while the window
        // is shown.
        EventDispatcher.AddEventListener(EventID.ROLE_ENTER_GAME, this.onEnterGame);
        var roleCount = GlobalMgr.playerModel.GetRoleList().Count;
    }

    public override void Close()
    {
        EventDispatcher.RemoveEventListener(EventID.ROLE_ENTER_GAME, this.onEnterGame);
        base.Close();
    }

    private void onRoleLogin()
    {
        GlobalMgr.proxyMgr.loginProxy.ReqRoleLogin(mCurRoleInfo.RoleId, HotSingleton<AccountModel>.Ins.LoginResultInfo.username);
    }

    private void onEnterGame()
    {
        Singleton<WindowManager>.Instance.Close<RoleSelectWindow>();
        HotSingleton<SceneMgr>.Ins.PerformTransition(GameConfig.Scene_Game);
    }
}
