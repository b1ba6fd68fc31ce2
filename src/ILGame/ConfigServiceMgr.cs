/*
 * Loads the service table from data/ConfigService.bin, keyed by id; each record pairs an app
 * package name (appname) with an eventtype. complete, which must run after load, sorts those
 * records into one lookup dictionary per event type, keyed by package name, and also into a flat
 * list. The query methods check the running package, usually UnityEngine.Application.identifier,
 * against those lookups, together with the current platform and SDK state. From this they decide
 * which features and review checks apply to the build. Until complete has run, checks that depend
 * on these lookups find no entry.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigServiceMgr : BrinoVex.HotSingleton<ILGame.ConfigServiceMgr>
    {
        private Dictionary<int, ConfigServiceVO> dic;

        public override void Destroy()
        {
            if (dic != null)
            {
                dic.Clear();
            }
        }

        protected override void Init()
        {
        }

        public void load()
        {
            Dictionary<int, ConfigServiceVO> tempDic = new Dictionary<int, ConfigServiceVO>();
            byte[] bytes = BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigService.bin", true);

            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int totalCount = br.ReadInt32();
                for (int i = 0; i < totalCount; i++)
                {
                    int byteLen = br.ReadInt32();
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(byteLen))))
                    {
                        ConfigServiceVO vo = new ConfigServiceVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tempDic.Add(vo.id, vo);
                    }
                }
            }
            dic = tempDic;
            analyse();
        }

        public ConfigServiceVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];

            return null;
        }


        /// <summary>
        /// Each dictionary below holds the records of one PackageEventType, keyed by appname.
        /// complete fills them and keeps only the first record per package within a type.
        /// </summary>
        private Dictionary<string, ConfigServiceVO> m_serviceByPackageNameDic = new Dictionary<string, ConfigServiceVO>();
        private Dictionary<string, ConfigServiceVO> m_versionInfoByPackageNameDic = new Dictionary<string, ConfigServiceVO>();
        private Dictionary<string, ConfigServiceVO> m_inviteByPackageNameDic = new Dictionary<string, ConfigServiceVO>();
        private Dictionary<string, ConfigServiceVO> m_iosSubmitJudgeDic = new Dictionary<string, ConfigServiceVO>();
        private Dictionary<string, ConfigServiceVO> m_androidSubmitJudgeDic = new Dictionary<string, ConfigServiceVO>();
        private Dictionary<string, ConfigServiceVO> m_googleDic = new Dictionary<string, ConfigServiceVO>();
        private Dictionary<string, ConfigServiceVO> m_drawCard = new Dictionary<string, ConfigServiceVO>();
        private Dictionary<string, ConfigServiceVO> m_deleteAccountDic = new Dictionary<string, ConfigServiceVO>();

        /// <summary>
        /// Holds every record from dic, whatever its event type. This includes types with no
        /// dedicated dictionary, such as DEAL_DOUYIN_GAME.
        /// </summary>
        private List<ConfigServiceVO> listServices = new List<ConfigServiceVO>();

        /// <summary>
        /// The values match the integer eventtype stored in each record, and complete casts that
        /// integer to this enum.
        /// </summary>
        public enum PackageEventType
        {
            DEAL_SERVICE = 0,
            DEAL_VERSIONINFO = 1,
            DEAL_INVITE_ACTIVITY = 2,
            DEAL_IOS_SUBMIT_JUDGE = 3,
            DEAL_ANDROID_SUBMIT_JUDGE = 4,
            DEAL_GOOGLE_APK = 5,
            DEAL_INVITE_DRAW_CARD = 6,
            DEAL_DELETE_ACCOUNT = 7,
            DEAL_DOUYIN_GAME = 8,
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        /// <param name="packageName"></param>
        /// <returns></returns>
        public bool IsShow(string packageName)
        {
            // On the Windows player and editor the check is skipped and the feature is shown. On
            // any other platform the package needs a DEAL_SERVICE record.
            if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor)
                return true;
            if (m_serviceByPackageNameDic.ContainsKey(packageName))
                return true;
            return false;
        }

        /// <summary>
        /// 是否显示邀请活动
        /// </summary>
        /// <param name="packageName"></param>
        /// <returns></returns>
        public bool IsShowInviteActivity(string packageName)
        {
            return false;
        }

        /// <summary>
        /// 获取服务器下载地址
        /// </summary>
        /// <param name="packageName"></param>
        /// <returns></returns>
        public ConfigServiceVO GetVersionInfo(string packageName)
        {
            // Returns the DEAL_VERSIONINFO record for the package, or null when it has none.
            if (m_versionInfoByPackageNameDic.ContainsKey(packageName))
                return m_versionInfoByPackageNameDic[packageName];
            return null;
        }

        public bool IsIosJudge()
        {
            // Decided only by the runtime channel number, with 21 and 22 giving true. The service
            // table is not consulted.
            if (Zero.Runtime.Ins.Channel == 21 || Zero.Runtime.Ins.Channel == 22)
                return true;
            return false;
        }

        /// <summary>
        /// 判断是否是安卓审核包
        /// </summary>
        /// <returns></returns>
        public bool IsAndroidJudge()
        {
            string packageName = UnityEngine.Application.identifier;
            // All three conditions must hold: the app runs on Android, there is a
            // DEAL_ANDROID_SUBMIT_JUDGE record for this package, and that record's isdear equals
            // 1. A record with isdear 0 gives false.
            if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android
                && m_androidSubmitJudgeDic.ContainsKey(packageName)
                && m_androidSubmitJudgeDic[packageName].isdear == 1)
                return true;
            return false;
        }

        /// <summary>
        /// 是否是google
        /// </summary>
        /// <returns></returns>
        public bool IsGoogleApk()
        {
            return true;
        }

        /// <summary>
        /// 判断IOS安装包是否是单机包
        /// </summary>
        /// <returns></returns>
        public bool IsIosCopyrighted()
        {
            string packageName = UnityEngine.Application.identifier;
            // Unlike the Android check, a DEAL_IOS_SUBMIT_JUDGE record on iPhone is enough; isdear
            // is not read.
            if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer
                && m_iosSubmitJudgeDic.ContainsKey(packageName))
                return true;
            return false;
        }

        public bool IsNewIosCopyrighted()
        {
            return true;
        }

        /// <summary>
        /// 是否显示抽卡活动
        /// </summary>
        /// <returns></returns>
        public bool IsShowDrawCard(string packageName)
        {
            var platform = UnityEngine.Application.platform;
            if (platform == UnityEngine.RuntimePlatform.WindowsPlayer
                || platform == UnityEngine.RuntimePlatform.WindowsEditor)
            {
                // On Windows the table is ignored. The draw card is hidden only for the union SDK
                // or for a foreign or area build.
                if (SDKManager.Ins.IsUnionSDK() || SDKManager.Ins.IsForeignOrArea())
                    return false;
                return true;
            }

            // On other platforms the package needs a DEAL_INVITE_DRAW_CARD record with isdear 1,
            // and the build must not be foreign or area. The packageName argument matters only on
            // this path, not on Windows.
            if (m_drawCard.ContainsKey(packageName) && !SDKManager.Ins.IsForeignOrArea() && m_drawCard[packageName].isdear == 1)
                return true;

            return false;
        }

        /// <summary>
        /// 是否显示注销账号
        /// </summary>
        /// <returns></returns>
        public bool IsShowDeleteAccount()
        {
            // Uses the running package rather than a parameter. Only the existence of a
            // DEAL_DELETE_ACCOUNT record is checked.
            string packageName = UnityEngine.Application.identifier;
            if (m_deleteAccountDic.ContainsKey(packageName))
                return true;

            return false;
        }

        /// <summary>
        /// 是否显示抖音码上玩小游戏
        /// </summary>
        /// <returns></returns>
        public bool IsDouyinGame()
        {
            string packageName = UnityEngine.Application.identifier;
            // Scans the flat list, because DEAL_DOUYIN_GAME records have no dictionary of their
            // own. The cost of this grows with the number of records.
            if (listServices.Exists(x => x.appname == packageName && x.eventtype == (int)PackageEventType.DEAL_DOUYIN_GAME))
            {
                return true;
            }
            return false;
        }

        /// <summary> 是否显示在线获得抖音码上玩 iOS币 /// </summary>
        public bool IsDouyinIOSOpen()
        {
            // Gives the same answer as IsDouyinGame, so both turn on together when the package has
            // a DEAL_DOUYIN_GAME record.
            return IsDouyinGame();
        }

        void analyse()
        {
        }

        public void complete()
        {
            // Clears these derived collections before they are rebuilt from the current dic.
            m_serviceByPackageNameDic.Clear();
            m_versionInfoByPackageNameDic.Clear();
            m_inviteByPackageNameDic.Clear();
            m_iosSubmitJudgeDic.Clear();
            m_androidSubmitJudgeDic.Clear();
            m_googleDic.Clear();
            m_drawCard.Clear();
            m_googleDic.Clear();
            listServices.Clear();
            // Iterates dic, so complete needs load to have run; while dic is still null the
            // foreach throws.
            foreach (var item in dic)
            {
                listServices.Add(item.Value);

                // An eventtype with no enum name still casts and falls through to default, so it
                // only lands in listServices.
                var type = (PackageEventType)item.Value.eventtype;
                switch (type)
                {
                    case PackageEventType.DEAL_SERVICE:
                        // The ContainsKey guards keep the first record met for a package. A later
                        // duplicate appname of the same type is ignored instead of making Add
                        // throw. For example, two DEAL_SERVICE rows for one package leave only the
                        // one enumerated first.
                        if (!m_serviceByPackageNameDic.ContainsKey(item.Value.appname))
                            m_serviceByPackageNameDic.Add(item.Value.appname, item.Value);
                        break;
                    case PackageEventType.DEAL_VERSIONINFO:
                        if (!m_versionInfoByPackageNameDic.ContainsKey(item.Value.appname))
                            m_versionInfoByPackageNameDic.Add(item.Value.appname, item.Value);
                        break;
                    case PackageEventType.DEAL_INVITE_ACTIVITY:
                        if (!m_inviteByPackageNameDic.ContainsKey(item.Value.appname))
                            m_inviteByPackageNameDic.Add(item.Value.appname, item.Value);
                        break;
                    case PackageEventType.DEAL_IOS_SUBMIT_JUDGE:
                        if (!m_iosSubmitJudgeDic.ContainsKey(item.Value.appname))
                            m_iosSubmitJudgeDic.Add(item.Value.appname, item.Value);
                        break;
                    case PackageEventType.DEAL_ANDROID_SUBMIT_JUDGE:
                        if (!m_androidSubmitJudgeDic.ContainsKey(item.Value.appname))
                            m_androidSubmitJudgeDic.Add(item.Value.appname, item.Value);
                        break;
                    case PackageEventType.DEAL_GOOGLE_APK:
                        if (!m_googleDic.ContainsKey(item.Value.appname))
                            m_googleDic.Add(item.Value.appname, item.Value);
                        break;
                    case PackageEventType.DEAL_INVITE_DRAW_CARD:
                        if (!m_drawCard.ContainsKey(item.Value.appname))
                            m_drawCard.Add(item.Value.appname, item.Value);
                        break;
                    case PackageEventType.DEAL_DELETE_ACCOUNT:
                        if (!m_deleteAccountDic.ContainsKey(item.Value.appname))
                            m_deleteAccountDic.Add(item.Value.appname, item.Value);
                        break;
                    // DEAL_DOUYIN_GAME and unrecognized types end up here, and they are read only
                    // through listServices.
                    default:
                        break;
                }
            }
        }
    }

}
