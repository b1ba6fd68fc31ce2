// Stands in for the game's server: the role's own numbers (attributes, money, level and exp), its settings and GM commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ILGame;
using ProtoVO;

namespace GameServer
{
    public partial class Role
    {
        /// <summary>Attribute key (ConfigDefinitionVO's keys, money kinds too) -> value, where it differs from the base fields.</summary>
        public readonly Dictionary<int, long> Attrs = new Dictionary<int, long>();
        public int Level = 1;
        public long Exp;
        /// <summary>System settings (PBSystemSettingType key -> value), as the client last set them.</summary>
        public readonly Dictionary<int, int> Settings = new Dictionary<int, int>();
        /// <summary>The password lock: null while none is set.</summary>
        public string Password, PasswordHint;
        /// <summary>Title ids won (ConfigTitle rows) and the one worn (0: none).</summary>
        public readonly List<int> Titles = new List<int>();
        public int WearLook, WearAttr;
        /// <summary>Skins and auras won (ConfigSkin rows of type 0 and 1), and the ones worn for the look and for the attributes (0: none).</summary>
        public readonly List<int> Skins = new List<int>(), Auras = new List<int>();
        public int WearSkin, WearSkinAttr, WearAura, WearAuraAttr;
        /// <summary>Unlocked point plans (ConfigAttributePoint ids: below 200 nature, earth/water/fire/wind; else talent, vit/str/tgh/dex).</summary>
        public readonly Dictionary<int, Plan> Plans = new Dictionary<int, Plan>();
        public int NaturePlan, TalentPlan;
        /// <summary>The automatic points: the ConfigAutoAddPoint/ConfigPointScheme id (-1 custom, 0 none) and the vit/str/tgh/dex weights.</summary>
        public int AutoId;
        public int[] AutoWeights = new int[4];
        public bool AutoAddSetting;
        /// <summary>Practice tracks (buff_target * 100 + typesort): the ConfigPractice row reached and the exp toward its bar.</summary>
        public readonly Dictionary<int, int[]> Practice = new Dictionary<int, int[]>();
        /// <summary>Answers to the surveys (ConfigFeatureTeasers id -> the options chosen and the edits left).</summary>
        public readonly Dictionary<int, PBVoteInfo> Votes = new Dictionary<int, PBVoteInfo>();
        /// <summary>The battle settings (SettingFightingType key -> the item as the client last saved it).</summary>
        public readonly Dictionary<int, SettingItemInfo> FightSettings = new Dictionary<int, SettingItemInfo>();
    }

    public class Plan
    {
        public string Name = "";
        public int[] Values = new int[4];
    }

    public partial class GameSession
    {
        /// <summary>Free attribute points that each level gained gives (the stand-in's own rule; no table holds it).</summary>
        const int PointsPerLevel = 4;
        /// <summary>Codes of the refusals, shown by the client through ConfigTip.</summary>
        const int CodeNoPoints = 1102, CodeNoItem = 1103, CodeWrongPassword = 1104, CodePracticeShort = 1105, CodeNoTitle = 1106,
            CodePlanUnlocked = 1107, CodePlanLocked = 1108;

        static readonly Dictionary<string, object> s_rows = new Dictionary<string, object>();
        bool m_gmHooked;

        /// <summary>
        /// Changes one attribute of the role (money is one, by the key that the client reads); false, changing
        /// nothing, when it would fall below 0. Other features pay and give money through this. The client is told
        /// with AckUpdatePlayerInfo (151), which RoleData.Update merges into its attributes.
        /// </summary>
        public bool ChangeAttr(int key, long delta)
        {
            Role r = m_role;
            if (r == null) return false;
            long now = AttrValue(key) + delta;
            if (now < 0) return false;
            r.Attrs[key] = now;
            SendAttrs();
            return true;
        }

        /// <summary>Gives the role exp (rewards of tasks, battles, ...), raising its level by the ConfigExp rows.</summary>
        public void AddExp(long exp)
        {
            Role r = m_role;
            if (r == null || exp <= 0) return;
            r.Exp += exp;
            int levels = 0;
            while (ExpRow(r.Level) is ConfigExpVO row && ExpRow(r.Level + 1) != null && r.Exp >= row.exp)
            {
                r.Exp -= row.exp;
                r.Level++;
                levels++;
            }
            if (levels > 0)
            {
                int gained = levels * PointsPerLevel, sum = 0;
                foreach (int w in r.AutoWeights) sum += w;
                // With automatic points on, the points gained go by the weights (the rest of the division to vit).
                if (sum > 0 && r.AutoId != 0)
                {
                    int given = 0;
                    for (int i = 3; i >= 0; i--)
                    {
                        int add = i == 0 ? gained - given : gained * r.AutoWeights[i] / sum;
                        r.Attrs[i + 1] = AttrValue(i + 1) + add;
                        given += add;
                    }
                }
                else r.Attrs[ConfigDefinitionVO.freepoint] = AttrValue(ConfigDefinitionVO.freepoint) + gained;
            }
            var info = new PBPlayerInfo { Level = r.Level, Exp = r.Exp, MaxExp = ExpRow(r.Level)?.exp ?? 0 };
            AddAttrs(info.Attributes);
            m_send(151, new AckUpdatePlayerInfo { Playinfo = info });
        }

