// Stands in for the game's server: one client's game connection, answering the login, role and main-city requests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using ProtoVO;

namespace GameServer
{
    /// <summary>
    /// One client's session. Partial: each feature's file (Session&lt;Feature&gt;.cs) implements its Register method,
    /// adding its handlers with On(type, ...); a later registration of the same type replaces an earlier one.
    /// </summary>
    public partial class GameSession
    {
        static readonly string[] s_names = { "Aruna", "Bodo", "Cyra", "Dorin", "Elka", "Faro", "Gilda", "Hako" };

        /// <summary>The sessions connected now, so that a message can reach other roles.</summary>
        public static readonly ConcurrentDictionary<GameSession, bool> Online = new ConcurrentDictionary<GameSession, bool>();

        readonly Action<int, IMessage> m_send;
        readonly Dictionary<int, Action<byte[]>> m_handlers = new Dictionary<int, Action<byte[]>>();
        /// <summary>What the features send once the role has entered the game (its bag, pets, tasks, ...).</summary>
        readonly List<Action> m_onEnter = new List<Action>();
        string m_username;
        Role m_role;

        public Role Role { get { return m_role; } }

        /// <summary>The number of the client's last numbered message, reported back in heartbeats.</summary>
        public int ReceivedNo;

        public GameSession(Action<int, IMessage> send)
        {
            m_send = send;
            RegisterWorld();
            RegisterBattle();
            RegisterRole();
            RegisterBag();
            RegisterPet();
            RegisterSocial();
            RegisterFamily();
            RegisterTrade();
            RegisterEvents();
            RegisterActivity();
            RegisterRecharge();
        }

        partial void RegisterWorld();
        partial void RegisterBattle();
        partial void RegisterRole();
        partial void RegisterBag();
        partial void RegisterPet();
        partial void RegisterSocial();
        partial void RegisterFamily();
        partial void RegisterTrade();
        partial void RegisterEvents();
        partial void RegisterActivity();
        partial void RegisterRecharge();
        /// <summary>The role's own numbers in the data that entering sends (SessionRole.cs).</summary>
        partial void FillPlayerInfo(PBPlayerInfo info);

        static readonly Random s_rnd = new Random();

        /// <summary>Draws one of the items at random, each as likely as its weight.</summary>
        static T PickByWeight<T>(IList<T> items, Func<T, int> weight)
        {
            int roll;
            lock (s_rnd) roll = s_rnd.Next(items.Sum(weight));
            return items.First(v => (roll -= weight(v)) < 0);
        }

        /// <summary>Sends AckTips with a ConfigTip id.</summary>
        void Tip(int tipId)
        {
            m_send(182, new AckTips { TipsId = tipId });
        }

        /// <summary>Answers request <paramref name="type"/> with <paramref name="handler"/> over its parsed body.</summary>
        void On<T>(int type, Action<T> handler) where T : IMessage, new()
        {
            m_handlers[type] = body => handler(Parse<T>(body));
        }

        /// <summary>Lets <paramref name="first"/> take the cases of request <paramref name="type"/> that it answers (returning true)
        /// before the feature that owns the request, whichever of the two registers first.</summary>
        void Before(int type, Func<byte[], bool> first)
        {
            m_firsts.Add((type, first));
        }

        readonly List<(int type, Func<byte[], bool> first)> m_firsts = new List<(int, Func<byte[], bool>)>();

        /// <summary>Sends a message to this session's client.</summary>
        public void Send(int type, IMessage msg)
        {
            m_send(type, msg);
        }

        static T Parse<T>(byte[] body) where T : IMessage, new()
        {
            var msg = new T();
            msg.MergeFrom(new CodedInputStream(body));
            return msg;
        }

        /// <summary>Answers one request; false when the client said it quits.</summary>
        public bool Handle(int type, byte[] body)
        {
            // A feature's handler first; the switch answers login, roles and the main city's first requests.
            foreach (var (t, first) in m_firsts)
                if (t == type && first(body))
                    return true;
            if (m_handlers.TryGetValue(type, out Action<byte[]> handler))
            {
                handler(body);
                return true;
            }
            switch (type)
            {
                case 100: Login(Parse<ReqLogin>(body)); break;
                case 102:
                    var names = new AckRandName();
                    var rnd = new Random();
                    for (int i = 0; i < 4; i++) names.Names.Add(s_names[rnd.Next(s_names.Length)] + rnd.Next(100, 999));
                    m_send(103, names);
                    break;
                case 104: Create(Parse<ReqCreatePlayer>(body)); break;
                case 106: m_send(107, new AckValidName { Code = NameRefused(Parse<ReqValidName>(body).Name) }); break;
                case 108:
                    m_username = Parse<ReqReLogin>(body).UserName;
                    Accounts.Roles.TryGetValue(m_username ?? "", out m_role);
                    m_send(109, new AckReLogin { Code = 0, RecvSequenceNo = ReceivedNo });
                    break;
                case 111: m_send(112, new AckHeart { RecvSequenceNo = ReceivedNo }); break;
                case 115:
                    m_send(116, new AckRoleLogin { Code = m_role == null ? 1 : 0 });
                    if (m_role != null) Enter(false);
                    break;
                case 117: return false;
                case 118:
                    if (m_username != null) Accounts.Roles.TryRemove(m_username, out _);
                    m_role = null;
                    m_send(119, new AckDelPlayer { Code = 0 });
                    break;
                // The main city's first requests.
                case 166:
                    var attrs = new AckPlayerAttr { Code = 0 };
                    foreach (int key in Parse<ReqPlayerAttr>(body).Options)
                        attrs.Attrs.Add(new KeyValueMap { AttrKey = key, AttrValue = AttrValue(key) });
                    m_send(167, attrs);
                    break;
                case 401: m_send(402, new AckUpdatePartner()); break;
                case 909: break;
                case 2401: m_send(2402, new AckFriendInfoList()); break;
                case 2701: m_send(2702, new AckQuestions()); break;
                case 2898: m_send(2899, new AckTikTokRewardState()); break;
                case 3901: m_send(3902, new AckGuideStepList()); break;
                case 3905: m_send(3906, new AckGuideElfInfo()); break;
                default:
                    Console.WriteLine("tcp: request {0} ({1}) not answered", type, (PBProtocol)type);
                    break;
            }
            return true;
        }

