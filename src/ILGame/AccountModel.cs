/*
 * Holds the login-side account state as a hot singleton: device and SDK identity built in Init,
 * the SDK login result, the server list, the selected server and notices. Network replies come
 * back through callbacks passed to HttpNetworkMgr (SetLoginResult, SetServerList, SetNotice).
 * These callbacks parse JSON, update the fields and raise game events or open windows. The usual
 * order is Init, then an SDK login whose reply fills mCurServerInfo, then ReqServerList, then
 * selection through CurServerId and UpdateCurServerInfo. ConnectGameServer then opens the TCP game
 * connection. Before entering the game, CheckResVersion compares local and remote resource
 * settings and may stop entry with a download-size prompt.
 */
namespace ILGame
{
    using Zero;
    using LitJson;
    using System;
    using UnityEngine;
    using GameStone;
    using BrinoVex;
    using Jing;
    using System.Collections.Generic;
    using Object = UnityEngine.Object;

    public class AccountModel : HotSingleton<AccountModel>
    {
        /// <summary>
        /// Candidate nicknames read by GetNickName; nothing in this class fills it.
        /// </summary>
        public List<string> RandNames = new List<string>();
        /// <summary>
        /// Replaced by each non-empty notice reply in SetNotice and handed to AnnouncementWindow.
        /// </summary>
        public List<NoticeInfoItem> NoticeInfoItemList = new List<NoticeInfoItem>();
        public HeadData headData;
        public SettingVO localSettingVO;
        public string NickName { get;set; }
        public int ModelId { get; set; }
        public Account AccountInfo { get;set; }
        public AccountLoginResult LoginResultInfo { get; set; }
        public int BirthMapId { get; set; }

        public bool IsAgree { get; set; }
        //空的list；
        public List<ServerInfo> ServerList { get; set; }


        //玩家角色列表
        public List<ServerInfo> MyServerList { get; set; }
        /// <summary>
        /// Default attribute points from ConfigAllControlMgr; Init reads the keys dex, str, vit,
        /// tgh, earth, fire, water and wind from it.
        /// </summary>
        public Dictionary<string, int> PointDic { get; set; }
        /// <summary>
        /// Restored from PlayerPrefs in Init; UpdateCurServerInfo looks up CurServerId, not this
        /// index.
        /// </summary>
        public int CurServerIndex { get; set; }
        public int CurServerId { get; set; }
        private BaseAttributes baseAttributes;
        /// <summary>
        /// True while the remote setting.json request or the size check of CheckResVersion is
        /// pending; cleared when the check ends by entering the game.
        /// </summary>
        public bool IsBeingCheckRes { get; set; }
        /// <summary>
        /// Server id from the last successful SDK login; ConnectGameServer compares it with the
        /// selected server before retrying login.
        /// </summary>
        public int RecommonServerId { get; set; }

        public BaseAttributes GetBaseAttributes() { return baseAttributes; }


        //最近登录服务器
        public ServerInfo LastServerInfo { get; set; }

        /// <summary>
        /// Server the game will connect to. It is filled either from ServerList by
        /// UpdateCurServerInfo or straight from the login reply in SetLoginResult, and it is null
        /// until one of them runs.
        /// </summary>
        private ServerInfo mCurServerInfo;

        public ServerInfo CurServerInfoNew
        {
            get { return mCurServerInfo; }
        }

        /// <summary>
        /// Becomes null when CurServerId is not in ServerList, which makes ConnectGameServer show
        /// the no-server tip.
        /// </summary>
        public void UpdateCurServerInfo()
        {
            mCurServerInfo = GetServerInfoById(CurServerId);
        }