        partial void FillPlayerInfo(PBPlayerInfo info)
        {
            Role r = m_role;
            if (r.Plans.Count == 0)
            {
                // The first plan of each kind comes unlocked and in use, holding the elements chosen at creation.
                r.Plans[101] = new Plan { Values = new[] { AttrValue(5), AttrValue(6), AttrValue(7), AttrValue(8) } };
                r.Plans[201] = new Plan();
                r.NaturePlan = 101;
                r.TalentPlan = 201;
            }
            info.Level = r.Level;
            info.Exp = r.Exp;
            info.MaxExp = ExpRow(r.Level)?.exp ?? 0;
            info.TitleId = r.WearLook;
            info.TalentsScheme = Scheme();
            info.StoneCoin = AttrValue(ConfigDefinitionVO.stone_coin);
            info.ShellCoin = AttrValue(ConfigDefinitionVO.shell);
            FillPlans(info);
            info.Attributes.Clear();
            AddAttrs(info.Attributes);
            foreach (KeyValueMap kv in info.Attributes)
            {
                if (kv.AttrKey == ConfigDefinitionVO.maxHp) info.MaxHp = info.Hp = kv.AttrValue;
                if (kv.AttrKey == ConfigDefinitionVO.maxMp) info.MaxMp = info.Mp = kv.AttrValue;
            }
        }

