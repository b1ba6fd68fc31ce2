/*
 * Lets the player choose one of four starting villages and then asks the server to create the
 * role. mId holds the chosen birth position id, which is 1006, 2006, 3006 or 4006 and defaults to
 * 1006, and it is used as the key into GetBirthPosDic. OnClickGo maps the clicked button's name to
 * that id, and UpdateModel shows its description and title. The OK button creates the role
 * directly, or first asks for referral status when ActivityModel.isRecommend is set;
 * CheckRecommend and GetRecommend, triggered by events, then open RecommendCodeWindow or send
 * ReqCreateRole. When ROLE_ENTER_GAME fires, the window closes and the game scene is loaded.
 */
using ILGame;
using GameStone;
using System.Collections.Generic;
using UI_CreateRole;
using UI_Public;
using UnityEngine;
using BrinoVex;
using Zero;
using FairyGUI;
using SceneMgr = ILGame.SceneMgr;

public class BirthWindow : UIBaseViewMode
{
    UI_BirthWindow window;
    UIModel mPetModel;
    /// <summary>
    /// The default id matches village 1, which Init marks as selected.
    /// </summary>
    int mId = 1006;
    public override string name => "BirthWindow";

    public override string Package => "UI_CreateRole";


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
        get { return EUILiveModel.Normal; }
    }

    /// <summary>
    /// Marks village 1 as selected so the display matches the default mId. UpdateModel and
    /// UpdateView expect all four ids to be keys in GetBirthPosDic.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_BirthWindow>();
        window.m_btn_village1.onClick.Add(OnClickGo);
        window.m_btn_village2.onClick.Add(OnClickGo);
        window.m_btn_village3.onClick.Add(OnClickGo);
        window.m_btn_village4.onClick.Add(OnClickGo);
        window.m_btn_ok.onClick.Add(onOkBtnCallBack);
        window.m_btn_back.onClick.Add(onBtnCallBack);
        window.m_btn_village1.m_ctrl_select.selectedIndex = 1;
        UpdateModel();
        UpdateView();
    }

    /// <summary>
    /// Looks up the birth position for mId and fills the description and title text. When
    /// IsIosJudge is true, these texts and the children named n103 and n104 are hidden.
    /// </summary>
    private void UpdateModel()
    {
        BirthPos birthPos = HotSingleton<ConfigAllControlMgr>.Ins.GetBirthPosDic()[mId];
        ConfigEnemyVO configEnemyVO = HotSingleton<ConfigEnemyMgr>.Ins.getVO(birthPos.pet);
        ConfigEnemyBaseVO formerBaseVO = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVOByFormerId(configEnemyVO.baseFormerId);

        window.m_txt_desc.text = FGUIUtils.GetStringByLangID(birthPos.describe);
        window.m_txt_title.text = FGUIUtils.GetStringByLangID(birthPos.name);
        if (HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge())
        {
            window.m_txt_desc.visible = false;
            window.m_txt_title.visible = false;
            (window.GetChild("n103")).visible = false; 
            (window.GetChild("n104")).visible = false;
        }
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ROLE_ENTER_GAME, onEnterGame);
        EventDispatcher.AddEventListener<int>(EventID.ACTIVITY_GETRECOMMENDCODE_UPDATE, CheckRecommend);
        EventDispatcher.AddEventListener<int>(EventID.ACTIVITY_SETRECOMMENDCODECODE_UPDATE, GetRecommend);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ROLE_ENTER_GAME, onEnterGame);
        EventDispatcher.RemoveEventListener<int>(EventID.ACTIVITY_GETRECOMMENDCODE_UPDATE, CheckRecommend);
        EventDispatcher.RemoveEventListener<int>(EventID.ACTIVITY_SETRECOMMENDCODECODE_UPDATE, GetRecommend);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    /// <summary>
    /// Stops the pending timer so its callback cannot re-enable the OK button after the window has
    /// closed.
    /// </summary>
    public override void Close()
    {
        if (onceTimer != null)
        {
            onceTimer.Stop();
            onceTimer = null;
        }
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public void onBtnCallBack(EventContext context)
    {
        Singleton<WindowManager>.Instance.Close<BirthWindow>();
        Singleton<WindowManager>.Instance.Open<CreateDetailedNewWindow>();
    }
    /// <summary>
    /// Holds the one-shot timer that re-enables OK, so that Close can stop it.
    /// </summary>
    private FixedTimer onceTimer;
    /// <summary>
    /// Disables OK until the one-shot timer with value 5 fires, which blocks repeated create
    /// requests. In the editor the referral check is skipped. BirthMapId is set before every
    /// ReqCreateRole call so that the request carries the chosen village.
    /// </summary>
    private void onOkBtnCallBack()
    {
        window.m_btn_ok.enabled = false;
        onceTimer = HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(5, (tr) => {  window.m_btn_ok.enabled = true; });
        if (PathUtils.IsEditor)
        {
            AccountModel.Ins.BirthMapId = mId;
            GlobalMgr.proxyMgr.loginProxy.ReqCreateRole();
            return;
        }

        if (ActivityModel.Ins.isRecommend)
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqReferralStatus();
        }
        else
        {
            AccountModel.Ins.BirthMapId = mId;
            GlobalMgr.proxyMgr.loginProxy.ReqCreateRole();
        }
    }

    /// <summary>
    /// Clears all four selectors, then marks the clicked one and sets its id. The sender's name has
    /// to match the component names exactly; any other name leaves mId at 1006 with no village
    /// marked.
    /// </summary>
    public void OnClickGo(EventContext context)
    {
        mId = 1006;
        UI_VillageName villageName = context.sender as UI_VillageName;
        window.m_btn_village1.m_ctrl_select.selectedIndex = 0;
        window.m_btn_village2.m_ctrl_select.selectedIndex = 0;
        window.m_btn_village3.m_ctrl_select.selectedIndex = 0;
        window.m_btn_village4.m_ctrl_select.selectedIndex = 0;

        if (villageName.name == "btn_village1")
        {
            mId = 1006;
            window.m_btn_village1.m_ctrl_select.selectedIndex = 1;
        }
        else if (villageName.name == "btn_village2")
        {
            mId = 2006;
            window.m_btn_village2.m_ctrl_select.selectedIndex = 1;
        }
        else if (villageName.name == "btn_village3")
        {
            mId = 3006;
            window.m_btn_village3.m_ctrl_select.selectedIndex = 1;
        }
        else if (villageName.name == "btn_village4")
        {
            mId = 4006;
            window.m_btn_village4.m_ctrl_select.selectedIndex = 1;
        }

        UpdateModel();

    }

    /// <summary>
    /// Labels each village button with its own id's name and recommend tip, independent of the
    /// current selection.
    /// </summary>
    private void UpdateView()
    {
        refresh(window.m_btn_village1, 1006);

        refresh(window.m_btn_village2, 2006);

        refresh(window.m_btn_village3, 3006);

        refresh(window.m_btn_village4, 4006);

    }

    /// <summary>
    /// The tip image is shown only when the birth position's recommend value is exactly 1.
    /// </summary>
    private void refresh(UI_VillageName villageName, int id)
    {
        BirthPos birthPos = HotSingleton<ConfigAllControlMgr>.Ins.GetBirthPosDic()[id];

        villageName.m_txt_name.text = FGUIUtils.GetStringByLangID(birthPos.name);
        if (birthPos.recommend == 1)
        {
            villageName.m_img_tips.visible = true;

        }
        else
        {
            villageName.m_img_tips.visible = false;
        }
    }

    /// <summary>
    /// Runs once the server confirms the role has entered the game.
    /// </summary>
    private void onEnterGame()
    {
        Singleton<WindowManager>.Instance.Close<BirthWindow>();
        HotSingleton<SceneMgr>.Ins.PerformTransition(GameConfig.Scene_Game);
    }

    /// <summary>
    /// A value of 1 opens RecommendCodeWindow so the player can enter a code; any other value
    /// creates the role with the current mId.
    /// </summary>
    private void CheckRecommend(int uid)
    {
        if (uid == 1) // 满足推荐歌发送条件
        {
            Log.Zero2(string.Format("uid:{0}", uid));
            Singleton<WindowManager>.Instance.Open<RecommendCodeWindow>();
        }
        else
        {
            AccountModel.Ins.BirthMapId = mId;
            GlobalMgr.proxyMgr.loginProxy.ReqCreateRole();
        }
    }

    /// <summary>
    /// Only a result of 0 creates the role. Any other value leaves the window open, and OK becomes
    /// clickable again when the timer fires.
    /// </summary>
    private void GetRecommend(int obj)
    {
        if (obj == 0)
        {
            AccountModel.Ins.BirthMapId = mId;
            GlobalMgr.proxyMgr.loginProxy.ReqCreateRole();
        }
    }


}