        /// <summary>
        /// Linear search by id that returns the first match or null; ServerList must already exist,
        /// which Init ensures.
        /// </summary>
        public ServerInfo GetServerInfoById(int id)
        {
            for (int i = 0; i < ServerList.Count; i++)
            {
                if (id == ServerList[i].id)
                {
                    return ServerList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Runs when the singleton is created; saved PlayerPrefs values replace the zero defaults
        /// only when their keys exist.
        /// </summary>
        protected override void Init()
        {
            CurServerIndex = 0;
            CurServerId = 0;
            BirthMapId = 1006;
            IsBeingCheckRes = false;

            if (PlayerPrefs.HasKey(GameConfig.KEY_SERVER_SELECTED))
                CurServerIndex = PlayerPrefs.GetInt(GameConfig.KEY_SERVER_SELECTED);

            if (PlayerPrefs.HasKey(GameConfig.KEY_SERVER_LAST_ID))
                CurServerId = PlayerPrefs.GetInt(GameConfig.KEY_SERVER_LAST_ID);

            if (PlayerPrefs.HasKey(GameConfig.KEY_RECECT_AGREEMENT))
                IsAgree = PlayerPrefs.GetInt(GameConfig.KEY_RECECT_AGREEMENT) == 1 ? true : false;


            // Device, package and SDK identity sent along with the login, server-list and notice
            // requests below; an empty SDK id becomes 0, but a non-numeric one makes int.Parse
            // throw.
            SDKInitData sdkData = HotSingleton<SDKManager>.Ins.GetSDKInitData();
            AccountInfo = new Account();
            AccountInfo.platform = sdkData.platform;
            AccountInfo.channel = Runtime.Ins.Channel;
            AccountInfo.gameId = string.IsNullOrEmpty(sdkData.game_id) ? 0 : int.Parse(sdkData.game_id);
            AccountInfo.channelPackageId = string.IsNullOrEmpty(sdkData.channel_package_id) ? 0 : int.Parse(sdkData.channel_package_id);
            AccountInfo.package = Application.identifier;
            AccountInfo.deviceCode = SystemInfo.deviceUniqueIdentifier;
            AccountInfo.deviceName = SystemInfo.deviceModel;
            AccountInfo.version = Runtime.Ins.Version;

            ServerList = new List<ServerInfo>();
            MyServerList = new List<ServerInfo>();
            // Each of the eight keys read below must be in the returned dictionary, or the indexer
            // throws.
            PointDic = ConfigAllControlMgr.Ins.DefaultPoint();
            BaseAttriParams baseAttriParams = new BaseAttriParams();
            baseAttriParams.dex = PointDic["dex"];
            baseAttriParams.str = PointDic["str"];
            baseAttriParams.vit = PointDic["vit"];
            baseAttriParams.tgh = PointDic["tgh"];
            baseAttriParams.earth = PointDic["earth"];
            baseAttriParams.fire = PointDic["fire"];
            baseAttriParams.water = PointDic["water"];
            baseAttriParams.wind = PointDic["wind"];
            // Built once from the default points and birth constants; GetBaseAttributes returns
            // this same object.
            baseAttributes = new BaseAttributes(baseAttriParams
                    , ConfigAllControlVO.birth_pot
                    , ConfigAllControlVO.birth_natural);
        }

        /// <summary>
        /// Clears only the login credentials; platform, device and version fields remain so that a
        /// later login can reuse AccountInfo.
        /// </summary>
        public override void Destroy()
        {
            AccountInfo.username = "";
            AccountInfo.openId = "";
            AccountInfo.token = "";
            AccountInfo.sign = "";
        }


        //获取随机游戏昵称
        public string GetNickName()
        {
            // With an empty list, Random.Next(0, 0) returns 0, so the bounds check fails and the
            // previous NickName (null at first) comes back unchanged.
            int index = new System.Random().Next(0, RandNames.Count);
            if (index < RandNames.Count)
            {
                NickName = RandNames[index];
            }
            return NickName;
        }

        //刷新AccountInfo 通过账号信息
        public void UpdateAccountInfo()
        {
            // Needs LoginResultInfo to be set; SetLoginResult calls it right after storing a
            // successful reply.
            AccountInfo.username = LoginResultInfo.username;
        }


        //sdk登录完成
        public void SetLoginResult(bool ret, string content)
        {
            // Success is judged from the parsed body alone. A null parse shows a generic tip, and
            // a code other than 1 shows the server's own tip text; in both cases earlier state is
            // left untouched.
            AccountLoginResult loginResult = JsonMapper.ToObject<AccountLoginResult>(content);
            if (loginResult == null)
            {
                TipsMgr.Ins.ShowLanguageTips(70676);
                return;
            }

            if (loginResult.code != 1)
            {
                TipsMgr.Ins.ShowTips(loginResult.tips, TipsViewType.WordTips);
                return;
            }

            LoginResultInfo = loginResult;
            RecommonServerId = loginResult.id;
            UpdateAccountInfo();
            Log.Zero1("==========SDK登录成功===========");
            // When no server is held yet, a blank one is created and notices are requested, but
            // only if serverStartTime - currentTime <= 0. For example, start 1000 and current 1200
            // gives -200, so the notice request goes out.
            if (mCurServerInfo == null)
            {
                mCurServerInfo = new ServerInfo();
                Log.Zero1("==========SDK登录成功，请求公告===========");
                // Marks the next SetNotice reply as the automatic one, so an empty notice list
                // opens no window.
                isNoticeFirst = true;
                if (LoginResultInfo.serverStartTime - LoginResultInfo.currentTime <= 0)
                    OpenNotice();
            }
            if (AccountInfo.isShowPrivacy == 1 && Singleton<WindowManager>.Instance.IsOpenWindow<LoginWindow>())
                Singleton<WindowManager>.Instance.Open<AgreementWindow>();
            // Overwrites whichever server was held with the one returned by login, then notifies
            // listeners through REFRASH_SERVERINFO.
            mCurServerInfo.ip = LoginResultInfo.ip;
            mCurServerInfo.port = LoginResultInfo.port;
            mCurServerInfo.status = LoginResultInfo.status;
            mCurServerInfo.name = LoginResultInfo.name;
            mCurServerInfo.id = LoginResultInfo.id;
            mCurServerInfo.serverStartTime = LoginResultInfo.serverStartTime;
            mCurServerInfo.currentTime = LoginResultInfo.currentTime;
            EventID.REFRASH_SERVERINFO.gameEventNotifyAll();
        }

        //服务器列表请求成功
        public void SetServerList(bool ret, string content)
        {
            // Rebuilt from scratch. Every entry goes to ServerList, and entries with old > 0 also
            // go to MyServerList. An entry with old == 2 becomes LastServerInfo, and if several
            // match, the later one wins.
            ServerList.Clear();
            MyServerList.Clear();

            JsonData jsonData = JsonMapper.ToObject(content);
            for (int i = 0; i < jsonData.Count; i++)
            {
                ServerInfo info = JsonMapper.ToObject<ServerInfo>(jsonData[i].ToJson());
                ServerList.Add(info);
                if (info.old > 0)
                {
                    MyServerList.Add(info);

                    if (info.old == 2)
                        LastServerInfo = info;
                }
            }

            // Both lists end in ascending showid order; for example, showid 5, 2, 9 becomes 2, 5,
            // 9.
            ServerList?.Sort((a, b) =>
            {
                return (a.showid) - (b.showid);
            });
            MyServerList?.Sort((a, b) =>
            {
                return (a.showid) - (b.showid);
            });
            // Listeners refresh their server views on this event.
            EventID.ROLE_SERVERLIST_UPDATE.gameEventNotifyAll();
        }

        //登录界面的服务器时间
        public void SetServerListTime(bool ret, string content)
        {
            // Same parsing and sorting as SetServerList, but no event is raised afterwards.
            ServerList.Clear();
            MyServerList.Clear();

            JsonData jsonData = JsonMapper.ToObject(content);
            for (int i = 0; i < jsonData.Count; i++)
            {
                ServerInfo info = JsonMapper.ToObject<ServerInfo>(jsonData[i].ToJson());
                ServerList.Add(info);
                if (info.old > 0)
                {
                    MyServerList.Add(info);

                    if (info.old == 2)
                        LastServerInfo = info;
                }
            }

            ServerList?.Sort((a, b) =>
            {
                return (a.showid) - (b.showid);
            });
            MyServerList?.Sort((a, b) =>
            {
                return (a.showid) - (b.showid);
            });
        }

        //设置公告
        public void SetNotice(bool ret, string data)
        {
            JsonData jsonData = JsonMapper.ToObject(data);
            // Only a reply whose status is the integer 1 is handled; any other reply just clears
            // the first-notice flag.
            if (jsonData.Keys.Contains("status") && jsonData["status"].IsInt && (int)jsonData["status"] == 1)
            {
                if (jsonData["data"] == null) return;
                var noticesData = jsonData["data"]["list"];
                // A non-empty list replaces NoticeInfoItemList and opens the window with it. An
                // empty list opens a bare window only for a request that is not the automatic one
                // after login.
                if (noticesData.IsArray && noticesData.Count > 0)
                {                    
                    NoticeInfoItemList.Clear();
                    for(int i = 0; i < noticesData.Count; i ++)
                    {
                        NoticeInfoItem noticeInfoItem = JsonMapper.ToObject<NoticeInfoItem>(noticesData[i].ToJson());
                        NoticeInfoItemList.Add(noticeInfoItem);
                    }
                   Singleton<WindowManager>.Instance.Open<AnnouncementWindow>(NoticeInfoItemList);
                }
                else if (!isNoticeFirst)
                {
                    Singleton<WindowManager>.Instance.Open<AnnouncementWindow>();
                }
            }
            // Reset once the reply is handled (the early return on null data skips this), so later
            // requests are no longer treated as automatic.
            isNoticeFirst = false;
            Log.Zero1("==========SDK登录成功，请求公告end===========");
        }

        public string NoticeContent { get; private set; } = string.Empty;

        public string NoticeTitle { get; private set; } = string.Empty;

        /// <summary>
        /// Starts true, is set again by SetLoginResult and is cleared by SetNotice.
        /// </summary>
        private bool isNoticeFirst = true;

        //打开公告
        public void OpenNotice()
        {
            // No request is made when IsIosJudge returns true, or before a login result supplies
            // webip and webport; the reply goes to SetNotice.
            if (((ConfigServiceMgr)HotSingleton<ConfigServiceMgr>.Ins).IsIosJudge())
            {
                return;
            }
            if (LoginResultInfo == null)
            {
                Log.ZeroError("公告信息为空");
                return;
            }


            HotSingleton<HttpNetworkMgr>.Ins.httpNotice(LoginResultInfo.webip, LoginResultInfo.webport, AccountInfo, SetNotice);         
        }

        //判断是否需要Login接口登录
        public bool IsNeedLoginSdk()
        {
            // IENGINE builds never need this login. Other builds need it when openId or token is
            // empty, after a tip is shown.
            if (HotSingleton<SDKManager>.Ins.GetSdkType == SDKType.IENGINE)
                return false;

            if (string.IsNullOrEmpty(AccountInfo.openId) || string.IsNullOrEmpty(AccountInfo.token))
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73009);
                return true;
            }

            return false;
        }


        //登录由游戏提示用户选择的服务器
        public void ConnectGameServer()
        {
            // Status 0 to 3 connect directly, while 4 and 5 show a maintenance dialog. Any other
            // status shows a tip with the number appended and stops.
            var curServerInfo = CurServerInfoNew;
            if (curServerInfo == null)
            {
                TipsMgr.Ins.ShowLanguageTips(73010); //还未选择服务器
                return;
            }

            string text = "";
            switch (curServerInfo.status)
            {
                case 0:
                case 1:
                case 2: break;
                case 3: text = FGUIUtils.FormatStringByLangID(73068); break;
                case 4: text = FGUIUtils.FormatStringByLangID(750014); break;
                case 5: text = FGUIUtils.FormatStringByLangID(73069); break;
                default: text = FGUIUtils.FormatStringByLangID(73070) + curServerInfo.status; TipsMgr.Ins.ShowTips(text, TipsViewType.WordTips); return;

            }

            if (curServerInfo.status == 4 || curServerInfo.status == 5)//服务器维护
            {
                // Confirming retries the HTTP login only when the selected server is the one login
                // recommended and the SDK is INHOUSE; SetLoginResult then refreshes
                // mCurServerInfo. Cancel does nothing.
                TipsMgr.Ins.OpenNoticeWindow(text, FGUIUtils.FormatStringByLangID(10008), () =>
                {

                    if (HotSingleton<AccountModel>.Ins.RecommonServerId == HotSingleton<AccountModel>.Ins.CurServerInfoNew.id)
                    {
                        if (HotSingleton<SDKManager>.Ins.GetSdkType == SDKType.INHOUSE)
                        {
                            HotSingleton<HttpNetworkMgr>.Ins.httpLogin(HotSingleton<AccountModel>.Ins.AccountInfo, HotSingleton<AccountModel>.Ins.SetLoginResult);
                        }
                    }
                }, () => { });
            }
            else
            {
                Log.Zero1("ConnectGame：ip={0},port={1}", curServerInfo.ip, curServerInfo.port);
                // Uses the ip and port held in mCurServerInfo, which come from either the login
                // reply or the server list.
                TcpNetworkMgr.Ins.ConnectGame(curServerInfo.ip, curServerInfo.port);
            }
        }

        //请求服务器列表
        public void ReqServerList()
        {
            // The reply goes to SetServerList, which raises ROLE_SERVERLIST_UPDATE when done.
            HotSingleton<HttpNetworkMgr>.Ins.httpServerList(AccountInfo, SetServerList);
            Log.Zero1("==========请求服务器列表===========");
        }
        private SettingVO LoadLocalSetting()
        {
            // Reads the local setting.json synchronously; File.ReadAllText throws if the file is
            // missing.
            string settingFile = FileSystem.CombinePaths(Zero.Runtime.Ins.localResDir, "setting.json");
            string json = System.IO.File.ReadAllText(settingFile);
            return JsonMapper.ToObject<SettingVO>(json);
        }

        /// <summary>
        /// 进入游戏资源下载进度和资源大小
        /// </summary>
        /// <param name="enterGameCallback"></param>
        private void CheckResLoadFileSize(Action enterGameCallback)
        {
            // Asks ResUpdateChecker which startup resource groups need updating, then adds up
            // their sizes from the network version table.
            ResUpdateChecker checker = new ResUpdateChecker(true, true);
            checker.Start(Zero.Runtime.Ins.setting.startupResGroups, (needUpdateResList) =>
            {
                long totalSize = 0;
                foreach (string res in needUpdateResList)
                {
                    ResVerVO.Item item = Zero.Runtime.Ins.netResVer.Get(res);
                    totalSize += item.size;
                }
                // Nothing to download: enter the game and clear the busy flag.
                if (totalSize == 0)
                {
                    enterGameCallback?.Invoke();
                    IsBeingCheckRes = false;
                    return;
                }
                // Size is shown in whole megabytes by integer division: 5,767,168 bytes gives 5,
                // and anything under 1,048,576 bytes shows 0.
                string text = string.Format(FGUIUtils.FormatStringByLangID(73011), totalSize / 1024 / 1024); //发现新的资源包（{0}MB），建议更新，否则可能导致游戏运行中出现卡顿情况。
                // Both dialog buttons exit the game: Application.Quit on Windows and Android, the
                // SDK exit call on iPhone, and nothing on other platforms. IsBeingCheckRes stays
                // true.
                TipsMgr.Ins.OpenNoticeWindow(text, FGUIUtils.FormatStringByLangID(73012), () =>
                {
                    switch (Application.platform)
                    {
                        case RuntimePlatform.WindowsPlayer:
                        case RuntimePlatform.Android:
                            Application.Quit();
                            break;
                        case RuntimePlatform.IPhonePlayer:
                            SDKManager.Ins.ExtFunc(ExtFuncType.EXIT_GAME, "");
                            break;
                    }
                }, () => {
                    switch (Application.platform)
                    {
                        case RuntimePlatform.WindowsPlayer:
                        case RuntimePlatform.Android:
                            Application.Quit();
                            break;
                        case RuntimePlatform.IPhonePlayer:
                            SDKManager.Ins.ExtFunc(ExtFuncType.EXIT_GAME, "");
                            break;
                    }
                });
                return;
            }
            , (string error) =>
            {
                // A failed comparison does not block play: it logs, clears the flag and enters the
                // game.
                Log.ZeroError("资源版本比对异常: {0}", error);
                IsBeingCheckRes = false;
                enterGameCallback?.Invoke();
            });
        }
       
        /// <summary>
        /// Runs the check on Windows player, iPhone, Android and Windows editor; on any other
        /// platform neither the check nor enterGameCallback runs.
        /// </summary>
        public void CheckResVersion(Action enterGameCallback)
        {
            switch (Application.platform)
            {
                case RuntimePlatform.WindowsPlayer: CheckResVersion(CheckResLoadFileSize, enterGameCallback); break;
                case RuntimePlatform.IPhonePlayer:
                case RuntimePlatform.Android:
                case RuntimePlatform.WindowsEditor: CheckResVersion(CheckResLoadFileSize, enterGameCallback); break;
            }
        }
        /// <summary>
        /// 进入游戏资源版本检查
        /// </summary>
        private void CheckResVersion(Action<Action> callback, Action enterGameCallback)
        {
            // IENGINE builds skip the check and enter at once.
            this.IsBeingCheckRes = false;
            if (HotSingleton<SDKManager>.Ins.GetSdkType == SDKType.IENGINE)
            {
                enterGameCallback?.Invoke();
                return;
            }
            localSettingVO = LoadLocalSetting();

            // The remote check runs only when the local client version compares, as a string, at
            // or above "1.0.0" and a res_version is present; otherwise the game is entered
            // directly.
            if (string.Compare(localSettingVO.client.version, "1.0.0") >= 0 && !string.IsNullOrEmpty(localSettingVO.client.res_version))
            {
                // A random query value is appended so the request does not reuse a cached copy of
                // the remote setting.json.
                string url = FileSystem.CombinePaths(Zero.Runtime.Ins.netResDir, "setting.json") + "?version=" + Utils.Rnd(1000, 99999);
                Log.Zero1("配置文件: {0}", url);
                this.IsBeingCheckRes = true;
                HotSingleton<HttpNetworkMgr>.Ins.httpGet1(url,
                                                            (bool ret, string data) =>
                                                            {
                                                                if (ret)
                                                                {
                                                                    SettingVO setting = JsonMapper.ToObject<SettingVO>(data);
                                                                    // Only a remote res_version for which Compare
                                                                    // returns 1 leads to the size check through
                                                                    // callback; any other result enters the game.
                                                                    if (string.Compare(setting.client.res_version, localSettingVO.client.res_version) == 1)
                                                                    {
                                                                        callback?.Invoke(enterGameCallback);
                                                                    }
                                                                    else
                                                                    {
                                                                        IsBeingCheckRes = false;
                                                                        enterGameCallback?.Invoke();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    Log.ZeroError("获取最新资源版本数据异常，重新获取版本信息数据！！");
                                                                    // A failed download restarts the whole check through
                                                                    // the public overload, so it repeats for as long as
                                                                    // requests keep failing.
                                                                    CheckResVersion(enterGameCallback);
                                                                }
                                                            },
                                                            null);
            }
            else
            {
                IsBeingCheckRes = false;
                enterGameCallback?.Invoke();
            }
        }

        //打开实名验证界面
        public void OpenIdentifyView()
        {
            // Opens the real-name window unless identified is exactly "1"; null or empty also
            // opens it.
            if (string.IsNullOrEmpty(HotSingleton<AccountModel>.Ins.AccountInfo.identified) || !HotSingleton<AccountModel>.Ins.AccountInfo.identified.Equals("1")) 
            {
                Singleton<WindowManager>.Instance.Open<RealNameCheckWindow>();
            }
        }
    }

}