        partial void RegisterRole()
        {
            // The attribute panel: every attribute, since the client zeroes the ones left out.
            On<ReqPlayerAttr>(166, req =>
            {
                var ack = new AckPlayerAttr { Code = 0 };
                AddAttrs(ack.Attrs);
                m_send(167, ack);
            });
            On<ReqAddPoint>(152, AddPoint);
            On<ReqModifyNickName>(156, Rename);
            On<ReqSystemSettingItem>(702, req =>
            {
                if (m_role == null) return;
                m_role.Settings[req.Key] = req.Value;
                Console.WriteLine("tcp: setting {0} = {1}", req.Key, req.Value);
                m_send(703, new AckSystemSettingItem { Code = 0 });
            });
            On<ReqConfirmPwdLock>(720, req => SetPassword(null, req.Password, req.PointOut));
            On<ReqConfirmPwdModifyPwd>(723, req => SetPassword(req.OldPwd, req.Password, req.PointOut));
            On<ReqConfirmPwdUnLock>(722, req => SetPassword(req.Password, null, null));
            On<ReqConfirmPwdVerify>(724, req =>
            {
                if (m_role?.Password != null && req.Password == m_role.Password) m_send(725, new AckConfirmPwdVerify());
                else m_send(182, new AckTips { TipsId = CodeWrongPassword });
            });
            On<ReqWearTitle>(170, req =>
            {
                if (m_role == null) return;
                if (req.TitleId != 0 && !m_role.Titles.Contains(req.TitleId))
                {
                    Tip(CodeNoTitle);
                    return;
                }
                if (req.WearType == 0) m_role.WearLook = req.TitleId;
                else m_role.WearAttr = req.TitleId;
                SendTitles();
            });
            On<ReqPointInfo>(171, req => SendPointInfo());
            // The hp/mp pools: the items sent, of the type's row in ConfigAllControlVO.bloodPools, fill it by their ConfigItem argument.
            On<ReqBloodPoolUseItems>(194, req =>
            {
                bool used = false;
                foreach (KeyValueMap kv in req.Items)
                    if (PoolOf(kv.AttrKey) == req.Type) used |= FillPool(kv.AttrKey, Math.Min(kv.AttrValue, m_role.ItemCount(kv.AttrKey)), true);
                if (!used) Tip(CodeNoItem);
            });
            // The bag's use (308) of a pool item fills its pool; of the nature re-set item (ConfigAllControlVO.assignment),
            // sets the elements sent with it on the nature plan in use, when they share out the birth points.
            Before(308, body =>
            {
                var req = Parse<ReqUseItem>(body);
                int slot = m_role == null ? -1 : SlotOf(m_role.Bag, req.Index, req.Id);
                int id = slot < 0 ? 0 : m_role.Bag[slot].ConfigId;
                ItemUseParam p = req.Param;
                bool nature = id == ConfigAllControlVO.assignment[0, 0];
                if (!nature && PoolOf(id) == 0) return false;
                if (nature && (p == null || p.Earth < 0 || p.Water < 0 || p.Fire < 0 || p.Wind < 0 || p.Earth + p.Water + p.Fire + p.Wind != ConfigAllControlVO.birth_natural))
                {
                    m_send(309, new AckUseItem { Code = CodeNoItem });
                    return true;
                }
                long before = m_role.ItemCount(id);
                m_handlers[308](body);
                int spent = (int)(before - m_role.ItemCount(id));
                if (spent > 0 && !nature) FillPool(id, spent, false);
                if (spent > 0 && nature)
                {
                    int[] v = { p.Earth, p.Water, p.Fire, p.Wind };
                    m_role.Plans[m_role.NaturePlan].Values = v;
                    for (int i = 0; i < 4; i++) m_role.Attrs[5 + i] = v[i];
                    Console.WriteLine("tcp: nature plan {0} = {1}", m_role.NaturePlan, string.Join(",", v));
                    SendPlans();
                }
                return true;
            });
            // A new look (a ConfigRoleModel row) for one change-role item (ConfigAllControlVO.changeRoleId).
            On<ReqModifyLooks>(154, req =>
            {
                bool ok = m_role != null && Row<ConfigRoleModelVO>("ConfigRoleModel", req.Model, v => v.id) != null
                    && Array.IndexOf(ConfigAllControlVO.changeRoleId, req.ItemConfigId) >= 0 && ChangeItem(req.ItemConfigId, -1);
                if (ok)
                {
                    m_role.Model = req.Model;
                    m_role.Eye = req.Eye ?? "";
                    m_role.Nose = req.Nose ?? "";
                    m_role.Mouth = req.Mouth ?? "";
                    Console.WriteLine("tcp: look {0}", req.Model);
                    m_send(151, new AckUpdatePlayerInfo { Playinfo = new PBPlayerInfo { Ani = m_role.Model, Eye = m_role.Eye, Nose = m_role.Nose, Mouth = m_role.Mouth } });
                }
                m_send(155, new AckModifyLooks { Code = ok ? 0 : CodeNoItem });
            });
            // A red dot seen (the decorate window's skin and aura tabs, the bag's): it goes off.
            On<ReqOpReddot>(181, req =>
            {
                var ack = new AckReddot();
                ack.Reddots.Add(new PBReddot { UiId = req.Id, State = 0 });
                m_send(184, ack);
            });
            // The battle settings: the items sent are kept, each by its key.
            On<ReqFightingSettingItem>(711, req =>
            {
                if (m_role == null) return;
                foreach (SettingItemInfo item in req.Item) m_role.FightSettings[item.Key] = item;
                Console.WriteLine("tcp: battle settings {0}", string.Join(" ", req.Item.Select(i => i.Key + "=" + (i.State ? 1 : 0) + "," + i.Value1)));
                m_send(712, new AckFightingSettingItem { Code = 0 });
            });
            On<ReqVoteNotice>(7502, Vote);
            On<ReqPracticePage>(3920, req => SendPractice(false));
            On<ReqPracticeLvUp>(3921, PracticeLvUp);
            // Skins and auras: op 0 wears the look, 1 the attributes; id 0 takes it off; only one won is worn.
            On<ReqWearSkin>(164, req =>
            {
                if (m_role == null || (req.SkinId != 0 && !m_role.Skins.Contains(req.SkinId))) return;
                if (req.Op == 0) m_role.WearSkin = req.SkinId;
                else m_role.WearSkinAttr = req.SkinId;
                SendSkins();
            });
            On<ReqWearAura>(165, req =>
            {
                if (m_role == null || (req.AuraId != 0 && !m_role.Auras.Contains(req.AuraId))) return;
                if (req.Op == 0) m_role.WearAura = req.AuraId;
                else m_role.WearAuraAttr = req.AuraId;
                SendSkins();
            });
            // The automatic points: a preset/scheme id with its weights, or all zeros to clear.
            On<ReqAutoPointOpen>(158, req =>
            {
                if (m_role == null) return;
                m_role.AutoId = req.ConfigId;
                m_role.AutoWeights = new[] { req.Vit, req.Str, req.Tgh, req.Dex };
                // A point scheme (AddPointPlanWindow) comes as its id alone: its weights are its row's.
                if (req.Vit + req.Str + req.Tgh + req.Dex == 0 && Row<ConfigPointSchemeVO>("ConfigPointScheme", req.ConfigId, v => v.ID) is ConfigPointSchemeVO row)
                    foreach (List<int> kv in row.scheme)
                        if (kv.Count > 1 && kv[0] >= 1 && kv[0] <= 4) m_role.AutoWeights[kv[0] - 1] = kv[1];
                SendAutoPoint();
                m_send(159, new AckAutoPointOpen { Code = 0 });
            });
            On<ReqAutoPointRest>(160, req =>
            {
                if (m_role == null) return;
                m_role.AutoId = 0;
                m_role.AutoWeights = new int[4];
                SendAutoPoint();
                m_send(161, new AckAutoPointRest { Code = 0 });
            });
            On<ReqSettingAutoAddPoint>(195, req =>
            {
                if (m_role == null) return;
                m_role.AutoAddSetting = req.State;
                m_send(196, new AckSettingAutoAddPoint { State = req.State });
            });
            // Nature plans: 1 unlocks (for needMoney), 2 and 3 switch (for change); the four elements, when sent, are the plan's.
            On<ReqSxPoint>(173, req =>
            {
                int[] values = req.Earth + req.Water + req.Fire + req.Wind > 0 ? new[] { req.Earth, req.Water, req.Fire, req.Wind } : null;
                int code = PlanOp(req.SxUsed, req.Status == 2 ? 3 : req.Status, values);
                m_send(174, new AckSxPoint { Code = code });
            });
            // Talent plans: 1 unlocks, 2 switches.
            On<ReqAdPoint>(175, req => m_send(176, new AckAdPoint { Code = PlanOp(req.AdUsed, req.Status == 2 ? 3 : req.Status, null) }));
            On<ReqPointName>(177, req =>
            {
                bool ok = m_role != null && m_role.Plans.TryGetValue(req.Index, out Plan plan) && !string.IsNullOrWhiteSpace(req.PointName);
                if (ok)
                {
                    m_role.Plans[req.Index].Name = req.PointName.Trim();
                    SendPlans();
                }
                m_send(178, new AckPointName { Code = ok ? 0 : NameRefused("") });
            });
            m_onEnter.Add(() =>
            {
                SendSettings();
                SendFightSettings();
                SendPassword();
                SendTitles();
                SendSkins();
                SendAutoPoint();
                m_send(196, new AckSettingAutoAddPoint { State = m_role.AutoAddSetting });
                if (m_role.Votes.Count > 0) SendVotes();
                HookGm();
            });
        }

