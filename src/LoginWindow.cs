/*
 * Drives the login screen, from picking an SDK login path to handing off to role creation or the
 * game scene. Init wires buttons, event listeners, the server picker and the open-server
 * countdown; Show then picks the login path: the PC account panel, union login polling, or a
 * native SDK login. Entering the game runs a chain: OnClickGo validates, CheckResVersion calls
 * ConnectAndEnterGame, which logs in over HTTP, then loginCallback connects TCP, onTcpConnected
 * sends the login request, and the ROLE_LOGIN_RESULT or ROLE_ENTER_GAME events close the window.
 * The AccountModel singleton, leftTime and four timers are shared across these steps, and Close
 * must stop the timers and remove the listeners that Init added.
 */
using LitJson;
using GameStone;
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Login;
using UI_Public;
using UnityEngine;
using UnityEngine.Video;
using Zero;
using BrinoVex;
using EventDispatcher = BrinoVex.EventDispatcher;
using SceneMgr = ILGame.SceneMgr;


/// <summary>
/// Window registered as LoginWindow in package UI_Login; the UI_Common and UI_Public packages are
/// listed as dependencies, and a fresh list is built on every read of DependPackageList.
/// </summary>
public class LoginWindow : UIWindowBase
{
    private UI_Login.UI_LoginWindow window;
    private UI_Login.UI_GameLoginWindow pl_login;
    private UI_ServerSelectionNew pl_server_selection;
    private UI_PcLoginView pl_PcLoginView;
    public VideoPlayer m_videoPlayer;
    public AudioSource m_audioSource;
    public GLoader m_gLoaderVideoTexture;

    /// <summary>
    /// Clip length in seconds, set by StartVideo as frameCount divided by frameRate.
    /// </summary>
    private float m_maxValue;
    /// <summary>
    /// Server id picked in the server list; 0 means nothing has been picked, and
    /// ClickedSelectServerOK then falls back to the first server.
    /// </summary>
    private int m_select_server_id;
    /// <summary>
    /// Seconds until the current server opens, computed as serverStartTime minus currentTime by
    /// refresh and OnClickGo and lowered by one on each tick of _timer.
    /// </summary>
    private long leftTime = 20;
    /// <summary>
    /// qrCodeTimer and _7k7kTimer are login pollers stopped together by clearTimer, onceTimer
    /// re-enables the enter button, and _timer drives the countdown and is stopped by
    /// clearServerTimer.
    /// </summary>
    private Zero.FixedTimer qrCodeTimer;
    private Zero.FixedTimer _7k7kTimer;
    private Zero.FixedTimer onceTimer;
    private Zero.FixedTimer _timer;

    public override string name
    {
        get { return "LoginWindow"; }
    }

