/*
 * Connects the game to the account, payment and social services in two ways. On mobile it forwards
 * calls to the native SDK wrapper `XSingleton<SdkMgr>`. On Windows it talks to HTTP endpoints
 * directly and opens web pages. Init registers this class's callbacks with the SDK wrapper, picks
 * the server roots per channel through InitURL, and restores bridge data saved in PlayerPrefs. A
 * successful login, whether reported by the SDK or produced by a PC HTTP login, funnels into
 * OnLoginSuc. OnLoginSuc then starts the game-server login and fetches the IM and community tokens
 * that later group and red-dot requests depend on. GetSDKInitData must run before the PC login,
 * identify and heartbeat requests, because they read the channel package id from the sdkInitData
 * field it fills.
 */
using GameStone;
using LitJson;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// Reached through SDKManager.Ins; the base class calls Init on creation and Destroy on
    /// teardown, so the SDK callbacks are registered once per instance.
    /// </summary>
    class SDKManager : HotSingleton<SDKManager>
    {

        /// <summary>
        /// Language tags handed to the SDK through ExtFuncType.SETLANG by SetLanguage; SetLanguage
        /// falls back to the simplified one for any language code it does not recognise.
        /// </summary>
        public static string SIMPLE_CHINESE = "simple-chinese";
        public static string TRADITION_CHINESE = "tradition-chinese";

        public static string ENGLISH = "english";

        private const string KEY_COUNTRY_OR_AREA = "KEY_COUNTRY_OR_AREA_1";

        /// <summary>
        /// PlayerPrefs key under which _7k7kLogin stores the account name returned by the union
        /// login; it is written alongside GameConfig.KEY_SDK_USER.
        /// </summary>
        public const string UNION_ACCOUNT = "union_account";

        /// <summary>
        /// PlayerPrefs key under which _7k7kLogin stores the password value returned by the union
        /// login, written alongside GameConfig.KEY_SDK_PWD.
        /// </summary>
        public const string UNION_PASSWORD = "union_password";

        private bool isSetWindowSize;

        /// <summary>
        /// Holds the Authorization header for PC HTTP calls; the password login and LoginCommonPC
        /// clear it and add a single "Bearer &lt;access_token&gt;" entry, so it never carries more
        /// than one token.
        /// </summary>
        private Dictionary<string,string> requestHeaders = new Dictionary<string, string>();

        /// <summary>
        /// Root for the account, order and configuration endpoints; this and the other roots below
        /// are defaults that InitURL replaces for the channels it lists.
        /// </summary>
        private string sdk_root_url = "http://sdk.alpha-games.example";

        private string box_root_url = "http://box.alpha-games.example";

        private string im_root_url = "http://im.alpha-games.example";

        private string community_url = "http://official.alpha-games.example";

        private string h5_box_root_url = "http://h5.box.alpha-games.example";

        private string h5_sdk_root_url = "http://h5.sdk.alpha-games.example";

        private string h5_im_root_url = "http://h5.im.alpha-games.example";

        private string h5_innerbox_root_url = "http://h5.inner-box.alpha-games.example";

        /// <summary>
        /// Sent as the platform parameter to the IM, box and token endpoints, and as sdk_platform
        /// in the H5 links; InitURL may change it per channel.
        /// </summary>
        private string sdk_platform = "jb";

        /// <summary>
        /// Passed as the company or payment-agent value in the community, password, register and
        /// QR-payment links.
        /// </summary>
        private string sdk_company = "dc";

        /// <summary>
        /// Only used as the company_id query parameter of the PC customer-service chat link built
        /// in OpenIm.
        /// </summary>
        private int company_id = 7;

        /// <summary>
        /// IM session token filled by Login_by_sdk_token; while it is empty, the PC group-list,
        /// read-state and unread requests return without sending anything.
        /// </summary>
        private string im_access_token = "";

        /// <summary>
        /// Maps each IM group id to whether the user has read it; OnGetGroupsUserIsRead rebuilds it
        /// and OnSetGroupUserRead flips single entries to true.
        /// </summary>
        private Dictionary<string, bool> dicGroupsUserIsRead = new Dictionary<string, bool>();

        /// <summary>
        /// Community token filled by CommunityAuthAccessToken; IsShowRedDot does nothing until it
        /// is set.
        /// </summary>
        private string community_access_token = "";
        /// <summary>
        /// Last value built by GetSDKInitData; the PC login, identify and heartbeat requests read
        /// channel_package_id from it, so GetSDKInitData has to have run first.
        /// </summary>
        private SDKInitData sdkInitData;

        /// <summary>
        /// Start-up or union-login data; IsUnionSDK, GetChannelPackageTypePC and the union pay and
        /// login paths all decide from its isl and game_package_id fields.
        /// </summary>
        public BridgeData mBridgeData { get; set; }

        /// <summary>
        /// Raw JSON of the most recent union login reported to OnLoginSuc; UnionLogin resets it to
        /// empty before starting a new login.
        /// </summary>
        public string mLogin_7K7K { get; set; }

        public override void Destroy()
        {
            requestHeaders?.Clear();
        }

        #region C#调用其他语言

        /// <summary>
        /// iPhone builds route the link through the SDK's OpenUrl extension call; every other
        /// platform uses Unity's Application.OpenURL. All PC web pages in this class open through
        /// this method.
        /// </summary>
        public void OpenURL(string url)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                this.ExtFunc(ExtFuncType.OpenUrl, url);
                return;
            }
            Application.OpenURL(url);
        }
        #endregion

        #region SDK内部返回
        /// <summary>
        /// Callbacks are registered before anything else so SDK replies always find a handler.
        /// InitURL runs before the saved bridge data is read, so every later request uses the
        /// channel-specific roots.
        /// </summary>
        protected override void Init()
        {
            XSingleton<SdkMgr>.Singleton.RegisterOnLoginSuc(this.OnLoginSuc);
            XSingleton<SdkMgr>.Singleton.RegisterOnPlayerCertification(this.OnPlayerCertification);
            XSingleton<SdkMgr>.Singleton.RegisterSwitchAccount(this.SwitchAccount);
            XSingleton<SdkMgr>.Singleton.RegisterOnExtFunc(this.OnExtFunc);
            InitURL();
            // 解析多平台登入数据 7k7k
            if (PlayerPrefs.HasKey("KEY_SYSTEM_PC_START_ARG"))
            {
                // The start argument is stored as JSON under KEY_SYSTEM_PC_START_ARG and
                // deserialised into BridgeData; when the key is absent, mBridgeData stays null and
                // IsUnionSDK returns false.
                mBridgeData = JsonMapper.ToObject<BridgeData>(PlayerPrefs.GetString("KEY_SYSTEM_PC_START_ARG"));
                if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
                {
                    if (IsUnionSDK())
                    {
                        GetChannelPackageTypePC();
                    }
                }
            }
        }

        /// <summary>
        /// 设置多语言
        /// </summary>
        /// <param name="language">0:中文;1:繁体;2:英文</param>
        public void SetLanguage(int language)
        {
            string languageStr = SIMPLE_CHINESE;
            // With no saved value the previous language counts as 0. For example, a first call
            // with 0 returns early and sends nothing to the SDK.
            int oldLanguage = 0;
            if (PlayerPrefs.HasKey(GameConfig.KEY_MultilingualType))
            {
                oldLanguage = PlayerPrefs.GetInt(GameConfig.KEY_MultilingualType);
            }
            if (language == (int)ELanguageType.Tradition)
            {
                languageStr = TRADITION_CHINESE;
            }
            else if (language == (int)ELanguageType.English)
            {
                languageStr = ENGLISH;
            }
            // The comparison uses the raw integer codes, not the tag strings. If the stored value
            // is 2 and 2 is requested again, no SETLANG call is made.
            if (language == oldLanguage)
            {
                return;
            }
            XSingleton<SdkMgr>.Singleton.ExtFunc((int)ExtFuncType.SETLANG, languageStr);
        }

        //海外版直接使用。
        public bool IsForeignOrArea() { return true; }


        /// <summary>
        /// Wraps the static SdkMgr.CurSDKType; most request methods here return immediately when it
        /// is SDKType.FAKE.
        /// </summary>
        public SDKType GetSdkType
        {
            get { return SdkMgr.CurSDKType; }
        }

        /// <summary>
        /// Asks the SDK for its init data on every call and keeps the result in sdkInitData. When
        /// the SDK returns null, default ids are filled in instead, and union builds take their ids
        /// from mBridgeData. Channel 98 then overwrites the fields on Windows and iPhone even if
        /// the SDK supplied them.
        /// </summary>
        public SDKInitData GetSDKInitData()
        {
            sdkInitData = XSingleton<SdkMgr>.Singleton.GetSDKInitData();
            if (sdkInitData == null)
            {
                sdkInitData = new SDKInitData();
                sdkInitData.channel_package_id = "5";
                sdkInitData.game_id = "1";
                sdkInitData.packageName = "com.zalvabex.stoneage";
                sdkInitData.platform = "0";
                if (IsUnionSDK())
                {
                    // IsUnionSDK is only true when mBridgeData is non-null, so these reads of the
                    // bridge ids have data to use.
                    sdkInitData.channel_package_id = mBridgeData.game_package_id.ToString();
                    sdkInitData.game_id = mBridgeData.gameid.ToString();
                }
            }
            // This override is applied after both the SDK result and the fallback. On other
            // platforms with channel 98, the earlier values are kept unchanged.
            if (Zero.Runtime.Ins.Channel == 98)
            {

                if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
                {
                    sdkInitData.channel_package_id = "53";
                    sdkInitData.game_id = "3";
                    sdkInitData.packageName = "com.ceshipc.velrevia";
                    sdkInitData.platform = "0";
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    sdkInitData.channel_package_id = "52";
                    sdkInitData.game_id = "3";
                    sdkInitData.packageName = "com.ceshiios.velrevia";
                    sdkInitData.platform = "2";
                }
            }
            string configurationJson = JsonMapper.ToJson(sdkInitData);
            return sdkInitData;
        }
        #endregion

        #region 接口调用
        /// <summary>
        /// Starts the native SDK login only; the result comes back asynchronously through
        /// OnLoginSuc, which Init registered with the SDK wrapper.
        /// </summary>
        public void Login()
        {
            XSingleton<SdkMgr>.Singleton.Login();
        }

        /// <summary>
        /// 登出
        /// </summary>
        /// <param name="isNoticeSdk"> true时表示点账号切换，需要回调sdk接口</param>
        public void LoginOut(bool isNoticeSdk = false)
        {
            if (isNoticeSdk)
            {
                XSingleton<SdkMgr>.Singleton.LoginOut();
                UnionLogout();
            }
            else
            {
                EventID.ROLE_EXIT_GAME.gameEventNotifyAll();
            }
        }

        //创角，进入游戏，等级升级，角色退出
        public void SubmitData(CatPlayUserType dataType, int roleId, string roleName, int roleLevel, int serverId, string serverName)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }
            // openId is filled by OnLoginSuc or _7k7kLogin, and the PC password login blanks it
            // first, so role reports sent before a completed login are dropped.
            if (string.IsNullOrEmpty(AccountModel.Ins.AccountInfo.openId))
            {
                return;
            }
            CatPlayUserData catPlayUserData = new CatPlayUserData();
            catPlayUserData.dataType = (int)dataType;
            catPlayUserData.roleID = roleId.ToString();
            catPlayUserData.roleLevel = roleLevel.ToString();
            catPlayUserData.roleName = roleName;
            catPlayUserData.serverID = serverId.ToString();
            catPlayUserData.serverName = serverName;
            // Takes only the millisecond component of the current time, a value from 0 to 999, as
            // text.
            catPlayUserData.roleCreateTime = System.DateTime.Now.Millisecond.ToString();
            // The JSON is serialised at this point, so the Windows-only change to roleCreateTime
            // below does not reach the SDK payload.
            string customData = JsonMapper.ToJson(catPlayUserData);
            XSingleton<SdkMgr>.Singleton.SubmitData(0, customData);

            if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
            {
                // ENTER_GAME_INFO gets a formatted local timestamp. Every other type gets a single
                // space, which passes the IsNullOrEmpty check below, so logout_at is always sent
                // on PC.
                if (dataType == CatPlayUserType.ENTER_GAME_INFO)
                {
                    catPlayUserData.roleCreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    catPlayUserData.roleCreateTime = " ";
                }
                // Each optional field is added only when its text is non-empty, so the sync_role
                // form contains only keys that carry values.
                Hashtable hashTable = new Hashtable();
                if (!string.IsNullOrEmpty(AccountModel.Ins.AccountInfo.openId))
                {
                    hashTable.Add("user_id", AccountModel.Ins.AccountInfo.openId);
                }
                if (!string.IsNullOrEmpty(AccountModel.Ins.AccountInfo.gameId.ToString()))
                {
                    hashTable.Add("game_id", AccountModel.Ins.AccountInfo.gameId.ToString());
                }
                if (!string.IsNullOrEmpty(catPlayUserData.serverID))
                {
                    hashTable.Add("zone_id", catPlayUserData.serverID);
                }
                if (!string.IsNullOrEmpty(catPlayUserData.serverName))
                {
                    hashTable.Add("zone_name", catPlayUserData.serverName);
                }
                if (!string.IsNullOrEmpty(catPlayUserData.roleID))
                {
                    hashTable.Add("role_id", catPlayUserData.roleID);
                }
                if (!string.IsNullOrEmpty(roleName))
                {
                    hashTable.Add("name", roleName);
                }
                if (!string.IsNullOrEmpty(catPlayUserData.roleLevel))
                {
                    hashTable.Add("level", catPlayUserData.roleLevel);
                }
                if (!string.IsNullOrEmpty(catPlayUserData.roleCreateTime))
                {
                    hashTable.Add("logout_at", catPlayUserData.roleCreateTime);
                }
                // channelPackageId is numeric elsewhere in this class (it is assigned 5 in
                // CheckChannelPackage), so its text form is never empty and this key is always
                // added.
                if (!string.IsNullOrEmpty(AccountModel.Ins.AccountInfo.channelPackageId.ToString()))
                {
                    hashTable.Add("game_channel_package_id", AccountModel.Ins.AccountInfo.channelPackageId.ToString());
                }
                SubmitPCData(dataType, hashTable);
            }
        }

        //启动时使用玩家数据
        public void SubmitData(CatPlayUserType dataType)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }
            if (string.IsNullOrEmpty(AccountModel.Ins.AccountInfo.openId))
            {
                return;
            }
            CatPlayUserData catPlayUserData = new CatPlayUserData();
            catPlayUserData.dataType = (int)dataType;
            RoleData roleData = PlayerModel.Ins.PlayerData;
            catPlayUserData.roleID = roleData.RoleId.ToString();
            // The reported level is the role's TotalLevel, matching the value Pay uses.
            catPlayUserData.roleLevel = roleData.TotalLevel.ToString();
            catPlayUserData.roleName = roleData.RoleName;
            catPlayUserData.serverID = roleData.ServerId.ToString();
            catPlayUserData.serverName = roleData.ServerName;
            catPlayUserData.roleCreateTime = System.DateTime.Now.Millisecond.ToString();
            string customData = JsonMapper.ToJson(catPlayUserData);
            XSingleton<SdkMgr>.Singleton.SubmitData(0, customData);

            if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
            {
                if (dataType == CatPlayUserType.ENTER_GAME_INFO)
                {
                    catPlayUserData.roleCreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    catPlayUserData.roleCreateTime = " ";
                }
                Hashtable hashTable = new Hashtable();
                if (!string.IsNullOrEmpty(AccountModel.Ins.AccountInfo.openId))
                {
                    hashTable.Add("user_id", AccountModel.Ins.AccountInfo.openId);
                }
                if (!string.IsNullOrEmpty(AccountModel.Ins.AccountInfo.gameId.ToString()))
                {
                    hashTable.Add("game_id", AccountModel.Ins.AccountInfo.gameId.ToString());
                }
                if (!string.IsNullOrEmpty(catPlayUserData.serverID))
                {
                    hashTable.Add("zone_id", catPlayUserData.serverID);
                }
                if (!string.IsNullOrEmpty(catPlayUserData.serverName))
                {
                    hashTable.Add("zone_name", catPlayUserData.serverName);
                }
                if (!string.IsNullOrEmpty(catPlayUserData.roleID))
                {
                    hashTable.Add("role_id", catPlayUserData.roleID);
                }
                if (!string.IsNullOrEmpty(roleData.RoleName))
                {
                    hashTable.Add("name", roleData.RoleName);
                }
                if (!string.IsNullOrEmpty(catPlayUserData.roleLevel))
                {
                    hashTable.Add("level", catPlayUserData.roleLevel);
                }

                if (!string.IsNullOrEmpty(catPlayUserData.roleCreateTime))
                {
                    hashTable.Add("logout_at", catPlayUserData.roleCreateTime);
                }
                if (!string.IsNullOrEmpty(AccountModel.Ins.AccountInfo.channelPackageId.ToString()))
                {
                    hashTable.Add("game_channel_package_id", AccountModel.Ins.AccountInfo.channelPackageId.ToString());
                }
                SubmitPCData(dataType, hashTable);
            }
        }

        /// <summary>
        /// 支付
        /// </summary>
        /// <param name="productId">商品ID</param>
        /// <param name="cpOrderID">支付ID</param>
        /// <param name="count">购买数量(非必传)</param>
        /// <param name="notifyUrl">回调地址(非必传)</param>
        public void Pay(int productId,string cpOrderID, int count = 0, string notifyUrl = "")
        {
            ConfigPayVO payInfo = HotSingleton<ConfigPayMgr>.Ins.getVO(productId);
            if (payInfo == null)
            {
                if (PathUtils.IsEditor)
                {
                    Debug.LogErrorFormat("没有配置充值选项productId={0}", productId);
                }
                return;
            }

            PayParams payParams = new PayParams();
            RoleData roleData = PlayerModel.Ins.PlayerData;
            payParams.roleId = roleData.RoleId.ToString();
            payParams.roleName = roleData.RoleName;
            payParams.roleLevel = roleData.TotalLevel.ToString();
            payParams.serverId = roleData.ServerId.ToString();
            payParams.serverName = roleData.ServerName;
            payParams.productId = productId.ToString();
            payParams.productName = FGUIUtils.GetStringByLangID(payInfo.name,true);
            payParams.productDesc = FGUIUtils.GetStringByLangID(payInfo.info,true);
            payParams.reincarnation = roleData.Transmigration.ToString();
            payParams.vip = "";
            payParams.buyNum = count.ToString();
            // The price starts as the configured rmb amount but is replaced by the dollar value,
            // because IsForeignOrArea always returns true.
            payParams.price = payInfo.rmb.ToString();
            if (IsForeignOrArea())
            {
                payParams.price = payInfo.dollar;
            }
            payParams.cpOrderID = cpOrderID;
            payParams.notifyUrl = notifyUrl;

            #region 添加苹果支付商品ID

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (HotSingleton<ConfigServiceMgr>.Ins.IsNewIosCopyrighted())
                {
                    payParams.productId = payInfo.iospayid;
                    // The bundle identifier is matched by substring, and the first matching branch
                    // wins. An identifier matching none of them keeps iospayid from the line
                    // above.
                    if (Application.identifier.Contains("com.Pritavia.Jurassic"))
                    {
                        payParams.productId = payInfo.iospayid2;
                    }
                    else if (Application.identifier.Contains("com.quanetra.xiangqc"))
                    {
                        payParams.productId = payInfo.iospayid3;
                    }
                    else if (Application.identifier.Contains("com.elbelor.yscs.ios"))
                    {
                        payParams.productId = payInfo.iosnewpayid;
                    }
                    else if (Application.identifier.Contains("com.galdezo.apple"))
                    {
                        payParams.productId = payInfo.iosnewpayid2;
                    }
                }
            }

            #endregion 添加苹果支付商品ID

            #region 添加google支付商品ID

            else if (Application.platform == RuntimePlatform.Android)
            {
                // Either the Google APK flag or the delete-account flag selects the Google product
                // id; otherwise the numeric config id stays.
                if (HotSingleton<ConfigServiceMgr>.Ins.IsGoogleApk() || HotSingleton<ConfigServiceMgr>.Ins.IsShowDeleteAccount())
                {
                    payParams.productId = payInfo.googleid;
                }
            }

            #endregion 添加google支付商品ID

            string jsonStr = JsonMapper.ToJson(payParams);
            // The SDK call happens on every platform; the Windows block below adds a server-side
            // order on top of it.
            XSingleton<SdkMgr>.Singleton.Pay(jsonStr);

            if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
            {
                // This form uses the already-adjusted price and productId, so the PC order carries
                // the same values that were sent to the SDK.
                Hashtable hashTable = new Hashtable();
                hashTable.Add("user_id", AccountModel.Ins.AccountInfo.openId);
                hashTable.Add("game_id", AccountModel.Ins.AccountInfo.gameId.ToString());
                hashTable.Add("game_channel_package_id", AccountModel.Ins.AccountInfo.channelPackageId.ToString());
                hashTable.Add("amount", payParams.price);
                hashTable.Add("cp_order_no", payParams.cpOrderID);
                hashTable.Add("product_id", payParams.productId);
                hashTable.Add("subject", payParams.productName);
                hashTable.Add("body", payParams.productDesc);
                hashTable.Add("zone_id", payParams.serverId);
                hashTable.Add("role_id", payParams.roleId);
                hashTable.Add("notify_url", payParams.notifyUrl);

                PayPC(hashTable);
            }
        }

        /// <summary>
        /// 进入社区
        /// </summary>
        public void OpenImWithGroupId(string groupId)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            switch (Application.platform)
            {
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    string url = string.Format("{3}/chat?platform_token={0}&platform={1}&public_group_id={2}", AccountModel.Ins.AccountInfo.sign, sdk_platform, groupId, h5_im_root_url);
                    SDKManager.Ins.OpenURL(url);
                    break;
                default:
                    XSingleton<SdkMgr>.Singleton.OpenImWithGroupId(groupId);
                    break;
            }
        }

        /// <summary>
        /// Opens customer-service chat. The PC link carries a meta object with the role id, game id
        /// and main server id, so the service side can identify the player.
        /// </summary>
        public void OpenIm()
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            switch (Application.platform)
            {
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    RoleData roleData = PlayerModel.Ins.PlayerData;
                    // Each id is inserted as a bare JSON number next to a display title, producing
                    // a shape like {"role_id":{"title":...,"value":123},...}.
                    string meta = "{\"role_id\":{\"title\":\"角色ID\",\"value\":" + roleData.RoleId.ToString() + "},\"game_id\":{\"title\":\"游戏ID\",\"value\":" + AccountModel.Ins.AccountInfo.gameId.ToString() + "},\"zone_id\":{\"title\":\"区ID\",\"value\":" + roleData.MainServerId.ToString() + "}}";

                    string url = string.Format("{3}/chat?platform_token={0}&platform={1}&meta={2}&company_id={4}", AccountModel.Ins.AccountInfo.sign, sdk_platform, meta, h5_im_root_url, company_id);
                    SDKManager.Ins.OpenURL(url);
                    break;
                default:
                    XSingleton<SdkMgr>.Singleton.OpenIMKF();
                    break;
            }
        }

        /// <summary>
        /// 调用额外接口
        /// </summary>
        /// <param name="extType">参数枚举</param>
        /// <param name="jsonStr">参数</param>
        public void ExtFunc(ExtFuncType extType, string jsonStr)
        {
            int type = (int)(extType);
            XSingleton<SdkMgr>.Singleton.ExtFunc(type, jsonStr);
        }


        //打开百宝袋(七霸)
        public void OpenBox()
        {
            switch (Application.platform)
            {
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    SDKManager.Ins.OpenURL(string.Format("{2}/validate?sdk_token={0}&sdk_platform={1}", AccountModel.Ins.AccountInfo.sign, sdk_platform, h5_box_root_url));
                    break;
                default:
                    XSingleton<SdkMgr>.Singleton.OpenBox();
                    break;
            }
        }

        //删除账号
        public void DeleteAccount()
        {
        }

        //打开社区
        public void OpenCommunity()
        {
            CommunityArgs args = new CommunityArgs();
            args.serverid = PlayerModel.Ins.PlayerData.ServerId.ToString();
            args.roleid = PlayerModel.Ins.PlayerData.RoleId.ToString();
            args.sdk_game = "bpbklbb";
            args.sdk_company = this.sdk_company;
            // web_type "0" selects the community page; OpenLotteryMonthCard sends the identical
            // arguments with "1".
            args.web_type = "0";
            switch (Application.platform)
            {
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    string urlJi = string.Format("{6}/validate?sdk_token={0}&sdk_platform={1}&serverid={2}&roleid={3}&sdk_game={4}&sdk_company={5}",
                        AccountModel.Ins.AccountInfo.sign, sdk_platform, args.serverid, args.roleid, args.sdk_game, sdk_company, h5_innerbox_root_url);
                    WebviewMgr.Ins.WebviewLoadUrl(urlJi);
                    EventID.SDK_EVENT_WEBVIEW.gameEventNotifyAll(1);
                    break;
                default:
                    string json = JsonMapper.ToJson(args);
                    XSingleton<SdkMgr>.Singleton.ExtFunc(SDKCMD.CMD_OPEN_INNERBOX, json);
                    break;
            }
        }


        /// <summary>
        /// Mirrors OpenCommunity. The native SDK receives the same CMD_OPEN_INNERBOX command with
        /// web_type "1", while PC opens a different page in the webview.
        /// </summary>
        public void OpenLotteryMonthCard()
        {
            CommunityArgs args = new CommunityArgs();
            args.serverid = PlayerModel.Ins.PlayerData.ServerId.ToString();
            args.roleid = PlayerModel.Ins.PlayerData.RoleId.ToString();
            args.sdk_game = "bpbklbb";
            args.sdk_company = this.sdk_company;
            args.web_type = "1";
            switch (Application.platform)
            {
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    string urlJi = string.Format("http://booking.delta-games.example/?display_page=1&sdk_token={0}&sdk_platform={1}&serverid={2}&roleid={3}&sdk_game={4}&sdk_company={5}",
                        AccountModel.Ins.AccountInfo.sign, sdk_platform, args.serverid, args.roleid, args.sdk_game, sdk_company);

                    WebviewMgr.Ins.WebviewLoadUrl(urlJi);
                    EventID.SDK_EVENT_WEBVIEW.gameEventNotifyAll(1);
                    break;
                default:
                    string json = JsonMapper.ToJson(args);
                    XSingleton<SdkMgr>.Singleton.ExtFunc(SDKCMD.CMD_OPEN_INNERBOX, json);
                    break;
            }
        }


        #endregion 接口调用

        #region C#接收数据

        public void OnInitSdkSuc(string json)
        {
        }

        /// <summary>
        /// Single entry point for a completed login. Union builds only store the bridge data and
        /// raw JSON, raise the union login event, and return. iPhone reads the fields by key, and
        /// other platforms deserialise UserLoginData. Then the game-server login starts and the IM
        /// and community tokens are requested, both of which need the sign set just above.
        /// </summary>
        public void OnLoginSuc(string json)
        {
           if(IsUnionSDK())
            {
                mBridgeData = JsonMapper.ToObject<BridgeData>(json);
                mLogin_7K7K = json;
                EventID.SDK_EVENT_7k7k_Login_Result.gameEventNotifyAll();
            }
            else if (Application.platform.Equals( RuntimePlatform.IPhonePlayer))
            {
                JsonData m_UserData = JsonMapper.ToObject(json);
                AccountModel.Ins.AccountInfo.openId = m_UserData["open_id"].ToString();
                AccountModel.Ins.AccountInfo.token = m_UserData["token"].ToString();
                AccountModel.Ins.AccountInfo.sign = m_UserData["sign"].ToString();
            }
            else
            {
                UserLoginData userLoginData = JsonMapper.ToObject<UserLoginData>(json);
                AccountModel.Ins.AccountInfo.openId = userLoginData.open_id;
                AccountModel.Ins.AccountInfo.token = userLoginData.token;
                AccountModel.Ins.AccountInfo.sign = userLoginData.sign;
            }
            // Union logins return here, so the game-server login and token requests below never
            // run for them in this method.
            if (IsUnionSDK())
            {
                return;
            }
            HttpNetworkMgr.Ins.httpLogin(AccountModel.Ins.AccountInfo, AccountModel.Ins.SetLoginResult);
            Login_by_sdk_token();
            CommunityAuthAccessToken();
        }

        public void OnPlayerCertification(string json)
        {
        }

        /// <summary>
        /// Registered as the SDK's account-switch callback; it raises the same exit event that
        /// LoginOut raises without SDK notice.
        /// </summary>
        public void SwitchAccount()
        {
            EventID.ROLE_EXIT_GAME.gameEventNotifyAll();
        }

        //检查版本信息，离线审核，是否显示隐私条款
        public void CheckChannelPackage(System.Action<int, bool> callback = null)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            Account account = AccountModel.Ins.AccountInfo;
            string url = this.sdk_root_url + "/api/configs/channel_package";
            string msg = string.Format("{0}?game_channel_package_id={1}", url, account.channelPackageId);
            HttpNetworkMgr.Ins.httpGet1(msg, (ret, data) =>
            {
                if (ret == true)
                {
                    JsonData json = JsonMapper.ToObject(data);
                    if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED)
                    {
                        JsonData content = json["data"];
                        if (content != null)
                        {
                            if (content["is_show_game_privacy"].IsInt && (int)content["is_show_game_privacy"] == 1)
                            {
                                AccountModel.Ins.AccountInfo.isShowPrivacy = 1;
                            }
                            // The two phone flags are copied only when the server sends integers;
                            // otherwise they keep their previous values.
                            if (content["is_force_bind_phone"].IsInt)
                            {
                                AccountModel.Ins.AccountInfo.is_force_bind_phone = (int)content["is_force_bind_phone"];
                            }
                            if (content["is_show_bind_phone"].IsInt)
                            {
                                AccountModel.Ins.AccountInfo.is_show_bind_phone = (int)content["is_show_bind_phone"];
                            }
                            // For union builds the server's isl and isp overwrite the bridge data.
                            // isl == 1 also forces the package id to 5 on both the bridge data and
                            // the account, and since IsUnionSDK requires isl == 0, it reports
                            // false from then on.
                            if(IsUnionSDK())
                            {
                                mBridgeData.isl = (int)content["isl"];
                                mBridgeData.isp = (int)content["isp"];
                                if(mBridgeData.isl == 1)
                                {
                                    mBridgeData.game_package_id = AccountModel.Ins.AccountInfo.channelPackageId = 5;
                                }
                            }
                        }
                    }
                }
                callback?.Invoke((int)LoginSdkStatus.SUCCESS, true);
            }, null);
        }

        /// <summary>
        /// SDK extension replies arrive as "type|payload" or "type|payload|extra". Fewer than two
        /// fields, or a type not listed below, is ignored. The leading field is parsed with
        /// int.Parse and cast to ExtFuncType.
        /// </summary>
        public void OnExtFunc(string data)
        {
            Zero.Log.Zero1("SDKManager OnExtFunc data=" + data);
            if (string.IsNullOrEmpty(data))
            {
                return;
            }
            string[] dataSplit = data.Split('|');
            if (dataSplit.Length > 1)
            {
                switch ((ExtFuncType)int.Parse(dataSplit[0]))
                {
                    // The read-state reply to the IM_GET_MSG request made in GetGroupsUserIsRead
                    // on mobile; it shares the parser the PC path uses.
                    case ExtFuncType.CMD_GET_IM_MSG:
                        OnGetGroupsUserIsRead(dataSplit[1]);
                        break;
                    case ExtFuncType.CMD_SET_IM_STATUS:
                        // This path passes no group id, so OnSetGroupUserRead's group_id is empty
                        // and it changes nothing.
                        OnSetGroupUserRead(dataSplit[1]);
                        break;
                    case ExtFuncType.DOYIN_OPEN_DESKTOP_RECV:
                        OnDouyinOpenDesktop(dataSplit[1]);
                        break;
                    case ExtFuncType.DOYIN_OPEN_SIDEBAR_RECV:
                        OnDouyinOpenSidebar(dataSplit[1]);
                        break;
                    case ExtFuncType.DOYIN_OPEN_OTHER_RECV:
                        OnDouyinOpenOther(dataSplit[1]);
                        break;
                    case ExtFuncType.OverSeaFacebookShareRecv:
                        OnOverSeaFacebookShare(dataSplit[1]);
                        break;
                    case ExtFuncType.OverSeaRequestRateRecv:
                        OnOverSeaRequestRate(dataSplit[1]);
                        // When a third field equals "1", the reward request is also sent from here
                        // before leaving the switch.
                        if (dataSplit.Length > 2)
                        {
                            Zero.Log.Zero1("Facebook评分成功11");
                            if (dataSplit[2] == "1" || dataSplit[2] == "|1")
                            {
                                Zero.Log.Zero1("Facebook评分成功22");
                                ProxyMgr.Ins.socialProxy.ReqGetSocialReward((int)(GetGamePlatformType.FACEBOOKREWARD));
                                break;
                            }
                        }
                        break;
                    case ExtFuncType.OverSeaOpenUserCenterRecv:
                        OnOverSeaOpenUserCenter(dataSplit[1]);
                        break;
                    case ExtFuncType.OverSeaGameEventRecv:
                        OnOverSeaGameEvent(dataSplit[1]);
                        break;
                }
            }
        }

        /// <summary>
        /// Only a payload of exactly "1" raises SDK_EVENT_FACEBOOK_SHARE; any other payload is only
        /// logged.
        /// </summary>
        private void OnOverSeaFacebookShare(string data)
        {
            Zero.Log.Zero1("Facebook分享成功11");
            if (data == "1")
            {
                Zero.Log.Zero1("Facebook分享成功22");
                EventID.SDK_EVENT_FACEBOOK_SHARE.gameEventNotifyAll();
            }
        }

        /// <summary>
        /// A payload of "1" or "|1" requests the FACEBOOKREWARD social reward from the server.
        /// </summary>
        private void OnOverSeaRequestRate(string data)
        {
            Zero.Log.Zero1("Facebook评分成功11");
            if (data == "1" || data == "|1")
            {
                Zero.Log.Zero1("Facebook评分成功22");
                ProxyMgr.Ins.socialProxy.ReqGetSocialReward((int)(GetGamePlatformType.FACEBOOKREWARD));
            }
        }

        private void OnOverSeaOpenUserCenter(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return;
            }

        }

        private void OnOverSeaGameEvent(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return;
            }
        }


        #region 抖音

        /// <summary>
        /// A non-empty payload earns the add-to-desktop task reward, requested with count 1, but
        /// only when the config marks this as a Douyin game.
        /// </summary>
        private void OnDouyinOpenDesktop(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return;
            }

            if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinGame())
            {
                ProxyMgr.Ins.activityProxy.ReqTikTokReward((int)TiktokTaskType.DOUYIN_OPEN_ADD_DESKTOP, 1);
            }
        }

        /// <summary>
        /// Same rule as OnDouyinOpenDesktop, but it reports the sidebar task.
        /// </summary>
        private void OnDouyinOpenSidebar(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return;
            }
            if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinGame())
            {
                ProxyMgr.Ins.activityProxy.ReqTikTokReward((int)TiktokTaskType.DOUYIN_OPEN_SIDERBAR, 1);
            }
        }

        private void OnDouyinOpenOther(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return;
            }

            if (!HotSingleton<ConfigServiceMgr>.Ins.IsDouyinGame())
            {
            }
        }
        #endregion 抖音

        #endregion C#接收数据

        #region  下面是直接PC走接口的内容
        /// <summary>
        /// Called from Init before any request. Channel 2003 and channels 2, 3, 89 and 2004 get
        /// their own server roots, platform, company and company_id. Every other channel keeps the
        /// field defaults.
        /// </summary>
        public void InitURL()
        {
            switch (Zero.Runtime.Ins.Channel)
            {
                case 2003:
                    sdk_root_url = "http://sdk.beta-games.example";
                    box_root_url = "http://box.beta-games.example";
                    im_root_url = "http://im.beta-games.example";
                    community_url = "http://official.beta-games.example";
                    h5_box_root_url = "http://h5.box.beta-games.example";
                    h5_sdk_root_url = "http://h5.sdk.beta-games.example";
                    h5_im_root_url = "http://h5.im.beta-games.example";
                    h5_innerbox_root_url = "http://h5.inner-box.beta-games.example";
                    sdk_platform = "my";
                    sdk_company = "dc";
                    company_id = (int)GetUnionSDKProductID.MYUnion;
                    break;
                case 2:
                case 3:
                case 89:
                case 2004:
                    sdk_root_url = "http://sdk.gamma-games.example";
                    box_root_url = "http://box.gamma-games.example";
                    im_root_url = "http://im.beta-games.example";
                    community_url = "http://official.gamma-games.example";
                    h5_box_root_url = "http://h5.box.gamma-games.example";
                    h5_sdk_root_url = "http://h5.sdk.gamma-games.example";
                    h5_im_root_url = "http://h5.im.gamma-games.example";
                    h5_innerbox_root_url = "http://h5.inner-box.gamma-games.example";
                    sdk_platform = "lc";
                    sdk_company = "lc";
                    company_id = (int)GetUnionSDKProductID.MYUnion;
                    break;
            }
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="callback"></param>
        public void Login(string username, string password,  System.Action<int, string> callback = null)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            AccountModel.Ins.AccountInfo.openId = "";
            string url = this.sdk_root_url + "/api/authorizations/login";
            Hashtable hashTable = new Hashtable();
            hashTable.Add("username", username);
            hashTable.Add("password", password);
            hashTable.Add("game_channel_package_id", sdkInitData.channel_package_id);
            HttpNetworkMgr.Ins.httpPost(url, hashTable, (int ret, string data) =>
            {

                JsonData json = JsonMapper.ToObject(data);
                if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED)
                {
                    JsonData content = json["data"];
                    // A success status with no data object ends here without invoking the
                    // callback.
                    if (content != null)
                    {
                        UserLoginData userLoginData = new UserLoginData();
                        string access_token = content["access_token"].ToString();
                        string token_type = content["token_type"].ToString();
                        userLoginData.expired_time = content["expired_at"].ToString();
                        userLoginData.token = content["cp_token"].ToString();
                        userLoginData.open_id = content["user_id"].ToString();
                        // The access token becomes the account sign, which later PC requests send
                        // as token, sdk_token or platform_token.
                        userLoginData.sign = access_token;
                        AccountModel.Ins.AccountInfo.sign = userLoginData.sign;
                        AccountModel.Ins.AccountInfo.identified = content["identified"].ToString();
                        AccountModel.Ins.AccountInfo.phone = content["phone"].ToString();
                        requestHeaders?.Clear();
                        requestHeaders?.Add("Authorization", "Bearer " + access_token);
                        // If this check passes, it has already run OnLoginSuc, so the game-server
                        // login is under way before the callback sees SUCCESS.
                        if (CheckPhoneAndRealName(userLoginData))
                        {
                            callback?.Invoke((int)LoginSdkStatus.SUCCESS, data);
                        }
                        else
                        {
                            callback?.Invoke((int)LoginSdkStatus.AUTH, data);
                        }
                    }
                }
                else
                {
                    string results = json["message"].ToString();
                    callback?.Invoke((int)LoginSdkStatus.FAIL, results);
                    Zero.Log.ZeroError(results);
                }
            }, null);
        }

        /// <summary>
        /// 是否检查实名和手机号
        /// </summary>
        /// <returns></returns>
        private bool CheckPhoneAndRealName()
        {
            return true;
        }
        /// <summary>
        /// 实名制
        /// </summary>
        /// <param name="real_name">真实姓名</param>
        /// <param name="id_card">证件号码</param>
        /// <param name="callback"></param>
        public void Identify(string real_name, string id_card, System.Action<int, string> callback = null)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            string url = this.sdk_root_url + "/api/users/identify";
            Hashtable hashTable = new Hashtable();
            hashTable.Add("real_name", real_name);
            hashTable.Add("id_card", id_card);
            hashTable.Add("game_channel_package_id", sdkInitData.channel_package_id);
            hashTable.Add("token", AccountModel.Ins.AccountInfo.sign);

            HttpNetworkMgr.Ins.httpPost(url, hashTable, (int ret, string data) =>
            {

                JsonData json = JsonMapper.ToObject(data);
                if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED)
                {
                    callback?.Invoke((int)LoginSdkStatus.SUCCESS, data);
                }
                else
                {
                    string results = json["message"].ToString();
                    callback?.Invoke((int)LoginSdkStatus.FAIL, results);
                    Zero.Log.ZeroError(results);

                }
            }, null);

        }

        /// <summary>
        /// 上传日志
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="hashtable"></param>
        public void SubmitPCData(CatPlayUserType dataType, Hashtable hashtable)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            string url = this.sdk_root_url + "/api/users/sync_role";
            HttpNetworkMgr.Ins.httpPost(url, hashtable, (int ret, string data) =>
            {
                JsonData json = JsonMapper.ToObject(data);
                if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED)
                {
                    if (PathUtils.IsEditor)
                    {
                        Debug.Log("pc 角色上报成功dataType=" + dataType.ToString());
                    }
                }
                else
                {
                    if (PathUtils.IsEditor)
                    {
                        Debug.Log("pc 角色上报失败dataType=" + dataType.ToString());
                    }
                }
            }, null);
        }

        /// <summary>
        /// 检查账号是否通过其他设备登录
        /// </summary>
        public void Heartbeat(System.Action<int, string> callback = null)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.WindowsPlayer)
            {
                return;
            }

            string url = this.sdk_root_url + "/api/users/heartbeat";

            Hashtable hashTable = new Hashtable();
            hashTable.Add("game_channel_package_id", sdkInitData.channel_package_id);
            hashTable.Add("token", AccountModel.Ins.AccountInfo.sign);
            HttpNetworkMgr.Ins.httpPost(url, hashTable, (int ret, string data) =>
            {

                JsonData json = JsonMapper.ToObject(data);
                if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED)
                {
                    if (json["data"].Keys.Contains("is_kick") && (int)json["data"]["is_kick"] == (int)KickType.OFFLINE)
                    {
                        callback?.Invoke((int)LoginSdkStatus.SUCCESS, data);
                    }
                }
                else
                {
                    Zero.Log.ZeroError(json["message"].ToString());
                }

            }, null);
        }

        /// <summary>
        /// Creates a server order from the form built in Pay, then routes its order_no. Union
        /// builds go to UnionPay. Otherwise IsForeignOrArea, which always returns true, sends it to
        /// PayOverseaPC. The QR-payment branch is taken only if that method returns false.
        /// </summary>
        public void PayPC(Hashtable hashtable)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            string url = this.sdk_root_url + "/api/orders/create";
            HttpNetworkMgr.Ins.httpPost(url, hashtable, (int ret, string data) =>
            {
                JsonData json = JsonMapper.ToObject(data);
                if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED)
                {
                    JsonData contentData = json["data"];
                    if (contentData != null)
                    {
                        string order_sdk = contentData["order_no"].ToString();
                        if (IsUnionSDK())
                        {
                            UnionPay(order_sdk);
                        }
                        else 
                        {
                            if (SDKManager.Ins.IsForeignOrArea())
                            {
                                PayOverseaPC(order_sdk);
                            }
                            else
                            {
                                string pc_pay_url = this.sdk_root_url + "/web/sdk/qrcode_payment?payment_agent=" + sdk_company + "&order_no=" + order_sdk;
                                SDKManager.Ins.OpenURL(pc_pay_url);
                            }
                        }
                    }
                }
            }, null);
        }

        /// <summary>
        /// Asks the server for a payment page for the order and opens the returned url. A response
        /// without a url opens nothing, and failures are only logged in the editor.
        /// </summary>
        public void PayOverseaPC(string sdk_order)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            string url = string.Format("{0}/api/orders/mycardpay?order_no={1}", this.sdk_root_url, sdk_order);
            HttpNetworkMgr.Ins.httpGet1(url, (bool ret, string data) =>
            {
                JsonData json = JsonMapper.ToObject(data);
                if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED)
                {
                    JsonData contentData = json["data"];
                    if (contentData != null && contentData.Keys.Contains("url"))
                    {
                        string pc_pay_url = contentData["url"].ToString();
                        SDKManager.Ins.OpenURL(pc_pay_url); ;
                    }
                }
                else
                {
                    if (PathUtils.IsEditor)
                    {
                        Debug.LogError("pc 支付失败=" + data);
                    }
                }
            }, null);
        }

        /// <summary>
        /// //生成登入二维码，扫码完成后，在扫码接口使用返回的KEY扫码
        /// </summary>
        public void QrcodeLogin(string key, System.Action<int, string> callback = null)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            Account account = AccountModel.Ins.AccountInfo;
            string url = this.box_root_url + "/api/authorizations/qrcode_to_sdk";
            string msg = string.Format("{0}?key={1}&platform={2}&game_channel_package_id={3}&gdid={4}&version={5}", url, key, sdk_platform, account.channelPackageId, account.deviceCode, account.version);
            HttpNetworkMgr.Ins.httpGet1(msg, (bool ret, string data) =>
            {
                JsonData json = JsonMapper.ToObject(data);
                if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED)
                {
                    if (PathUtils.IsEditor)
                    {
                        Debug.Log("pc 二维码成功:" + data);
                    }
                    JsonData contentData = json["data"];
                    if (contentData != null)
                    {
                        if (contentData.Keys.Contains("key") && contentData["key"] != null && contentData["key"].IsString)
                        {
                            callback?.Invoke((int)LoginSdkStatus.PASSWORD_LOST, contentData["key"].ToString());
                        }
                        else if (contentData.Keys.Contains("access_token") && contentData["access_token"] != null && contentData["access_token"].IsString)
                        {
                            LoginCommonPC(contentData, callback);
                        }
                    }
                }
                else
                {
                    string results = json["message"].ToString();
                    callback?.Invoke((int)LoginSdkStatus.FAIL, results);
                    Zero.Log.ZeroError(results);
                }
            }, null);

        }

        /// <summary>
        /// Requests an SMS code. Unlike the other requests it has no FAKE check. A server-side
        /// failure shows the message as a tip and reports FAIL, while a transport failure reports
        /// FAIL without a tip.
        /// </summary>
        public void PhoneCode(string phone, string company, System.Action<int, string> callback = null)
        {
            Account account = AccountModel.Ins.AccountInfo;

            string url = this.sdk_root_url + "/api/authorizations/sms";
            string msg = string.Format("{0}?phone={1}&company={2}&game_id={3}", url, phone, company, account.gameId);
            HttpNetworkMgr.Ins.httpGet1(msg, (bool ret, string data) =>
            {
                if (ret)
                {
                    JsonData json = JsonMapper.ToObject(data);
                    if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED)
                    {
                        callback?.Invoke((int)LoginSdkStatus.SUCCESS, "");
                    }
                    else
                    {
                        TipsMgr.Ins.ShowTips( json["message"].ToString(), TipsViewType.WordTips);
                        callback?.Invoke((int)LoginSdkStatus.FAIL, "");
                    }
                }
                else
                {
                    callback?.Invoke((int)LoginSdkStatus.FAIL, "");
                }
            }, null);
        }
        /// <summary>
        /// //绑定手机号
        /// </summary>
        /// <param name="phone">手机号</param>
        /// <param name="code">验证码</param>
        public void BindPhone(string phone, string code, System.Action<int, string> callback = null)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            string url = this.sdk_root_url + "/api/users/bind_phone";
            Hashtable hashTable = new Hashtable();
            hashTable.Add("phone", phone);
            hashTable.Add("code", code);
            hashTable.Add("token", AccountModel.Ins.AccountInfo.sign);
            HttpNetworkMgr.Ins.httpPost(url, hashTable, (int ret, string data) =>
            {
                JsonData json = JsonMapper.ToObject(data);
                if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED)
                {
                    callback?.Invoke((int)LoginSdkStatus.SUCCESS, data);
                }
                else
                {
                    string results = json["message"].ToString();
                    callback?.Invoke((int)LoginSdkStatus.FAIL, results);
                    TipsMgr.Ins.ShowTips(results, TipsViewType.WordTips);
                }
            }, null);
        }


        //pc登录
        private void LoginCommonPC( JsonData contentData, System.Action<int, string> callback = null)
        {
            if (contentData != null)
            {
                UserLoginData userLoginData = new UserLoginData();
                string access_token = contentData["access_token"].ToString();
                string token_type = contentData["token_type"].ToString();
                userLoginData.expired_time = contentData["expired_at"].ToString();
                userLoginData.token = contentData["cp_token"].ToString();
                userLoginData.open_id = contentData["user_id"].ToString();
                userLoginData.sign = access_token;
                AccountModel.Ins.AccountInfo.sign = userLoginData.sign;
                AccountModel.Ins.AccountInfo.identified = contentData["identified"].ToString();
                AccountModel.Ins.AccountInfo.phone = contentData["phone"].ToString();
                requestHeaders?.Clear();
                requestHeaders?.Add("Authorization", "Bearer " + access_token);
                if (CheckPhoneAndRealName(userLoginData))
                {
                    callback?.Invoke((int)LoginSdkStatus.SUCCESS, contentData.ToJson());
                }
                else
                {
                    callback?.Invoke((int)LoginSdkStatus.AUTH, contentData.ToJson());
                }
            }
        }
        /// <summary>
        /// Returns the live dictionary, not a copy, so callers see later rebuilds and must not
        /// change it.
        /// </summary>
        public Dictionary<string, bool> DicGroupsUserIsRead { get { return dicGroupsUserIsRead; } }


        /// <summary>
        /// 检验token有效性
        /// </summary>
        public void Login_by_sdk_token()
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            if (string.IsNullOrEmpty(AccountModel.Ins.AccountInfo.sign))
            {
                return;
            }
            string url = string.Format("{0}{1}", this.im_root_url, "/api/authorizations/login_by_sdk_token");
            Hashtable hashTable = new Hashtable();
            hashTable.Add("platform", sdk_platform);
            hashTable.Add("access_token", AccountModel.Ins.AccountInfo.sign);

            HttpNetworkMgr.Ins.httpPost(url, hashTable, (int ret, string data) =>
            {
                if (ret == 0)
                {
                    JsonData json = JsonMapper.ToObject(data);
                    if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED && json.Keys.Contains("data") && json["data"].Keys.Contains("access_token"))
                    {
                        im_access_token = json["data"]["access_token"].ToString();
                        Zero.Log.Zero1("@@@im_access_token received");
                    }
                }
                else
                {
                    Zero.Log.Zero1("Login_by_sdk_token请求不到数据！");
                }

            }, null);


        }

        /// <summary>
        /// Trades the sign for a community token that IsShowRedDot needs. Unlike the POST helper,
        /// the GET helper reports transport success as true.
        /// </summary>
        public void CommunityAuthAccessToken()
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            if (string.IsNullOrEmpty(AccountModel.Ins.AccountInfo.sign))
            {
                return;
            }


            string url = string.Format("{0}{1}?token={2}", this.community_url, "/api/authorizations/auth", AccountModel.Ins.AccountInfo.sign);
            HttpNetworkMgr.Ins.httpGet1(url, (bool ret, string data) =>
            {
                if (ret)
                {
                    JsonData json = JsonMapper.ToObject(data);
                    if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED && json.Keys.Contains("data") && json["data"].Keys.Contains("access_token"))
                    {
                        community_access_token = json["data"]["access_token"].ToString();
                        Zero.Log.Zero1("@@@community_access_token received");
                    }
                }
                else
                {
                    Zero.Log.Zero1("/api/authorizations/auth请求不到数据！");
                }
            }, null);
        }

        /// <summary>
        /// Queries the forum red dot with the community token and raises SDK_EVENT_COMMUNITY_IS_RED
        /// with true only when is_red_dot equals CommunityIsRedDotType.isRed. A failed or
        /// incomplete response raises nothing.
        /// </summary>
        public void IsShowRedDot()
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            if (string.IsNullOrEmpty(community_access_token))
            {
                return;
            }


            string url = string.Format("{0}{1}?token={2}", this.community_url, "/api/forum/is_show_red_dot", community_access_token);
            HttpNetworkMgr.Ins.httpGet1(url, (bool ret, string data) =>
            {
                if (ret)
                {
                    JsonData json = JsonMapper.ToObject(data);
                    if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED && json.Keys.Contains("data") && json["data"].Keys.Contains("is_red_dot"))
                    {
                        int isRed = (int)json["data"]["is_red_dot"];
                        if (isRed == (int)CommunityIsRedDotType.isRed)
                        {
                            EventID.SDK_EVENT_COMMUNITY_IS_RED.gameEventNotifyAll(true);
                        }
                        else
                        {
                            EventID.SDK_EVENT_COMMUNITY_IS_RED.gameEventNotifyAll(false);
                        }
                        Zero.Log.Zero1("@@@community_isRed = " + isRed);
                    }
                }
                else
                {
                    Zero.Log.Zero1("/api/authorizations/auth请求不到数据！");
                }
            }, null);
        }

        /// <summary>
        /// pc获取顶部红点，发送自动加入的群聊的id列表
        /// </summary>
        /// <param name="group_ids"></param>
        public void GetGroupsUserIsRead(string group_ids)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer:
                case RuntimePlatform.Android:
                    XSingleton<SdkMgr>.Singleton.ExtFunc((int)ExtFuncType.IM_GET_MSG, group_ids);
                    return;
            }
            if (string.IsNullOrEmpty(im_access_token) || string.IsNullOrEmpty(group_ids))
            {
                return;
            }
            string url = string.Format("{0}{1}", this.im_root_url, "/api/group/getGroupsUserIsRead");
            Hashtable hashTable = new Hashtable();
            hashTable.Add("group_ids", group_ids);
            hashTable.Add("token", im_access_token);

            HttpNetworkMgr.Ins.httpPost(url, hashTable, (int ret, string data) =>
            {
                if (ret == 0)
                {
                    OnGetGroupsUserIsRead(data);
                }
            }, null);
        }

        /// <summary>
        /// Pc 获取顶部红点
        /// </summary>
        public void GetGroupsUserIsRead()
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            if (string.IsNullOrEmpty(im_access_token))
            {
                return;
            }
            string url = string.Format("{0}{1}", this.im_root_url, "/api/group/getJoinedGroupList");//获取群列表
            Hashtable hashTable = new Hashtable();
            hashTable.Add("token", im_access_token);

            HttpNetworkMgr.Ins.httpPost(url, hashTable, (int ret, string data) =>
            {
                if (ret == 0)
                {
                    OnUpdateGroupsUserInfo(data);
                }
            }, null);
        }

        /// <summary>
        /// One aggregate unread query. is_unread == 0 is sent as true on
        /// SDK_EVENT_GROUPS_IS_READED, which is the same event the per-group parser raises.
        /// </summary>
        public void GetAllGroupIsUnRead()
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            if (string.IsNullOrEmpty(im_access_token))
            {
                return;
            }
            string url = string.Format("{0}{1}", this.im_root_url, "/api/group/allGroupIsUnRead");
            Hashtable hashTable = new Hashtable();
            hashTable.Add("token", im_access_token);

            HttpNetworkMgr.Ins.httpPost(url, hashTable, (int ret, string data) =>
            {
                if (ret == 0)
                {
                    JsonData json = JsonMapper.ToObject(data);
                    if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED && json["data"] != null && json["data"].Keys.Contains("is_unread"))
                    {
                        bool isReaded = ((int)json["data"]["is_unread"]) == 0;
                        EventID.SDK_EVENT_GROUPS_IS_READED.gameEventNotifyAll(isReaded);
                    }
                }
            }, null);
        }

        /// <summary>
        /// 通知服务器进入群聊，置空白聊天红点
        /// </summary>
        /// <param name="group_id"></param>
        public void SetGroupUserRead(string group_id)
        {
            if (GetSdkType == SDKType.FAKE)
            {
                return;
            }

            string url = string.Format("{0}{1}", this.im_root_url, "/api/group/setGroupUserRead");
            Hashtable hashTable = new Hashtable();
            hashTable.Add("group_id", group_id);
            hashTable.Add("token", im_access_token);

            HttpNetworkMgr.Ins.httpPost(url, hashTable, (int ret, string data) =>
            {
                if (ret == 0)
                {
                    OnSetGroupUserRead(data, group_id);
                }
                else
                {
                    Zero.Log.Zero1("Login_by_sdk_token请求不到数据！");
                }

            }, null);
        }

        //获取自己加入的群组信息
        private void OnUpdateGroupsUserInfo(string data)
        {
            JsonData json = JsonMapper.ToObject(data);
            if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED && json.Keys.Contains("data") && json["data"].Keys.Contains("list"))
            {

                JsonData contentJD = json["data"]["list"];
                if (contentJD != null && contentJD.IsArray)
                {
                    HotSingleton<ChatModel>.Ins.GroupsDic.Clear();
                    for (int index = 0; index < contentJD.Count; index++)
                    {
                        CustomerGroupData temp = JsonMapper.ToObject<CustomerGroupData>(contentJD[index].ToJson());
                        HotSingleton<ChatModel>.Ins.AddGroupsInfo(temp);
                    }
                    EventID.SDK_EVENT_GROUPS_CUSTOMER.gameEventNotifyAll();
                }
            }
        }

        //获取群组是否已读
        private void OnGetGroupsUserIsRead(string data)
        {
            dicGroupsUserIsRead.Clear();
            JsonData json = JsonMapper.ToObject(data);
            if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED && json.Keys.Contains("data"))
            {
                bool isReaded = true;
                foreach (string key in json["data"].Keys)
                {
                    bool isRead = true;
                    // && binds tighter than ||, so the test reads as (integer and 0) or (string
                    // and "0").
                    if ((json["data"][key].IsInt) && ((int)json["data"][key] == 0) || ((json["data"][key].IsString) && (json["data"][key].ToString() == "0")))
                    {
                        isRead = false;
                    }
                    isReaded &= isRead;
                    // Keys of a single JSON object are unique and the dictionary was just cleared,
                    // so Add does not meet an existing key here.
                    dicGroupsUserIsRead.Add(key, isRead);
                }
                EventID.SDK_EVENT_GROUPS_IS_READED.gameEventNotifyAll(isReaded);
            }
        }

        //进入某个群后，通知服务端。
        private void OnSetGroupUserRead(string data, string group_id = "")
        {
            JsonData json = JsonMapper.ToObject(data);
            if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED && !string.IsNullOrEmpty(group_id) && dicGroupsUserIsRead.ContainsKey(group_id))
            {
                dicGroupsUserIsRead[group_id] = true;
                bool isReaded = true;
                foreach (var item in dicGroupsUserIsRead)
                {
                    isReaded &= item.Value;
                }
                EventID.SDK_EVENT_GROUPS_IS_READED.gameEventNotifyAll(isReaded);
            }
        }


        /// <summary>
        /// 忘记密码
        /// </summary>
        public void ForgetAccountPC()
        {
            Account account = AccountModel.Ins.AccountInfo;
            string url = string.Format("{2}/rePassword?company={3}&game_id={0}&game_channel_package_id={1}", account.gameId, account.channelPackageId, h5_sdk_root_url, sdk_company);
            SDKManager.Ins.OpenURL(url);
        }

        /// <summary>
        /// Opens the H5 registration page, built with the same parameters as the reset page.
        /// </summary>
        public void RegisterAccountPC()
        {
            Account account = AccountModel.Ins.AccountInfo;
            string url = string.Format("{2}/register?game_channel_package_id={0}&game_id={1}&company={3}", account.channelPackageId, account.gameId, h5_sdk_root_url, sdk_company);
            SDKManager.Ins.OpenURL(url);
        }

        /// <summary>
        /// Gate between a PC token and the game login. A missing phone blocks the login only when
        /// the show or force flag from CheckChannelPackage is 1, and then opens PhoneInfoWindow. An
        /// identified value other than "1" opens RealNameCheckWindow. Only when both checks pass is
        /// the login data serialised and fed to OnLoginSuc.
        /// </summary>
        private bool CheckPhoneAndRealName(UserLoginData userLoginData)
        {

            if (string.IsNullOrEmpty(AccountModel.Ins.AccountInfo.phone))
            {
                if (AccountModel.Ins.AccountInfo.is_show_bind_phone == 1 || AccountModel.Ins.AccountInfo.is_force_bind_phone == 1)
                {
                    Singleton<WindowManager>.Instance.Open<PhoneInfoWindow>();

                    return false;
                }
            }
            if (string.IsNullOrEmpty(AccountModel.Ins.AccountInfo.identified) || !AccountModel.Ins.AccountInfo.identified.Equals("1"))
            {

                Singleton<WindowManager>.Instance.Open<RealNameCheckWindow>();
                return false;
            }
            // On Windows, non-union builds take OnLoginSuc's typed branch, so this JSON is read
            // back as UserLoginData and the usual login sequence follows.
            OnLoginSuc(JsonMapper.ToJson(userLoginData));
            return true;
        }