        /// <summary>Spends free points on the four base attributes; more than the role has free is refused.</summary>
        void AddPoint(ReqAddPoint req)
        {
            int sum = req.Vit + req.Str + req.Tgh + req.Dex;
            bool ok = m_role != null && req.Vit >= 0 && req.Str >= 0 && req.Tgh >= 0 && req.Dex >= 0
                && sum > 0 && sum <= AttrValue(ConfigDefinitionVO.freepoint);
            if (ok)
            {
                int[] add = { req.Vit, req.Str, req.Tgh, req.Dex };
                for (int i = 0; i < 4; i++) m_role.Attrs[i + 1] = AttrValue(i + 1) + add[i];
                m_role.Attrs[ConfigDefinitionVO.freepoint] = AttrValue(ConfigDefinitionVO.freepoint) - sum;
                SendAttrs();
            }
            if (!ok) m_send(182, new AckTips { TipsId = CodeNoPoints });
            m_send(153, new AckAddPoint { Code = ok ? 0 : CodeNoPoints });
        }

        /// <summary>Renames the role for one rename item; an empty or taken name changes nothing.</summary>
        void Rename(ReqModifyNickName req)
        {
            string name = (req.Name ?? "").Trim();
            int code = m_role == null ? CodeNoItem : NameRefused(name);
            if (code == 0 && (Array.IndexOf(ConfigAllControlVO.changeNameId, req.ItemConfigId) < 0 || !ChangeItem(req.ItemConfigId, -1)))
                code = CodeNoItem;
            if (code == 0)
            {
                m_role.Name = name;
                m_send(151, new AckUpdatePlayerInfo { Playinfo = new PBPlayerInfo { RoleName = name } });
            }
            m_send(157, new AckModifyNickName { Code = code });
        }

        /// <summary>Unlocks (op 1) or switches to (op 3, setting the elements when given) a point plan.</summary>
        int PlanOp(int id, int op, int[] values)
        {
            ConfigAttributePointVO cfg = Row<ConfigAttributePointVO>("ConfigAttributePoint", id, v => v.ID);
            Role r = m_role;
            if (r == null || cfg == null) return CodePlanLocked;
            bool unlocked = r.Plans.ContainsKey(id);
            if (op == 1)
            {
                if (unlocked) return CodePlanUnlocked;
                if (r.Level < cfg.needLevel) return TipLevelLow;
                if (!Pay(cfg.needMoney)) return ErrNoMoney;
                r.Plans[id] = new Plan();
                if (values != null) r.Plans[id].Values = values;
            }
            else if (op == 3)
            {
                bool isNature = id < 200;
                if (!unlocked) return CodePlanLocked;
                if (id != (isNature ? r.NaturePlan : r.TalentPlan) && !Pay(cfg.change)) return ErrNoMoney;
                if (values != null) r.Plans[id].Values = values;
                if (isNature)
                {
                    r.NaturePlan = id;
                    int[] v = r.Plans[id].Values;
                    // The elements of the plan in use are the role's: earth 5, water 6, fire 7, wind 8.
                    for (int i = 0; i < 4; i++) r.Attrs[5 + i] = v[i];
                }
                else if (id != r.TalentPlan)
                {
                    // Each talent plan keeps the points spent on vit/str/tgh/dex: the one left keeps the role's, the one taken gives its own back.
                    int[] spent = new int[4], next = r.Plans[id].Values;
                    int free = AttrValue(ConfigDefinitionVO.freepoint);
                    for (int i = 0; i < 4; i++) free += spent[i] = AttrValue(i + 1) - Base(i + 1);
                    r.Plans[r.TalentPlan].Values = spent;
                    for (int i = 0; i < 4; i++)
                    {
                        r.Attrs[i + 1] = Base(i + 1) + next[i];
                        free -= next[i];
                    }
                    r.Attrs[ConfigDefinitionVO.freepoint] = free;
                    r.TalentPlan = id;
                }
            }
            else return CodePlanLocked;
            SendPlans();
            return 0;
        }