        void Login(ReqLogin req)
        {
            bool ok = req.UserName != null && Accounts.Sessions.TryGetValue(req.UserName, out string key) && key == req.SessionKey;
            long now = Accounts.NowSeconds();
            m_send(101, new AckLogin { Code = ok ? 0 : 1, Status = ok ? 1 : 0, TimeStamp = now, ServerId = Accounts.ServerId });
            if (!ok) return;
            m_username = req.UserName;
            m_send(120, new AckServiceTime { TimeStamp = now * 1000 });
            var list = new AckPlayerList();
            if (Accounts.Roles.TryGetValue(m_username, out m_role))
            {
                list.PlayList.Add(new PBSimplePlayerInfo
                {
                    RoleId = m_role.Id, RoleName = m_role.Name, Ani = m_role.Model, Level = 1,
                    Eye = m_role.Eye, Nose = m_role.Nose, Mouth = m_role.Mouth,
                    ServerId = Accounts.ServerId, ServerName = Accounts.ServerName,
                });
            }
            m_send(114, list);
        }

        /// <summary>0 when the name may be used; else 1001, the tip row for a name that is empty or another role's.</summary>
        int NameRefused(string name)
        {
            bool taken = false;
            foreach (var kv in Accounts.Roles) taken |= kv.Key != m_username && kv.Value.Name == name;
            return string.IsNullOrWhiteSpace(name) || taken ? 1001 : 0;
        }

        void Create(ReqCreatePlayer req)
        {
            int refused = m_username == null || m_role != null ? 1 : NameRefused(req.NickName);
            if (refused != 0)
            {
                m_send(105, new AckCreatePlayer { Code = refused });
                return;
            }
            m_role = new Role
            {
                Id = Accounts.NewRoleId(), Name = req.NickName, Model = req.Model,
                Eye = req.Eye ?? "", Nose = req.Nose ?? "", Mouth = req.Mouth ?? "",
                MapId = req.MapId, X = req.X, Y = req.Y,
                Vit = req.Vit, Str = req.Str, Tgh = req.Tgh, Dex = req.Dex,
                Earth = req.Earth, Water = req.Water, Fire = req.Fire, Wind = req.Wind,
            };
            Accounts.Roles[m_username] = m_role;
            m_send(105, new AckCreatePlayer
            {
                Code = 0, RoleId = m_role.Id, RoleName = m_role.Name, Level = 1,
                ServerId = Accounts.ServerId, ServerName = Accounts.ServerName, RoleCreateTime = (int)Accounts.NowSeconds(),
            });
            Enter(true);
        }

        /// <summary>The role's data, then the order to enter the game.</summary>
        void Enter(bool newCreate)
        {
            Role r = m_role;
            var info = new PBPlayerInfo
            {
                RoleId = r.Id, RoleName = r.Name, SceneId = r.MapId, Pox = r.X, Poy = r.Y, Direction = 0,
                MainServerId = Accounts.ServerId, MainServer = Accounts.ServerName, Ani = r.Model,
                Eye = r.Eye, Nose = r.Nose, Mouth = r.Mouth, Level = 1, Exp = 0, MaxExp = 100, Transmigration = r.Transmigration,
                Hp = 100, MaxHp = 100, Mp = 100, MaxMp = 100,
            };
            for (int key = 1; key <= 8; key++)
                info.Attributes.Add(new KeyValueMap { AttrKey = key, AttrValue = AttrValue(key) });
            FillPlayerInfo(info);
            m_send(150, new AckInitPlayerInfo { Playinfo = info });
            m_send(140, new AckEnterGame { NewCreate = newCreate });
            foreach (Action a in m_onEnter) a();
        }

        /// <summary>The base attributes by the keys that ConfigDefinitionVO names: vit 1, str 2, tgh 3, dex 4, earth 5, water 6, fire 7, wind 8.</summary>
        int AttrValue(int key)
        {
            Role r = m_role;
            if (r == null) return 0;
            if (r.Attrs.TryGetValue(key, out long kept)) return (int)kept;
            switch (key)
            {
                case 1: return r.Vit;
                case 2: return r.Str;
                case 3: return r.Tgh;
                case 4: return r.Dex;
                case 5: return r.Earth;
                case 6: return r.Water;
                case 7: return r.Fire;
                case 8: return r.Wind;
                default: return 0;
            }
        }
    }
}