#endregion

        #region 7k7k
        /// <summary>
        /// Runs only in the Windows player, not the editor. It sends "width,height,redraw,align" to
        /// the SDK; for example, ResetWindowSize sends "1280,720,1,1".
        /// </summary>
        public void SetWindowSize(int windowWidth, int windowHeight, int isReDraw = 1, int align = 1)
        {
            if(Application.platform != RuntimePlatform.WindowsPlayer)
            {
                return;
            }
            string window_size = string.Format("{0},{1},{2},{3}", windowWidth, windowHeight, isReDraw, align);
            XSingleton<SdkMgr>.Singleton.ExtFunc((int)ExtFuncType.UNIONSDK_SETWINDOW_SIZE, window_size);

        }

        /// <summary>
        /// Restores the 1280x720 window and tells listeners the chat window is closed.
        /// </summary>
        public void ResetWindowSize()
        {
            SetWindowSize(1280, 720);
            EventID.CHAT_WINDOW_STATUS.gameEventNotifyAll((int)ExpandActionState.CLOSE);
        }
        //是否7k7k、4399
        public bool IsUnionSDK()
        {
            if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.WindowsPlayer)
            {
                return false;
            }
            if (mBridgeData != null && mBridgeData.isl == 0)
            {
                ChannelPackageTypePC channelPackageType = (ChannelPackageTypePC)(mBridgeData.game_package_id);
                if (channelPackageType == ChannelPackageTypePC._7k7k ||
                    channelPackageType == ChannelPackageTypePC._4399)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// mLogin_7K7K is cleared even when this is not a union build. The _7k7k type sends a login
        /// link through the SDK, while the _4399 type starts the PC4399SDK login, whose callback
        /// only logs.
        /// </summary>
        public void UnionLogin()
        {
            mLogin_7K7K = "";
            if (!IsUnionSDK())
            {
                return;
            }
            ChannelPackageTypePC channelPackageType = (ChannelPackageTypePC)(mBridgeData.game_package_id);
            switch (channelPackageType)
            {
                case ChannelPackageTypePC._7k7k:
                    ExtFunc(ExtFuncType.UNIONSDK_TO_LOGIN, "http://web.7k7k.com/games/W02292/dlq/");
                    break;
                case ChannelPackageTypePC._4399:
                    PC4399SDK.DoMGLogin(onLoginCallback4399);
                    break;
            }
        }

        /// <summary>
        /// Callers must have checked IsUnionSDK, because mBridgeData is read without a null check.
        /// The request path always uses the "7k7k" segment, and only the _7k7k type continues to
        /// _7k7kPay. A transport failure shows language tip 10030.
        /// </summary>
        public void UnionPay(string order_no)
        {
            ChannelPackageTypePC channelPackageType= (ChannelPackageTypePC)(mBridgeData.game_package_id);
            string unionUrl = sdk_root_url + "/api/orders/unionpay"; ;
            string unionStr =string.Format("/{0}?order_no={1}", "7k7k", order_no);
            HttpNetworkMgr.Ins.httpGet1(unionUrl+ unionStr, (bool ret, string data) =>
            {
                if (ret)
                {
                    if(channelPackageType == ChannelPackageTypePC._7k7k)
                    {
                        _7k7kPay(data);
                    }
                }
                else
                {
                    TipsMgr.Ins.ShowLanguageTips(10030);

                }
            }, null);

        }

        public void UnionLogout()
        {
            switch (Application.platform)
            {
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.WindowsEditor:
                    if (IsUnionSDK())
                    {

                    }
                    break;
            }
        }

        //登录
        public void _7k7kLogin()
        {
            LoginResultInfo loginResultInfo = mBridgeData.loginResultInfo;
            UserLoginData userLoginData = new UserLoginData();
            string access_token = loginResultInfo.access_token;

            userLoginData.expired_time = loginResultInfo.expired_at.ToString();
            userLoginData.token = loginResultInfo.cp_token;
            userLoginData.open_id = loginResultInfo.user_id.ToString();
            userLoginData.sign = access_token;

            PlayerPrefs.SetString(SDKManager.UNION_ACCOUNT, loginResultInfo.un);
            PlayerPrefs.SetString(SDKManager.UNION_PASSWORD, loginResultInfo.pw);
            PlayerPrefs.SetString(GameConfig.KEY_SDK_USER, loginResultInfo.un);
            PlayerPrefs.SetString(GameConfig.KEY_SDK_PWD, loginResultInfo.pw);

            AccountModel.Ins.AccountInfo.openId = userLoginData.open_id;
            AccountModel.Ins.AccountInfo.token = userLoginData.token;

            AccountModel.Ins.AccountInfo.sign = userLoginData.sign;

            AccountModel.Ins.AccountInfo.identified = loginResultInfo.identified.ToString();
            HttpNetworkMgr.Ins.httpLogin(AccountModel.Ins.AccountInfo, AccountModel.Ins.SetLoginResult);
        }

        //支付
        private void _7k7kPay(string data)
        {

            {
                JsonData json = JsonMapper.ToObject(data);
                if (json != null && json.Keys.Contains("status") && json["status"].IsInt && (int)json["status"] == (int)SqlResultStatus.SQL_RESULT_STATUS_SUCCEED)
                {
                    JsonData contentData = json["data"];
                    if (contentData != null)
                    {
                        float amount = 0.0f;
                        // A money value that does not parse leaves amount at 0, since TryParse
                        // sets its out value to 0 on failure.
                        float.TryParse(contentData["money"].ToString(), out amount);

                        string uid = contentData["uid"].ToString();
                        string sid = contentData["sid"].ToString();
                        string gameRoleId = contentData["game_role_id"].ToString();
                        string product_id = contentData["product_id"].ToString();
                        string data_str = string.Format("https://chong.7k7k.com/wpgame/games/w02292?money={0}&uid={1}&sid={2}&game_role_id={3}&product_id={4}",
                            amount, uid, sid, gameRoleId, product_id);
                        ExtFunc(ExtFuncType.UNIONSDK_TO_PAY, data_str);
                    }
                    else
                    {
                        TipsMgr.Ins.ShowLanguageTips(10031);
                    }
                }
                else
                {
                    TipsMgr.Ins.ShowLanguageTips(10031);
                }
            }
        }


        //4399
        private void onLoginCallback4399(string userInfo)
        {
            Zero.Log.Zero1("4399===" + userInfo);
        }

        /// <summary>
        /// Returns the union package type from the bridge data while isl is 0; with no bridge data
        /// or any other isl, it returns bear.
        /// </summary>
        public ChannelPackageTypePC GetChannelPackageTypePC()
        {
            if(mBridgeData != null && mBridgeData.isl == 0)
            {
                return (ChannelPackageTypePC)(mBridgeData.game_package_id);

            }
            return ChannelPackageTypePC.bear;
        }

        
        #endregion

        #region 系统信息
        /// <summary>
        /// 获取设备电量
        /// </summary>
        /// <returns></returns>
        public float BatteryLevel()
        {
            return SystemInfo.batteryLevel;
        }

        public BatteryStatus BatteryStatus()
        {
            return SystemInfo.batteryStatus;
        }

        /// <summary>
        /// 0 none 1 2G,3g,4g  2 wifi
        /// </summary>
        /// <returns></returns>
        public int NetworkType()
        {
            switch (Application.internetReachability)
            {
                case NetworkReachability.NotReachable:
                    return (int)NetworkReachabilityType.NONE;
                case NetworkReachability.ReachableViaCarrierDataNetwork:
                    return (int)NetworkReachabilityType.CELLULAR;
                case NetworkReachability.ReachableViaLocalAreaNetwork:
                    return (int)NetworkReachabilityType.WIFI;
            }
            return (int)NetworkReachabilityType.NONE;
        }
        #endregion
    }
}