        /// <summary>Pays a cost [id, count]: currencies (ids ending in 1, the coin category that FGUIUtils.ParseItemCategory reads) from the attributes, else items.</summary>
        bool Pay(List<int> cost)
        {
            if (cost == null || cost.Count < 2) return true;
            return cost[0] % 10 == 1 ? ChangeAttr(cost[0], -cost[1]) : ChangeItem(cost[0], -cost[1]);
        }

        void SendAutoPoint()
        {
            Role r = m_role;
            var cfg = new AckAutoPointConfig { ConfigId = r.AutoId };
            for (int i = 0; i < 4; i++) cfg.Attributes.Add(new KeyValueMap { AttrKey = i + 1, AttrValue = r.AutoWeights[i] });
            m_send(162, cfg);
            var info = new PBPlayerInfo { TalentsScheme = Scheme() };
            m_send(151, new AckUpdatePlayerInfo { Playinfo = info });
        }

        PBTalentsScheme Scheme()
        {
            Role r = m_role;
            int id = Row<ConfigPointSchemeVO>("ConfigPointScheme", r.AutoId, v => v.ID) == null ? 0 : r.AutoId;
            return new PBTalentsScheme { SchemeId = id, Vit = r.AutoWeights[0], Str = r.AutoWeights[1], Tgh = r.AutoWeights[2], Dex = r.AutoWeights[3] };
        }

        void SendPlans()
        {
            var info = new PBPlayerInfo();
            FillPlans(info);
            AddAttrs(info.Attributes);
            m_send(151, new AckUpdatePlayerInfo { Playinfo = info });
            SendPointInfo();
        }

        void FillPlans(PBPlayerInfo info)
        {
            Role r = m_role;
            foreach (var kv in r.Plans)
            {
                int[] v = kv.Value.Values;
                if (kv.Key < 200)
                    info.ElementSchemes.Add(new PBElementScheme { Id = kv.Key, Name = kv.Value.Name, Earth = v[0], Water = v[1], Fire = v[2], Wind = v[3] });
                else
                    info.TalentAllocationSchemes.Add(new PBTalentAllocationScheme
                    {
                        Id = kv.Key, Name = kv.Value.Name, TalentsScheme = new PBTalentsScheme(),
                        Vit = TalentPoints(kv.Key, 1), Str = TalentPoints(kv.Key, 2), Tgh = TalentPoints(kv.Key, 3), Dex = TalentPoints(kv.Key, 4),
                    });
            }
            info.EnableElementSchemeId = r.NaturePlan;
            info.EnableTalentAllocationSchemeId = r.TalentPlan;
        }

        /// <summary>The three nature (101-103) and three talent (201-203) plans of the role screen's plan page.</summary>
        void SendPointInfo()
        {
            Role r = m_role;
            if (r == null) return;
            var ack = new AckPointInfo { SxUsed = r.NaturePlan, AdUsed = r.TalentPlan };
            for (int i = 0; i < 3; i++)
            {
                r.Plans.TryGetValue(101 + i, out Plan n);
                r.Plans.TryGetValue(201 + i, out Plan t);
                var sx = i == 0 ? ack.SxAttrs1 : i == 1 ? ack.SxAttrs2 : ack.SxAttrs3;
                var ad = i == 0 ? ack.AdAttrs1 : i == 1 ? ack.AdAttrs2 : ack.AdAttrs3;
                for (int k = 0; k < 4; k++)
                {
                    sx.Add(new KeyValueMap { AttrKey = 5 + k, AttrValue = n?.Values[k] ?? 0 });
                    ad.Add(new KeyValueMap { AttrKey = 1 + k, AttrValue = t == null ? 0 : TalentPoints(201 + i, 1 + k) });
                }
                string sxName = PlanName(101 + i, n), adName = PlanName(201 + i, t);
                int sxState = n == null ? 1 : 0, adState = t == null ? 1 : 0;
                if (i == 0) { ack.SxName1 = sxName; ack.AdName1 = adName; }
                if (i == 1) { ack.SxName2 = sxName; ack.SxState2 = sxState; ack.AdName2 = adName; ack.AdState2 = adState; }
                if (i == 2) { ack.SxName3 = sxName; ack.SxState3 = sxState; ack.AdName3 = adName; ack.AdState3 = adState; }
            }
            m_send(172, ack);
        }

        /// <summary>A plan's name: the one it was given, else its ConfigAttributePoint row's.</summary>
        static string PlanName(int id, Plan plan) =>
            string.IsNullOrEmpty(plan?.Name) ? Text(Row<ConfigAttributePointVO>("ConfigAttributePoint", id, v => v.ID)?.name ?? 0) : plan.Name;

        /// <summary>A base attribute (1-4) of talent plan id: the role's for the plan in use, else the creation's and the plan's spent points.</summary>
        int TalentPoints(int id, int key) => id == m_role.TalentPlan ? AttrValue(key) : Base(key) + m_role.Plans[id].Values[key - 1];

        int Base(int key) => key == 1 ? m_role.Vit : key == 2 ? m_role.Str : key == 3 ? m_role.Tgh : m_role.Dex;