    public override string Package
    {
        get { return "UI_Login"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> data = new List<string>();
            data.Add("UI_Common");
            data.Add("UI_Public");
            return data;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override void Init()
    {
        window = getUiWindow<UI_LoginWindow>();

        pl_login = window.m_pl_login;
        pl_login.m_MultilingualButton.onChanged.Add(() => { MultilingualButtonClick(); });
        pl_PcLoginView = pl_login.m_PcLoginView;

        pl_login.visible = true;
        // Agreement starts accepted on every Init; Show copies this flag into the checkbox.
        HotSingleton<AccountModel>.Ins.IsAgree = true;

        pl_login.m_btn_enterGame.onClick.Add(OnClickGo);
        pl_login.m_btn_serverList.onClick.Add(onClickApplyServerList);
        pl_login.m_btn_12.onClick.Add(onClick12);
        pl_login.m_cnt_agree.m_btn_agree.onClick.Add(onClickAgree);
        pl_login.m_cnt_agree.m_btn_text.onClick.Add(onClickAgreeText);
        pl_login.m_btn_notice.onClick.Add(onClickNotice);

        // The version text is replaced only when the config holds an entry for this application
        // identifier.
        ConfigServiceVO data = HotSingleton<ConfigServiceMgr>.Ins.GetVersionInfo(Application.identifier);
        if (data != null)
        {
            window.m_pl_login.m_txt_version.text = data.content;
        }

        if (HotSingleton<ConfigServiceMgr>.Ins.IsIosCopyrighted())
        {
            window.m_img_bg.url = "ui://seamzlysqi7h8c";
            pl_login.m_img_logo.visible = false;
        }

        // The return value is not used here.
        HotSingleton<SDKManager>.Ins.IsForeignOrArea();

        // Restores the account name saved by ConnectAndEnterGame.
        if (PlayerPrefs.HasKey(GameConfig.KEY_ACCOUNT))
        {
            pl_login.m_input_account.text = PlayerPrefs.GetString(GameConfig.KEY_ACCOUNT);
        }

        pl_PcLoginView.m_pcLoginButton.onClick.Add(pcLoginButtonClick);
        pl_PcLoginView.m_forgetButton.onClick.Add(forgetButtonClick);
        pl_PcLoginView.m_registerButton.onClick.Add(registerButtonClick);
        InitOpenServerTime();

        // These listeners carry the login chain forward; Close removes exactly these seven, so any
        // listener added here needs a matching removal there.
        EventDispatcher.AddEventListener<int>(EventID.TCP_CONNECTED, onTcpConnected);
        EventDispatcher.AddEventListener<int, long>(EventID.ROLE_LOGIN_RESULT, onLoginSuccess);
        EventDispatcher.AddEventListener(EventID.ROLE_ENTER_GAME, onEnterGame);
        EventDispatcher.AddEventListener<bool>(EventID.ROLE_LOGIN_AGREEMENT, onAgree);
        EventDispatcher.AddEventListener(EventID.REFRASH_SERVERINFO, refresh);
        EventDispatcher.AddEventListener(EventID.ROLE_SERVERLIST_UPDATE, initServerList);
        EventDispatcher.AddEventListener(EventID.Notice_Preview_ID_Update, refreshNoticeBtnRed);

        HotSingleton<SettingModel>.Ins.DefaultSetting();
        // InitServer assigns pl_server_selection, which initServerList and the list renderers
        // read, so it has to run before a server list update can arrive.
        InitServer();
        // Non-union SDKs log in over HTTP straight away, with AccountModel.SetLoginResult as the
        // callback instead of loginCallback, so this call does not connect to the game server.
        if (HotSingleton<SDKManager>.Ins.GetSdkType != SDKType.UnionSDK)
        {
            HotSingleton<HttpNetworkMgr>.Ins.httpLogin(HotSingleton<AccountModel>.Ins.AccountInfo,
                HotSingleton<AccountModel>.Ins.SetLoginResult);
        }

        // The returned instance is not kept.
        HotSingleton<GuideModel>.GetIns();
        setMultilingualButtonDefaultShow();
        EventID.Config_Load_Progress.gameEventNotifyAll();
    }

    private void onClickNotice()
    {
        HotSingleton<AccountModel>.Ins.OpenNotice();
    }

    /// <summary>
    /// Switching language tears down every window, including this one, and opens a new LoginWindow.
    /// </summary>
    private void MultilingualButtonClick()
    {
        logingLoadMultilingual();
    }

    /// <summary>
    /// 设置多语言按钮默认选中页签
    /// </summary>
    private void setMultilingualButtonDefaultShow()
    {
        if (PlayerPrefs.HasKey(GameConfig.KEY_MultilingualType))
        {
            pl_login.m_MultilingualButton.selectedIndex =
                PlayerPrefs.GetInt(GameConfig.KEY_MultilingualType);
        }
        else
        {
            pl_login.m_MultilingualButton.selectedIndex = 0;
        }
    }

    /// <summary>
    /// 登录页加载多语言包
    /// </summary>
    private void logingLoadMultilingual()
    {
        // The index is read before DestroyAllWindow, because that call also destroys this window
        // and its controller.
        int index = pl_login.m_MultilingualCon.selectedIndex;

        //卸载多语言包
        Singleton<UILoadAgent>.Instance.RemovePackage("UI_LanguageResources");

        //销毁所有窗口
        Singleton<WindowManager>.Instance.DestroyAllWindow();

        //加载对应的包
        HotSingleton<MultilingualMgr>.Ins.LoadAllResource(index);

        //添加多语言包
        Singleton<UILoadAgent>.Instance.AddPackage("UI_LanguageResources");

        //重新打开登录界面
        Singleton<WindowManager>.Instance.Open<LoginWindow>();
    }

    /// <summary>
    /// An empty account or password shows a language tip and stops before the SDK call. In the
    /// callback, ret 1 saves both fields to PlayerPrefs and switches m_isShowPcLogin to page 0, ret
    /// 2 only saves them, and any other value shows data as tip text.
    /// </summary>
    private void pcLoginButtonClick()
    {
        if (pl_PcLoginView.m_accountText.text == "")
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520004);
            return;
        }

        if (pl_PcLoginView.m_passwardText.text == "")
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520026);
            return;
        }

        HotSingleton<SDKManager>.Ins.Login(pl_PcLoginView.m_accountText.text, pl_PcLoginView.m_passwardText.text,
            (ret, data) =>
            {
                if (ret == 1)
                {
                    //成功弹出输入框
                    PlayerPrefs.SetString(GameConfig.KEY_SDK_USER, pl_PcLoginView.m_accountText.text);
                    PlayerPrefs.SetString(GameConfig.KEY_SDK_PWD, pl_PcLoginView.m_passwardText.text);
                    pl_login.m_isShowPcLogin.selectedIndex = 0;
                }
                else if (ret == 2)
                {
                    //成功但不弹出输入框
                    PlayerPrefs.SetString(GameConfig.KEY_SDK_USER, pl_PcLoginView.m_accountText.text);
                    PlayerPrefs.SetString(GameConfig.KEY_SDK_PWD, pl_PcLoginView.m_passwardText.text);
                }
                else
                {
                    HotSingleton<TipsMgr>.Ins.ShowTips(data, TipsViewType.WordTips);
                }
            });
    }

    private void forgetButtonClick()
    {
        HotSingleton<SDKManager>.Ins.ForgetAccountPC();
    }

    private void registerButtonClick()
    {
        HotSingleton<SDKManager>.Ins.RegisterAccountPC();
    }

    /// <summary>
    /// The red point shows when CheckNewTeaser reports a teaser newer than the per-role stored
    /// preview id, which defaults to 0.
    /// </summary>
    private void refreshNoticeBtnRed()
    {
        pl_login.m_btn_notice.m_redPoint.visible =
            HotSingleton<ConfigFeatureTeasersMgr>.Ins.CheckNewTeaser(
                PlayerPrefsTool.GetRoleInt(HotSingleton<SettingModel>.Ins.PreviewKey, 0, ""));
    }

    /// <summary>
    /// The channel check callback ignores both of its arguments and always calls OpenSdk. Hide runs
    /// last, so its channel-specific hiding, and its onAgree(true), win over the visibility and
    /// checkbox state set earlier in this method.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        GlobalMgr.sceneMgr.LoadTransportPointMessage();

        if (HotSingleton<SDKManager>.Ins.GetSdkType == SDKType.UnionSDK)
        {
            pl_login.m_input_account.visible = false;
        }

        pl_login.m_cnt_agree.m_btn_agree.selected = HotSingleton<AccountModel>.Ins.IsAgree;
        pl_login.m_isShowPcLogin.selectedIndex = 0;

        HotSingleton<SDKManager>.Ins.CheckChannelPackage(delegate(int ret, bool isSuc)
        {
            OpenSdk();
        });
        refreshNoticeBtnRed();
        OnIosJudge();
        Hide();
    }

    /// <summary>
    /// openId and token are cleared first, so every login path has to fill them in again. On a
    /// Windows player or editor, UnionSDK with IsUnionSDK starts union login and polling; UnionSDK
    /// without it restores saved credentials and shows the PC panel; a non-union SDK does nothing
    /// further. Every other platform calls SDKManager.Login.
    /// </summary>
    void OpenSdk()
    {
        HotSingleton<AccountModel>.Ins.AccountInfo.openId = "";
        HotSingleton<AccountModel>.Ins.AccountInfo.token = "";
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (HotSingleton<SDKManager>.Ins.GetSdkType == SDKType.UnionSDK)
            {
                if (HotSingleton<SDKManager>.Ins.IsUnionSDK())
                {
                    HotSingleton<SDKManager>.Ins.UnionLogin();
                    clearTimer();
                    // clearTimer runs first so that only one poller exists. The poller checks
                    // mLogin_7K7K every second and, once it is non-empty, stops itself and calls
                    // _7k7kLogin.
                    _7k7kTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, timer =>
                    {
                        if (!string.IsNullOrEmpty(HotSingleton<SDKManager>.Ins.mLogin_7K7K))
                        {
                            clearTimer();
                            _7k7kLogin();
                        }
                    });
                }
                else
                {
                    if (PlayerPrefs.HasKey(GameConfig.KEY_SDK_USER))
                    {
                        pl_PcLoginView.m_accountText.text = PlayerPrefs.GetString(GameConfig.KEY_SDK_USER);
                    }

                    if (PlayerPrefs.HasKey(GameConfig.KEY_SDK_PWD))
                    {
                        pl_PcLoginView.m_passwardText.text = PlayerPrefs.GetString(GameConfig.KEY_SDK_PWD);
                    }

                    pl_login.m_isShowPcLogin.selectedIndex = 1;
                }
            }
        }
        else
        {
            HotSingleton<SDKManager>.Ins.Login();
        }
    }

    /// <summary>
    /// Timers are stopped first so that none of their callbacks touch the window after it closes.
    /// Then PlayerPrefs are flushed, the video stops and the Init listeners are removed before
    /// base.Close.
    /// </summary>
    public override void Close()
    {
        if (onceTimer != null)
        {
            onceTimer.Stop();
            onceTimer = null;
        }

        clearTimer();
        clearServerTimer();
        PlayerPrefs.Save();
        StopVideo();
        EventDispatcher.RemoveEventListener<int>(EventID.TCP_CONNECTED, onTcpConnected);
        EventDispatcher.RemoveEventListener<int, long>(EventID.ROLE_LOGIN_RESULT, onLoginSuccess);
        EventDispatcher.RemoveEventListener(EventID.ROLE_ENTER_GAME, onEnterGame);
        EventDispatcher.RemoveEventListener<bool>(EventID.ROLE_LOGIN_AGREEMENT, onAgree);
        EventDispatcher.RemoveEventListener(EventID.REFRASH_SERVERINFO, refresh);
        EventDispatcher.RemoveEventListener(EventID.ROLE_SERVERLIST_UPDATE, initServerList);
        EventDispatcher.RemoveEventListener(EventID.Notice_Preview_ID_Update, refreshNoticeBtnRed);
        base.Close();
    }

    public override void Update(float deltaTime)
    {
        base.Update(deltaTime);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// The enter button is disabled for 5 seconds on every click, whatever the outcome. The checks
    /// run in this order: SDK login needed, server info present, server already open, agreement
    /// ticked, server name shown. Only then, and only if no resource check is running, does
    /// CheckResVersion continue with ConnectAndEnterGame.
    /// </summary>
    public void OnClickGo()
    {
        pl_login.m_btn_enterGame.touchable = false;
        onceTimer = HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(5, tr =>
        {
            pl_login.m_btn_enterGame.touchable = true;
        });
        if (HotSingleton<AccountModel>.Ins.IsNeedLoginSdk())
        {
            OpenSdk();
            return;
        }

        ServerInfo info = HotSingleton<AccountModel>.Ins.CurServerInfoNew;
        if (info == null)
            return;
        // Example: serverStartTime 1000 and currentTime 940 give leftTime 60, which is above 0, so
        // a tip shows the start time and the click stops here.
        leftTime = info.serverStartTime - info.currentTime;
        if (leftTime > 0)
        {
            var data = Utils.ConvertIntToDateTime(info.serverStartTime).ToString("M月d日HH:mm");
            var text = FGUIUtils.FormatStringByLangID(1000018, data);
            HotSingleton<TipsMgr>.Ins.ShowTips(text, TipsViewType.WordTips);
            return;
        }

        if (!pl_login.m_cnt_agree.m_btn_agree.selected)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520021);
            return;
        }

        if (string.IsNullOrEmpty(pl_login.m_btn_serverList.m_txt_name.text))
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520006);
            return;
        }

        if (!HotSingleton<AccountModel>.Ins.IsBeingCheckRes)
        {
            HotSingleton<AccountModel>.Ins.CheckResVersion(ConnectAndEnterGame);
        }
    }

    /// <summary>
    /// The trimmed input becomes inputName, which onTcpConnected sends for non-union SDKs. UnionSDK
    /// skips HTTP and connects directly, while other SDKs go through httpLogin with loginCallback.
    /// </summary>
    private void ConnectAndEnterGame()
    {
        string accountId = pl_login.m_input_account.text.Trim();
        HotSingleton<AccountModel>.Ins.AccountInfo.inputName = accountId;
        if (HotSingleton<SDKManager>.Ins.GetSdkType == SDKType.UnionSDK)
        {
            HotSingleton<AccountModel>.Ins.ConnectGameServer();
        }
        else
        {
            HotSingleton<HttpNetworkMgr>.Ins.httpLogin(HotSingleton<AccountModel>.Ins.AccountInfo, loginCallback);
        }

        // Last server id, openId and account are saved as soon as the request starts, before its
        // result is known. CurServerInfoNew was checked for null in OnClickGo.
        PlayerPrefs.SetInt(GameConfig.KEY_SERVER_LAST_ID,HotSingleton<AccountModel>.Ins.CurServerInfoNew.id );
        PlayerPrefs.SetString(GameConfig.KEY_OPEN_ID, HotSingleton<AccountModel>.Ins.AccountInfo.openId);
        PlayerPrefs.SetString(GameConfig.KEY_ACCOUNT, accountId);
    }

    /// <summary>
    /// 登录游戏服务器
    /// </summary>
    public void loginCallback(bool ret, string content)
    {
        // ret is only logged; content is parsed as AccountLoginResult. A null parse returns
        // silently, and a code other than 1 shows the error tip for that code. On success the
        // stored result feeds onTcpConnected once TCP_CONNECTED fires.
        Log.Zero1("loginCallback： {0}", ret);
        AccountLoginResult result = JsonMapper.ToObject<AccountLoginResult>(content);
        if (result == null)
            return;

        if (result.code != 1)
        {
            HotSingleton<TipsMgr>.Ins.ShowErrorTips(result.code);
            return;
        }

        HotSingleton<AccountModel>.Ins.LoginResultInfo = result;
        HotSingleton<AccountModel>.Ins.UpdateAccountInfo();
        HotSingleton<AccountModel>.Ins.ConnectGameServer();
    }

    public void serverListCallback(bool ret, string content)
    {
        Log.Zero1("serverListCallback： {0}", content);
        HotSingleton<AccountModel>.Ins.SetServerList(ret, content);
        refresh();
    }

    /// <summary>
    /// Builds ReqLogin from the LoginResultInfo stored by the HTTP login and from the current
    /// server. The chained assignment also writes the server id back into LoginResultInfo.id.
    /// tcpType is ignored, so any TCP_CONNECTED event sends this request.
    /// </summary>
    private void onTcpConnected(int tcpType)
    {
        Account account = HotSingleton<AccountModel>.Ins.AccountInfo;
        ProtoVO.ReqLogin request = new ProtoVO.ReqLogin();
        request.UserName = HotSingleton<AccountModel>.Ins.LoginResultInfo.username;
        request.Channel = account.channel;
        request.SessionKey = HotSingleton<AccountModel>.Ins.LoginResultInfo.sessionKey;
        request.GameId = HotSingleton<AccountModel>.Ins.LoginResultInfo.id =
            HotSingleton<AccountModel>.Ins.CurServerInfoNew.id;
        request.AccId = HotSingleton<AccountModel>.Ins.LoginResultInfo.loginSid;
        request.Device = account.deviceCode;
        request.InputName =
            HotSingleton<SDKManager>.Ins.GetSdkType == SDKType.UnionSDK ? account.openId : account.inputName;
        // The language sent is the index picked on m_MultilingualCon.
        request.Lang = pl_login.m_MultilingualCon.selectedIndex;
        // int.Parse throws if account.platform is not a whole number.
        request.Os = int.Parse(account.platform);
        request.App = account.package;
        // Serialized with message id 100 and sent on the game connection.
        var bytes = HiSocket.Message.ProtobufSerializer.Serialize(100, false, request);
        HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, bytes);
    }

    /// <summary>
    /// Only status 1 moves on to role creation; other statuses are logged and nothing else happens.
    /// </summary>
    private void onLoginSuccess(int status, long time)
    {
        Log.Zero1("onLoginSuccess： {0}  {1}", status, time);
        if (status == 1)
        {
            Singleton<WindowManager>.Instance.Close<LoginWindow>();
            Singleton<WindowManager>.Instance.Open<CreateNewWindow>();
        }
    }

    private void onEnterGame()
    {
        Singleton<WindowManager>.Instance.Close<LoginWindow>();
        HotSingleton<SceneMgr>.Ins.PerformTransition(GameConfig.Scene_Game);
    }

    private void onClickApplyServerList()
    {
        HotSingleton<AccountModel>.Ins.ReqServerList();
    }

    /// <summary>
    /// 更新列表
    /// </summary>
    public void initServerList()
    {
        window.m_ctrl_pl_state.selectedIndex = 1;
        pl_server_selection.m_list_other_server.numItems = HotSingleton<AccountModel>.Ins.ServerList.Count;
        pl_server_selection.m_list_server.numItems = HotSingleton<AccountModel>.Ins.ServerList.Count;
        pl_server_selection.m_list_my_server.numItems = HotSingleton<AccountModel>.Ins.MyServerList.Count;
        if (HotSingleton<AccountModel>.Ins.MyServerList.Count > 0 &&
            HotSingleton<AccountModel>.Ins.LastServerInfo != null)
        {
            if (HotSingleton<AccountModel>.Ins.LastServerInfo != null)
            {
                InitComBtnServer(HotSingleton<AccountModel>.Ins.LastServerInfo, pl_server_selection.m_btn_last_server);
                pl_server_selection.m_btn_last_server.visible = true;
            }
            else
            {
                pl_server_selection.m_btn_last_server.visible = false;
            }

            pl_server_selection.m_list_server_selection.selectedIndex = 0;
        }
        else
        {
            pl_server_selection.m_btn_last_server.visible = false;
            pl_server_selection.m_list_server_selection.selectedIndex = 1;
        }
    }

    //刷新ui
    private void refresh()
    {
        ServerInfo info = HotSingleton<AccountModel>.Ins.CurServerInfoNew;
        if (info == null)
            return;

        pl_login.m_btn_serverList.m_ctrl_state.selectedIndex = info.status;
        pl_login.m_btn_serverList.m_txt_name.text = info.name;
        leftTime = info.serverStartTime - info.currentTime;
        UpdateOpenServerTime();
    }

    private void onClick12()
    {
        Singleton<WindowManager>.Instance.Open<LoginTipsWindow>();
    }

    private void onClickAgreeText()
    {
        Singleton<WindowManager>.Instance.Open<AgreementWindow>();
    }

    /// <summary>
    /// This handler only records acceptance. Unticking changes neither IsAgree nor the pref; only
    /// onAgree sets both ways.
    /// </summary>
    private void onClickAgree()
    {
        if (pl_login.m_cnt_agree.m_btn_agree.selected)
        {
            PlayerPrefs.SetInt(GameConfig.KEY_RECECT_AGREEMENT, 1);
            HotSingleton<AccountModel>.Ins.IsAgree = true;
        }
    }

    private void onAgree(bool isSelected)
    {
        pl_login.m_cnt_agree.m_btn_agree.selected = isSelected;
        HotSingleton<AccountModel>.Ins.IsAgree = isSelected;
        PlayerPrefs.SetInt(GameConfig.KEY_RECECT_AGREEMENT, isSelected ? 1 : 0);
    }

    /// <summary>
    /// Reuses the VideoPlayer on the stage object if one exists, otherwise adds one.
    /// </summary>
    private void InitVedio()
    {
        m_videoPlayer = Stage.inst.gameObject.GetComponent<VideoPlayer>();
        if (null == m_videoPlayer)
        {
            m_videoPlayer = Stage.inst.gameObject.AddComponent<VideoPlayer>();
        }

        m_gLoaderVideoTexture = window.m_vedio;
    }

    /// <summary>
    /// While the video plays and is prepared, each call wraps the player's current texture in a new
    /// NTexture for the loader.
    /// </summary>
    public void Update(int ms)
    {
        if (null != m_videoPlayer && m_videoPlayer.isPlaying && m_videoPlayer.isPrepared)
        {
            m_gLoaderVideoTexture.texture = new NTexture(m_videoPlayer.texture);
        }
    }

    /// <summary>
    /// 开始播放
    /// </summary>
    public void StartVideo()
    {
        // Returns silently when the Resources clip "loading" is missing. m_videoPlayer and
        // m_audioSource have to be set before this runs. Playback starts at once if the clip is
        // already prepared; otherwise it starts from onPrepareFinished.
        VideoClip video = Resources.Load<VideoClip>("loading");
        if (null == video)
            return;
        m_videoPlayer.clip = video;
        m_videoPlayer.playOnAwake = false;
        m_videoPlayer.isLooping = true;
        m_videoPlayer.waitForFirstFrame = true;
        m_videoPlayer.audioOutputMode = VideoAudioOutputMode.AudioSource;
        m_videoPlayer.SetTargetAudioSource(0, m_audioSource);
        m_videoPlayer.Prepare();
        m_maxValue = m_videoPlayer.frameCount / m_videoPlayer.frameRate;
        if (m_videoPlayer.isPrepared == false)
        {
            m_videoPlayer.prepareCompleted += onPrepareFinished;
        }
        else
        {
            m_videoPlayer.Play();
        }
    }

    public void StopVideo()
    {
        if (null != m_videoPlayer)
        {
            m_videoPlayer.Stop();
        }
    }

    public void onPrepareFinished(VideoPlayer player)
    {
        player.Play();
    }

    /// <summary>
    /// 初始化选服
    /// </summary>
    private void InitServer()
    {
        // The three lists share one click handler, and the two full server lists share one
        // renderer.
        pl_server_selection = window.m_pl_server_new;
        window.m_ctrl_pl_state.selectedIndex = 0; //选择是否选择服务器页签节点
        pl_server_selection.m_list_my_server.itemRenderer = RenderMyServerItems;
        pl_server_selection.m_list_other_server.itemRenderer = RenderServerItems;
        pl_server_selection.m_list_server.itemRenderer = RenderServerItems;
        pl_server_selection.m_list_my_server.onClickItem.Add(ClickedServerItem);
        pl_server_selection.m_list_other_server.onClickItem.Add(ClickedServerItem);
        pl_server_selection.m_list_server.onClickItem.Add(ClickedServerItem);
        pl_server_selection.m_btn_back.onClick.Add(ClickedCloseServerSelection);
        pl_server_selection.m_btn_ok.onClick.Add(ClickedSelectServerOK);
        (pl_server_selection.m_mainPanel as UI_BgPublicView).m_closeButton.onClick.Add(ClickedCloseServerSelection);
    }

    /// <summary>
    /// A null server is logged and leaves the item unchanged. When old is 0, the item shows
    /// language text 73093 and hides the head; otherwise the text is cleared and a head is built
    /// only when roleModel is above 0. item.data keeps the server so that ClickedServerItem can
    /// read it back.
    /// </summary>
    private void InitComBtnServer(ServerInfo serverInfo, UI_ComBtnServer item)
    {
        if (serverInfo == null)
        {
            Log.ZeroError("serverInfo 为空");
            return;
        }

        item.m_txt_server_name.text = serverInfo.name;
        item.m_ctrl_state.selectedIndex = serverInfo.status;
        if (serverInfo.old == 0)
        {
            item.m_txt_role_name.text = FGUIUtils.FormatStringByLangID(73093);
            item.m_cnt_head.visible = false;
        }
        else
        {
            item.m_txt_role_name.text = "";
            item.m_cnt_head.enabled = true;
            if (serverInfo.roleModel > 0)
            {
                ConfigRoleModelVO confiRoldModle = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(serverInfo.roleModel);
                new HeadButton(item.m_cnt_head, confiRoldModle);
            }
        }

        item.data = serverInfo;
    }

    private void RenderServerItems(int index, GObject itemObj)
    {
        var serverInfo = HotSingleton<AccountModel>.Ins.ServerList[index];
        InitComBtnServer(serverInfo, itemObj as UI_ComBtnServer);
    }

    private void RenderMyServerItems(int index, GObject itemObj)
    {
        var serverInfo = HotSingleton<AccountModel>.Ins.MyServerList[index];
        InitComBtnServer(serverInfo, itemObj as UI_ComBtnServer);
    }

    /// <summary>
    /// Clicks whose button data is not a ServerInfo are ignored. The picked id is only recorded
    /// here and takes effect in ClickedSelectServerOK.
    /// </summary>
    private void ClickedServerItem(EventContext context)
    {
        var serverInfoBtn = context.data as UI_ComBtnServer;
        if (!(serverInfoBtn.data is ServerInfo serverInfo))
            return;
        m_select_server_id = serverInfo.id;
    }

    private void ClickedCloseServerSelection()
    {
        window.m_ctrl_pl_state.selectedIndex = 0;
    }

    /// <summary>
    /// An empty list just returns to the login panel. Example: with nothing clicked and a first
    /// server id of 7, CurServerId becomes 7. m_select_server_id keeps its value between openings
    /// of the picker.
    /// </summary>
    private void ClickedSelectServerOK()
    {
        if (HotSingleton<AccountModel>.Ins.ServerList.Count == 0)
        {
            window.m_ctrl_pl_state.selectedIndex = 0;
            return;
        }

        if (m_select_server_id == 0) m_select_server_id = HotSingleton<AccountModel>.Ins.ServerList[0].id;
        HotSingleton<AccountModel>.Ins.CurServerId = m_select_server_id;
        HotSingleton<AccountModel>.Ins.UpdateCurServerInfo();
        refresh();
        window.m_ctrl_pl_state.selectedIndex = 0;
    }

    /// <summary>
    /// Returns at once when IsForeignOrArea is true; otherwise it switches to the QR page, clears
    /// the stored code and requests a new one.
    /// </summary>
    private void ClickedQrcode()
    {
        if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
        {
            return;
        }

        pl_PcLoginView.m_ctrl_login.selectedIndex = 1;
        HotSingleton<AccountModel>.Ins.AccountInfo.qrcode = "";
        HotSingleton<SDKManager>.Ins.QrcodeLogin(HotSingleton<AccountModel>.Ins.AccountInfo.qrcode, qrcodeCallBack);
    }

    /// <summary>
    /// 二维码登录回调
    /// </summary>
    /// message  ret 0:获取二维码错误   1：登录成功   2：获取到二维码   3：请求二维码超时
    private void qrcodeCallBack(int ret, string data)
    {
        switch (ret)
        {
            case 0:
                break;
            case 1:
                clearTimer();
                Log.Zero1("二维码登录成功！！");
                pl_login.m_isShowPcLogin.selectedIndex = 0;
                break;
            case 2:
                HotSingleton<AccountModel>.Ins.AccountInfo.qrcode = data;
                NTexture qrcodeTexture = new NTexture(FGUIUtils.CreatQRCode(data, 256, 256));
                if (qrcodeTexture != null)
                {
                    pl_PcLoginView.m_loader_qrcode.texture = qrcodeTexture;
                    clearTimer();
                    qrCodeTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 2, timer =>
                    {
                        HotSingleton<SDKManager>.Ins.QrcodeLogin(HotSingleton<AccountModel>.Ins.AccountInfo.qrcode,
                            qrcodeCallBack);
                    });
                }
                else
                {
                    Log.Zero1("二维码生成失败:" + data);
                }

                break;
        }
    }

    /// <summary>
    /// Stops both login pollers; onceTimer and _timer are left running.
    /// </summary>
    private void clearTimer()
    {
        if (qrCodeTimer != null)
        {
            qrCodeTimer.Stop();
            qrCodeTimer = null;
        }

        if (_7k7kTimer != null)
        {
            _7k7kTimer.Stop();
            _7k7kTimer = null;
        }
    }

    private void _7k7kLogin()
    {
        HotSingleton<SDKManager>.Ins._7k7kLogin();
    }

    /// <summary>
    /// Channel checks hide widgets. The IsGoogleApk branch also forces agreement on through
    /// onAgree, which writes the pref as well.
    /// </summary>
    private void Hide()
    {
        if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinGame())
        {
            window.m_pl_login.m_cnt_agree.visible = false;
        }

        if (HotSingleton<ConfigServiceMgr>.Ins.IsGoogleApk())
        {
            window.m_pl_login.m_btn_12.visible = false;
            window.m_pl_login.m_txt_version.visible = false;
            window.m_pl_login.m_cnt_agree.visible = false;
            window.m_pl_login.GetChild("n12").visible = false;
            onAgree(true);
        }
    }

    /// <summary>
    /// When IsIosJudge is true, the community and notice buttons are hidden.
    /// </summary>
    public override void OnIosJudge()
    {
        base.OnIosJudge();
        if (!HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge())
            return;
        window.m_pl_login.m_btn_community.visible = false;
        window.m_pl_login.m_btn_notice.visible = false;
    }

    #region 开服时间相关

    /// <summary>
    /// Both countdown widgets start hidden; UpdateOpenServerTime shows the tips panel when the
    /// server is not yet open.
    /// </summary>
    private void InitOpenServerTime()
    {
        window.m_cnt_timetips.visible = false;
        window.m_pl_login.m_cnt_left_time.visible = false;
        window.m_cnt_timetips.m_btn_community.onClick.Add(OnClickCommunity);
        window.m_pl_login.m_btn_community.onClick.Add(OnClickCommunity);
        window.m_pl_login.m_btn_account.onClick.Add(OnClickAccount);
        window.m_cnt_timetips.m_btn_add_dc.onClick.Add(() =>
        {
            HotSingleton<SDKManager>.Ins.OpenURL("https://community.example/join");
        });
        window.m_cnt_timetips.m_closeButton.onClick.Add(() => { window.m_cnt_timetips.visible = false; });
    }

    /// <summary>
    /// 刷新开服时间
    /// </summary>
    void UpdateOpenServerTime()
    {
        if (HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge())
            return;
        var dtStart = Utils.ConvertIntToDateTime(HotSingleton<AccountModel>.Ins.CurServerInfoNew.serverStartTime);
        window.m_cnt_timetips.m_txt_server_day.SetVar("month", dtStart.Month.ToString())
              .SetVar("day", dtStart.Day.ToString()).SetVar("hour", dtStart.Hour.ToString("00"))
              .SetVar("minute", dtStart.Minute.ToString("00")).FlushVars();
        if (_timer == null && leftTime > 0)
        {
            window.m_cnt_timetips.visible = true;
            ShowOpenServerTime();
            _timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, timer => { ShowOpenServerTime(); });
        }
    }

    /// <summary>
    /// Lowers leftTime by one and then formats it; both widgets get the same text, but the one on
    /// the login panel stays hidden. Example: with leftTime 2, the first tick shows 1, the second
    /// shows 0, and the third hides the panel and stops the timer.
    /// </summary>
    private void ShowOpenServerTime()
    {
        UI_ComTimeMark cntBottomCountdown = window.m_cnt_timetips.m_cnt_left_time;
        UI_ComTimeMark cntCountdown = window.m_pl_login.m_cnt_left_time;
        if (leftTime > 0)
        {
            leftTime--;
            cntBottomCountdown.visible = true;
            cntCountdown.visible = false;
            cntBottomCountdown.m_txt_time1.text = cntCountdown.m_txt_time1.text =
                Utils.TimeFormatCount(leftTime, Utils.TimeFormatFlags.Day);
            cntBottomCountdown.m_txt_time2.text = cntCountdown.m_txt_time2.text =
                Utils.TimeFormatCount(leftTime, Utils.TimeFormatFlags.Hour);
            cntBottomCountdown.m_txt_time3.text = cntCountdown.m_txt_time3.text =
                Utils.TimeFormatCount(leftTime, Utils.TimeFormatFlags.Minute);
            cntBottomCountdown.m_txt_time4.text = cntCountdown.m_txt_time4.text =
                Utils.TimeFormatCount(leftTime, Utils.TimeFormatFlags.Seconds);
        }
        else
        {
            cntBottomCountdown.visible = false;
            cntCountdown.visible = false;
            window.m_cnt_timetips.visible = false;
            clearServerTimer();
        }
    }

    private void OnClickCommunity()
    {
        HotSingleton<SDKManager>.Ins.OpenURL("https://community.example/server");
    }

    /// <summary>
    /// Calls ExtFunc with OverSeaOpenUserCenterSend and an empty argument.
    /// </summary>
    private void OnClickAccount()
    {
        HotSingleton<SDKManager>.Ins.ExtFunc(ExtFuncType.OverSeaOpenUserCenterSend, "");
    }

    private void clearServerTimer()
    {
        if (_timer != null)
        {
            _timer.Stop();
            _timer = null;
        }
    }

    #endregion
}