        void SetPassword(string old, string password, string hint)
        {
            Role r = m_role;
            if (r == null) return;
            if (r.Password != old)
            {
                m_send(182, new AckTips { TipsId = CodeWrongPassword });
                return;
            }
            r.Password = string.IsNullOrEmpty(password) ? null : password;
            r.PasswordHint = r.Password == null ? null : hint;
            SendPassword();
        }

        void SendPassword()
        {
            m_send(721, new AckConfirmPwdInfo { Status = m_role.Password == null ? 0 : 1, PointOut = m_role.PasswordHint ?? "" });
        }

        void SendSettings()
        {
            var ack = new AckSystemSetting();
            foreach (var kv in m_role.Settings) ack.Items.Add(new KeyValueMap { AttrKey = kv.Key, AttrValue = kv.Value });
            m_send(701, ack);
        }

        /// <summary>
        /// The battle settings (AckFightingSetting 710): every SettingFightingType key; a new role's are the client's own defaults
        /// (SettingModel.GetRoleAutoFightData, GetPetAutoFightData): the role attacks (11), the pet uses its attack (1), all off.
        /// </summary>
        void SendFightSettings()
        {
            var fs = m_role.FightSettings;
            if (fs.Count == 0)
                foreach (int key in new[] { 1, 2, 3, 4, 5, 10, 11, 12, 13, 14, 15, 16, 17, 18 })
                    fs[key] = new SettingItemInfo { Key = key, Value1 = key == 10 || key == 11 ? 11 : key == 12 || key == 13 ? 1 : 0 };
            var ack = new AckFightingSetting();
            ack.Items.AddRange(fs.Values);
            m_send(710, ack);
        }

        /// <summary>The pool type (1 hp, 2 mp) whose row of ConfigAllControlVO.bloodPools holds the item, or 0.</summary>
        static int PoolOf(int itemId)
        {
            for (int i = 0; i < ConfigAllControlVO.bloodPools.GetLength(0); i++)
                for (int j = 1; j < ConfigAllControlVO.bloodPools.GetLength(1); j++)
                    if (itemId != 0 && ConfigAllControlVO.bloodPools[i, j] == itemId) return ConfigAllControlVO.bloodPools[i, 0];
            return 0;
        }

        /// <summary>Fills the pool of count pool items by their ConfigItem argument each, taking them from the bag when take; false when nothing is filled.</summary>
        bool FillPool(int itemId, long count, bool take)
        {
            ConfigItemVO vo = Row<ConfigItemVO>("ConfigItem", itemId, v => v.id);
            if (vo == null || !int.TryParse(vo.argument, out int each) || count <= 0 || take && !ChangeItem(itemId, -count)) return false;
            return ChangeAttr(PoolOf(itemId) == 1 ? ConfigDefinitionVO.hpPool : ConfigDefinitionVO.mpPool, each * count);
        }

        void SendSkins()
        {
            Role r = m_role;
            var ack = new AckSkinInfo { WearSkinId = r.WearSkin, WearSkinAttriId = r.WearSkinAttr, WearAuraId = r.WearAura, WearAuraAttriId = r.WearAuraAttr };
            foreach (int id in r.Skins) ack.ActSkins.Add(new PBSkin { Id = id, RemainTime = -1 });
            foreach (int id in r.Auras) ack.ActAuras.Add(new PBSkin { Id = id, RemainTime = -1 });
            m_send(163, ack);
        }

        void SendTitles()
        {
            var ack = new AckTitleInfo { WearLook = m_role.WearLook, WearAttr = m_role.WearAttr };
            var titles = ack.AckTitles;
            foreach (int id in m_role.Titles) titles.Add(new KeyValueMap { AttrKey = id, AttrValue = 0 });
            m_send(169, ack);
        }

        /// <summary>Tells the client all of the role's attributes.</summary>
        void SendAttrs()
        {
            var info = new PBPlayerInfo { StoneCoin = AttrValue(ConfigDefinitionVO.stone_coin), ShellCoin = AttrValue(ConfigDefinitionVO.shell) };
            AddAttrs(info.Attributes);
            m_send(151, new AckUpdatePlayerInfo { Playinfo = info });
        }

        /// <summary>The base and kept attributes, and those derived from the base points by the client's own formulas (as AddPointWindow shows them).</summary>
        void AddAttrs(Google.Protobuf.Collections.RepeatedField<KeyValueMap> list)
        {
            var keys = new SortedSet<int> { 1, 2, 3, 4, 5, 6, 7, 8, ConfigDefinitionVO.freepoint };
            keys.UnionWith(m_role.Attrs.Keys);
            foreach (int key in keys) list.Add(new KeyValueMap { AttrKey = key, AttrValue = AttrValue(key) });
            int vit = AttrValue(1), str = AttrValue(2), tgh = AttrValue(3), dex = AttrValue(4);
            int hp = Utils.GetHp(vit, str, tgh, dex);
            list.Add(new KeyValueMap { AttrKey = ConfigDefinitionVO.maxHp, AttrValue = hp });
            list.Add(new KeyValueMap { AttrKey = ConfigDefinitionVO.hp, AttrValue = hp });
            list.Add(new KeyValueMap { AttrKey = ConfigDefinitionVO.maxMp, AttrValue = 100 });
            list.Add(new KeyValueMap { AttrKey = ConfigDefinitionVO.mp, AttrValue = 100 });
            list.Add(new KeyValueMap { AttrKey = ConfigDefinitionVO.attack, AttrValue = Utils.GetAttack(vit, str, tgh, dex) });
            list.Add(new KeyValueMap { AttrKey = ConfigDefinitionVO.def, AttrValue = Utils.GetDef(vit, str, tgh, dex) });
            list.Add(new KeyValueMap { AttrKey = ConfigDefinitionVO.quick, AttrValue = Utils.GetQuick(vit, str, tgh, dex) });
        }

        /// <summary>
        /// GM commands come as chat text (ReqChat 1295): "@bag id,count", "@player key,delta", "@exp,n", "@level,n", "@title,id", "@skin,id", "@rebirth,n".
        /// Hooked once the role is in, around whatever chat handler the other features registered.
        /// </summary>
        void HookGm()
        {
            if (m_gmHooked) return;
            m_gmHooked = true;
            m_handlers.TryGetValue(1295, out Action<byte[]> chat);
            m_handlers[1295] = body =>
            {
                if (!Gm(Parse<ReqChat>(body).Content ?? "")) chat?.Invoke(body);
            };
        }

        /// <summary>Carries out a GM command on the role's state; false when the text is no command.</summary>
        public bool Gm(string text)
        {
            if (!text.StartsWith("@")) return false;
            int cut = text.IndexOfAny(new[] { ' ', ',' });
            string cmd = cut < 0 ? text : text.Substring(0, cut);
            var args = new List<long>();
            if (cut >= 0)
                foreach (string part in text.Substring(cut + 1).Split(','))
                    if (long.TryParse(part.Trim(), out long v)) args.Add(v);
            Console.WriteLine("tcp: GM {0} [{1}]", cmd, string.Join(",", args));
            switch (cmd)
            {
                // An id that no ConfigItem row holds (items and currencies alike) is no item: nothing is given.
                case "@bag": if (args.Count == 2 && BagTables.Items.ContainsKey((int)args[0])) ChangeItem((int)args[0], args[1]); break;
                case "@player": if (args.Count == 2) ChangeAttr((int)args[0], args[1]); break;
                case "@exp": if (args.Count == 1) AddExp(args[0]); break;
                // The code's test payment typed in the chat line: answered unpaid, as ReqPayTest is.
                case "@recharge": m_send(182, new AckTips { TipsId = TipUnpaid, TipsContent = "" }); break;
                case "@rebirth":
                    if (args.Count != 1 || m_role == null) break;
                    m_role.Transmigration = (int)args[0];
                    m_send(151, new AckUpdatePlayerInfo { Playinfo = new PBPlayerInfo { Transmigration = m_role.Transmigration } });
                    break;
                case "@title":
                    if (args.Count == 1 && m_role != null && Row<ConfigTitleVO>("ConfigTitle", (int)args[0], v => v.id) != null && !m_role.Titles.Contains((int)args[0]))
                    {
                        m_role.Titles.Add((int)args[0]);
                        SendTitles();
                    }
                    break;
                case "@skin":
                    if (args.Count == 1 && m_role != null && Row<ConfigSkinVO>("ConfigSkin", (int)args[0], v => v.id) is ConfigSkinVO skin)
                    {
                        List<int> won = skin.type == 0 ? m_role.Skins : m_role.Auras;
                        if (!won.Contains(skin.id)) won.Add(skin.id);
                        SendSkins();
                    }
                    break;
                case "@level":
                    if (args.Count != 1 || m_role == null) break;
                    long need = -m_role.Exp;
                    for (int lv = m_role.Level; lv < m_role.Level + args[0]; lv++) need += ExpRow(lv)?.exp ?? 0;
                    AddExp(need);
                    break;
            }
            return true;
        }

        static List<ConfigPracticeVO> s_practice;
        static List<ConfigPracticeVO> PracticeRows => s_practice ?? (s_practice = Platform.Rows<ConfigPracticeVO>("ConfigPractice", (vo, br) => vo.readFromBytes(br)));
        static ConfigPracticeVO PracticeRow(ConfigPracticeVO of, int level) => PracticeRows.Find(v => v.buff_target == of.buff_target && v.typesort == of.typesort && v.level == level);

        /// <summary>The practice page: each track of the role and its pets, starting at the track's first ConfigPractice row (rows go by level).</summary>
        void SendPractice(bool breach)
        {
            Role r = m_role;
            if (r == null) return;
            var ack = new AckPracticePage { IsBreach = breach };
            foreach (ConfigPracticeVO row in PracticeRows)
            {
                int key = row.buff_target * 100 + row.typesort;
                if (!r.Practice.ContainsKey(key)) r.Practice[key] = new[] { row.id, 0 };
            }
            foreach (var kv in r.Practice)
                ack.Infos.Add(new PBPracticeInfo { EffectType = kv.Key / 100, Additiontype = kv.Key % 100, ConfigId = kv.Value[0], Exp = kv.Value[1] });
            m_send(3922, ack);
        }

        /// <summary>
        /// Practice: below the bar, the chosen item (or every item in turn, upAll) adds its ConfigAllControl exp for
        /// upgrade_money[0] stone coins per exp unit; at the bar, the breakthrough pays upgrade_money[1] and upgrade_stuff and
        /// moves to the next level's row by success_probability (sure with the protecting successProp). Short: refused.
        /// </summary>
        void PracticeLvUp(ReqPracticeLvUp req)
        {
            Role r = m_role;
            ConfigPracticeVO row = PracticeRows.Find(v => v.id == req.ConfigId);
            if (r == null || row == null || !r.Practice.TryGetValue(row.buff_target * 100 + row.typesort, out int[] t) || t[0] != row.id) return;
            int coin = ConfigDefinitionVO.stone_coin, code = 0;
            bool breach = t[1] >= row.upneedexe;
            if (breach)
            {
                ConfigPracticeVO next = PracticeRow(row, row.level + 1);
                long money = row.upgrade_money.Count > 1 ? row.upgrade_money[1] : 0;
                bool stuff = row.upgrade_stuff.Count > 1, prop = req.UseUpProp && row.successProp.Count > 1;
                if (next == null || AttrValue(coin) < money || stuff && r.ItemCount(row.upgrade_stuff[0]) < row.upgrade_stuff[1]
                    || prop && r.ItemCount(row.successProp[0]) < row.successProp[1]) code = CodePracticeShort;
                else
                {
                    ChangeAttr(coin, -money);
                    if (stuff) ChangeItem(row.upgrade_stuff[0], -row.upgrade_stuff[1]);
                    if (prop) ChangeItem(row.successProp[0], -row.successProp[1]);
                    if (prop || s_rnd.Next(100) < row.success_probability) { t[0] = next.id; t[1] = 0; }
                    else code = 2021;
                }
            }
            else
            {
                var items = new List<int>(ConfigAllControlVO.Cultivationexe.Keys);
                if (!req.UpAll) items = new List<int> { req.PropId };
                else items.Sort();
                bool added = false;
                foreach (int item in items)
                    while (t[1] < row.upneedexe && ConfigAllControlVO.Cultivationexe.TryGetValue(item, out int exp) && r.ItemCount(item) > 0
                        && row.upgrade_money.Count > 0 && ChangeAttr(coin, -(long)exp / ConfigAllControlVO.CultivationLevelupEXE * row.upgrade_money[0]))
                    {
                        ChangeItem(item, -1);
                        t[1] += exp;
                        added = true;
                        if (!req.UpAll) break;
                    }
                if (!added) code = CodePracticeShort;
            }
            m_send(3923, new AckPracticeLvUp { Code = code, IsBreach = breach });
            SendPractice(breach && code != CodePracticeShort);
        }

        /// <summary>
        /// A notice's survey answer (AdviseWindow): options of the row's own; the first answer gives the row's reward, and it may
        /// be changed submitMax - 1 times. The client hears the role's answers (7501), then whether this one was taken.
        /// </summary>
        void Vote(ReqVoteNotice req)
        {
            if (m_role == null) return;
            var row = Row<ConfigFeatureTeasersVO>("ConfigFeatureTeasers", req.ConfigId, v => v.ID);
            m_role.Votes.TryGetValue(req.ConfigId, out PBVoteInfo had);
            bool ok = row != null && req.Option.Count > 0 && req.Option.All(row.option.Contains) && (had == null ? row.submitMax > 0 : had.CanEditCount > 0);
            if (ok)
            {
                var info = new PBVoteInfo { ConfigId = req.ConfigId, CanEditCount = (had == null ? row.submitMax : had.CanEditCount) - 1 };
                info.Option.AddRange(req.Option);
                m_role.Votes[req.ConfigId] = info;
                if (had == null)
                    foreach (List<int> reward in row.optionReward) ChangeItem(reward[0], reward[1]);
                Console.WriteLine("tcp: vote {0} [{1}] \"{2}\"", req.ConfigId, string.Join(",", req.Option), req.Idea);
                SendVotes();
            }
            m_send(7503, new AckVoteNotice { ConfigId = req.ConfigId, Succeed = ok });
        }

        void SendVotes()
        {
            var ack = new AckPlayerVoteInfo();
            ack.VoteInfo.AddRange(m_role.Votes.Values);
            m_send(7501, ack);
        }

        static ConfigExpVO ExpRow(int level) => Row<ConfigExpVO>("ConfigExp", level, v => v.id);

        /// <summary>A row of one of the client's config tables (assets/data/Table.bin), read once with the VO's own reader.</summary>
        static T Row<T>(string table, int id, Func<T, int> key) where T : new()
        {
            lock (s_rows)
            {
                if (!s_rows.TryGetValue(table, out object rows))
                    s_rows[table] = rows = Platform.Read<T>(table, (vo, br) => typeof(T).GetMethod("readFromBytes").Invoke(vo, new object[] { br }), key);
                ((Dictionary<int, T>)rows).TryGetValue(id, out T row);
                return row;
            }
        }
    }
}
