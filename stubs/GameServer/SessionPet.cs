// Stands in for the game's server: the role's pets and partners, with their numbers and the actions on them.
using System;
using System.Collections.Generic;
using System.Linq;
using ILGame;
using ProtoVO;

namespace GameServer
{
    /// <summary>One pet of a role; ConfigId is its ConfigEnemyBase row.</summary>
    public class RolePet
    {
        public int Id, ConfigId, Level = 1, Rebirth, Status, Loyal = 100, MeltQuality = 1, PendingQuality;
        public bool Locked;
        public string Name;
        public long Exp;
        public int Hp, MaxHp, Mp, MaxMp, Attack, Def, Quick;
        /// <summary>The level-1 (base) values by attribute key: maxHp 9, attack 13, def 15, quick 17; each level adds Gain.</summary>
        public Dictionary<int, int> Initial = new Dictionary<int, int>();
        /// <summary>A melt's rolled base values waiting to be saved, or null.</summary>
        public Dictionary<int, int> PendingInitial;
        public List<int> Skills = new List<int>();
        /// <summary>Talent skills: the innate ones (GridId 0) and those of the grids unlocked.</summary>
        public List<PBPetTalentSkill> Talents = new List<PBPetTalentSkill>();
        public int TalentGrids;
        /// <summary>The fight attributes that runes raise, by key (1/100 units), and the runes set in their seats.</summary>
        public Dictionary<int, int> FightAtts = new Dictionary<int, int> { { 201, 500 } };
        public List<PBPetRuneInfo> Runes = new List<PBPetRuneInfo>();
        public int NextRune = 1;
        /// <summary>Earth, water, fire and wind points: its kind's (ConfigEnemyBase), moved by an attribute change.</summary>
        public Dictionary<int, int> Elements = new Dictionary<int, int>();
        /// <summary>The gifted pearls used: in all, by attribute key, and the base value each attribute gained by them.</summary>
        public int UseItemCount;
        public Dictionary<int, int> UseItems = new Dictionary<int, int>(), ItemAttrs = new Dictionary<int, int>();
    }

    /// <summary>One partner of a role; ConfigId is its ConfigPartnerBase row, Place its seat (1..4) when it fights.</summary>
    public class RolePartner
    {
        public int ConfigId, Level = 1, Exp, ReLv, Status, Command, Place;
        public int Hp, MaxHp, Attack, Def, Quick;
    }

    public partial class Role
    {
        public readonly List<RolePet> Pets = new List<RolePet>();
        /// <summary>The pets in the storehouse.</summary>
        public readonly List<RolePet> HousePets = new List<RolePet>();
        public int PetBagSize = ConfigAllControlVO.getPet;
        public int PetHouseSize = ConfigAllControlVO.capacityPet;
        public bool PetsGiven;
        /// <summary>The riding licences learned (ConfigPetRide ids).</summary>
        public readonly HashSet<int> RidePapers = new HashSet<int>();
        /// <summary>Partners recruited (status rest 1 or fighting 2).</summary>
        public readonly List<RolePartner> Partners = new List<RolePartner>();
        int m_nextPet = 1;
        /// <summary>The dispatch house: the pet in each seat (1..), and when the dispatch started (seconds, 0 when none runs).</summary>
        public readonly Dictionary<int, int> DispatchSeats = new Dictionary<int, int>();
        public long DispatchSince;
        /// <summary>The pet offered up to the pet practice, as it was then (Id its ConfigEnemyBase row, 0 when none).</summary>
        public AckPracticePetInfo PetPractice = new AckPracticePetInfo();
        /// <summary>The talents held by inheritance books of the bag and storehouse, by the book's uid.</summary>
        public readonly Dictionary<int, PBSkillBook> TalentBooks = new Dictionary<int, PBSkillBook>();

        public int NewPetId() { return Id * 100 + m_nextPet++; }
        /// <summary>The fighting pet's id, 0 when none fights.</summary>
        public int FightPetId { get { return Pets.FirstOrDefault(p => p.Status == 1)?.Id ?? 0; } }
        /// <summary>The placed partners, by seat.</summary>
        public List<RolePartner> PlacedPartners { get { return Partners.Where(p => p.Status == 2).OrderBy(p => p.Place).ToList(); } }
    }

    /// <summary>The config rows (assets/data) that the pets' and partners' answers rest on, read once.</summary>
    public static class PetTables
    {
        public static readonly Dictionary<int, ConfigEnemyBaseVO> Bases = Platform.Read<ConfigEnemyBaseVO>("ConfigEnemyBase", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigEnemyVO> Enemies = Platform.Read<ConfigEnemyVO>("ConfigEnemy", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigPartnerLevelVO> PartnerLevels = Platform.Read<ConfigPartnerLevelVO>("ConfigPartnerLevel", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        /// <summary>The exp each level needs (pets level by it).</summary>
        public static readonly Dictionary<int, ConfigExpVO> Levels = Platform.Read<ConfigExpVO>("ConfigExp", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigPartnerBaseVO> Partners = Platform.Read<ConfigPartnerBaseVO>("ConfigPartnerBase", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigPetTalentSkillVO> Talents = Platform.Read<ConfigPetTalentSkillVO>("ConfigPetTalentSkill", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        public static readonly Dictionary<int, ConfigPetTalentSkillAttrVO> TalentAttrs = Platform.Read<ConfigPetTalentSkillAttrVO>("ConfigPetTalentSkillAttr", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        public static readonly Dictionary<int, ConfigPetTalentSkillLevelVO> TalentLevels = Platform.Read<ConfigPetTalentSkillLevelVO>("ConfigPetTalentSkillLevel", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        public static readonly Dictionary<int, ConfigPetRideVO> Rides = Platform.Read<ConfigPetRideVO>("ConfigPetRide", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigPetRunesCostVO> RuneCosts = Platform.Read<ConfigPetRunesCostVO>("ConfigPetRunesCost", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigPetReplacementVO> Exchanges = Platform.Read<ConfigPetReplacementVO>("ConfigPetReplacement", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigPetDevouringVO> Devouring = Platform.Read<ConfigPetDevouringVO>("ConfigPetDevouring", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigPetChangeVO> Changes = Platform.Read<ConfigPetChangeVO>("ConfigPetChange", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        public static readonly Dictionary<int, ConfigPracticePetVO> Practice = Platform.Read<ConfigPracticePetVO>("ConfigPracticePet", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigPetExchangeVO> EquipExchanges = Platform.Read<ConfigPetExchangeVO>("ConfigPetExchange", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigPetEquipVO> Equips = Platform.Read<ConfigPetEquipVO>("ConfigPetEquip", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigPetTypeVO> Types = Platform.Read<ConfigPetTypeVO>("ConfigPetType", (vo, br) => vo.readFromBytes(br), vo => vo.id);
        public static readonly Dictionary<int, ConfigPetSkillVO> Skills = Platform.Read<ConfigPetSkillVO>("ConfigPetSkill", (vo, br) => vo.readFromBytes(br), vo => vo.ID);
        public static readonly Dictionary<int, ConfigLanguageVO> Names = Platform.Read<ConfigLanguageVO>("ConfigLanguage", (vo, br) => vo.readFromBytes(br), vo => vo.id);
    }

    public partial class GameSession
    {
        // ConfigTip rows of the refusals.
        public const int TipReleaseFighting = 17001, TipEmptyName = 17002, TipLacking = 17003, TipNoSuch = 17004, TipBagFull = 17005, TipLocked = 17006, TipNoRide = 17007, TipRest = 17008, TipTopQuality = 17009, TipPearlsFull = 17010, TipKnown = 17011;
        const int TeamSeats = 4, GiftedPearl = 39;
        static readonly Random s_petRandom = new Random();

        /// <summary>A new pet of enemy base <paramref name="configId"/> into the role's pet bag; null when the bag is full.</summary>
        public RolePet GivePet(int configId, int level = 1)
        {
            Role r = m_role;
            if (r == null || r.Pets.Count >= r.PetBagSize || !PetTables.Bases.TryGetValue(configId, out var vo)) return null;
            var pet = new RolePet { Id = r.NewPetId(), ConfigId = configId, Level = level, Name = LangName(vo.name) };
            foreach (var kv in s_initial) pet.Initial[kv.Key] = kv.Value;
            foreach (int k in Elements) pet.Elements[k] = vo.attribute.FirstOrDefault(a => a.Count > 1 && a[0] == k)?[1] ?? 0;
            pet.Skills.AddRange(vo.acquiescentSkill);  // its kind's own skills: the attack and defend orders (1, 2)
            foreach (var s in vo.skill.Where(s => s.Count > 0 && PetTables.Talents.ContainsKey(s[0])))
                pet.Talents.Add(new PBPetTalentSkill { SkillId = s[0], Level = 1, Quality = 1, Exp = 0, PetBornSkill = true, GridId = 0 });
            Recount(pet);
            pet.Hp = pet.MaxHp;
            pet.Mp = pet.MaxMp;
            r.Pets.Add(pet);
            SendPets(pet);
            return pet;
        }

        static readonly int[] Elements = { ConfigDefinitionVO.earth, ConfigDefinitionVO.water, ConfigDefinitionVO.fire, ConfigDefinitionVO.wind };

        /// <summary>A new pet's base values, and what each level adds to them.</summary>
        static readonly Dictionary<int, int> s_initial = new Dictionary<int, int>
            { { ConfigDefinitionVO.maxHp, 100 }, { ConfigDefinitionVO.attack, 20 }, { ConfigDefinitionVO.def, 15 }, { ConfigDefinitionVO.quick, 10 } };
        static readonly Dictionary<int, int> s_gain = new Dictionary<int, int>
            { { ConfigDefinitionVO.maxHp, 20 }, { ConfigDefinitionVO.attack, 5 }, { ConfigDefinitionVO.def, 4 }, { ConfigDefinitionVO.quick, 3 } };

        /// <summary>The numbers from the base values and the level.</summary>
        static void Recount(RolePet p)
        {
            int up = p.Rebirth * 140 + p.Level - 1;
            Func<int, int> at = key => p.Initial[key] + p.ItemAttrs.GetValueOrDefault(key) + s_gain[key] * up;
            p.MaxHp = at(ConfigDefinitionVO.maxHp);
            p.MaxMp = 50 + 10 * up;
            p.Attack = at(ConfigDefinitionVO.attack);
            p.Def = at(ConfigDefinitionVO.def);
            p.Quick = at(ConfigDefinitionVO.quick);
            p.Hp = Math.Min(p.Hp, p.MaxHp);
            p.Mp = Math.Min(p.Mp, p.MaxMp);
        }

        static string LangName(int id)
        {
            return PetTables.Names.TryGetValue(id, out var vo) ? vo.Chinese : id.ToString();
        }

        static PBPet ToPB(RolePet p)
        {
            var pb = new PBPet
            {
                Id = p.Id, ConfigId = p.ConfigId, Name = p.Name, Level = p.Level, Transmigration = p.Rebirth, Exp = p.Exp,
                Status = p.Status, Loyal = p.Loyal, MeltQuality = p.MeltQuality, SkillSize = ConfigAllControlVO.petSkillList, IsLock = p.Locked,
                UseItemCount = p.UseItemCount,
            };
            foreach (var kv in p.UseItems) pb.UseItemList.Add(new KeyValueMap { AttrKey = kv.Key, AttrValue = kv.Value });
            foreach (var kv in p.ItemAttrs) pb.ItemAttrs.Add(new KeyValueMap { AttrKey = kv.Key, AttrValue = kv.Value });
            int[,] attrs =
            {
                { ConfigDefinitionVO.hp, p.Hp }, { ConfigDefinitionVO.maxHp, p.MaxHp }, { ConfigDefinitionVO.mp, p.Mp },
                { ConfigDefinitionVO.maxMp, p.MaxMp }, { ConfigDefinitionVO.attack, p.Attack }, { ConfigDefinitionVO.def, p.Def },
                { ConfigDefinitionVO.quick, p.Quick }, { ConfigDefinitionVO.loyal, p.Loyal }, { ConfigDefinitionVO.CombatPower1, Power(p) },
                { ConfigDefinitionVO.CombatPower2, Power(p) }, { ConfigDefinitionVO.CombatPower3, Power(p) },
            };
            for (int i = 0; i < attrs.GetLength(0); i++) pb.Attributes.Add(new KeyValueMap { AttrKey = attrs[i, 0], AttrValue = attrs[i, 1] });
            // The four elements of its kind (ConfigEnemyBase), which the battle's pet panel sums.
            foreach (var kv in p.Elements) pb.Attributes.Add(new KeyValueMap { AttrKey = kv.Key, AttrValue = kv.Value });
            foreach (var kv in p.Initial) pb.BaseAttrs.Add(new KeyValueMap { AttrKey = kv.Key, AttrValue = kv.Value });
            pb.Skills.AddRange(p.Skills);
            foreach (var kv in p.FightAtts)
                pb.FightAtts.Add(new KeyValueMap { AttrKey = kv.Key, AttrValue = kv.Value + p.Runes.Where(r => r.AttrId == kv.Key).Sum(r => r.NewValue) });
            pb.RuneList.AddRange(p.Runes);
            pb.TalentSkill = new PBPetTalentSkillInfo { UnlockGridCount = p.TalentGrids };
            pb.TalentSkill.SkillList.AddRange(p.Talents);
            FamilyPetAttrs(p, pb);
            return pb;
        }

        /// <summary>The pet's fight power (CombatPower1..3, which the screens read by their fight type; the pet practice's score): its attack, defence, speed and a tenth of its max hp.</summary>
        public static int Power(RolePet p)
        {
            return p.Attack + p.Def + p.Quick + p.MaxHp / 10;
        }

        /// <summary>The pet practice's ranking: the roles that offered a pet, best score first (Param1), with the asking role's own row (rank 0 when it offered none).</summary>
        AckRank PracticeRank(int type)
        {
            var ack = new AckRank { Type = type };
            foreach (Role r in Accounts.Roles.Values.Where(r => r.PetPractice.Id != 0).OrderByDescending(r => r.PetPractice.Score))
            {
                var row = PracticeRow(r, ack.Items.Count + 1);
                ack.Items.Add(row);
                if (r == m_role) ack.MyRank = row;
            }
            ack.MyRank ??= PracticeRow(m_role, 0);
            return ack;
        }

        static PBRankInfo PracticeRow(Role r, int rank)
        {
            var player = new PBRankPlayerInfo { PlayerId = r.Id, NickName = r.Name, FamilyName = r.Family?.Name ?? "", ServerId = Accounts.ServerId, ServerName = Accounts.ServerName };
            return new PBRankInfo { Rank = rank, Player = player, Param1 = r.PetPractice.Score, Param2 = r.PetPractice.Lv, Param3 = r.PetPractice.Id };
        }

        /// <summary>The ConfigEnemyBase row of the open pet practice's kind (ConfigPracticePet isOpen, its ConfigPetType's former id), 0 when none.</summary>
        static int PracticeBase()
        {
            var row = PetTables.Practice.Values.FirstOrDefault(v => v.isOpen == 1);
            if (row == null || !PetTables.Types.TryGetValue(row.PetTypeID, out var type)) return 0;
            return PetTables.Bases.Values.FirstOrDefault(b => b.formerId == type.enemyBaseId)?.id ?? 0;
        }

        static PBPetBack ToBack(Dictionary<int, int> initial, int quality)
        {
            var back = new PBPetBack { MeltQuality = quality };
            foreach (var kv in initial) back.Attributes.Add(new KeyValueMap { AttrKey = kv.Key, AttrValue = kv.Value });
            return back;
        }

        /// <summary>Sends the given pets (all of them when none is named) with the bag size.</summary>
        void SendPets(params RolePet[] pets)
        {
            var msg = new AckUpdatePet { BagSize = m_role.PetBagSize };
            foreach (RolePet p in pets.Length > 0 ? pets : m_role.Pets.ToArray()) msg.PetList.Add(ToPB(p));
            m_send(1001, msg);
        }

        void SendHouse(params RolePet[] pets)
        {
            var msg = new AckUpdatePetHouse { StoreSize = m_role.PetHouseSize };
            foreach (RolePet p in pets) msg.PetList.Add(ToPB(p));
            m_send(1009, msg);
        }

        void SendRidePapers()
        {
            var msg = new AckUpdatePetRidePaper();
            foreach (int id in m_role.RidePapers) msg.RidePapers.Add(new KeyValueMap { AttrKey = id, AttrValue = 0 });
            m_send(1013, msg);
        }

        /// <summary>Whether the role holds the riding licence of the pet's look (ConfigPetRide.petmodelId, its petSkin).</summary>
        bool MayRide(RolePet pet)
        {
            int skin = EnemyBase(pet.ConfigId)?.petSkin ?? -1;
            return PetTables.Rides.Values.Any(v => v.petmodelId == skin && v.isUse == 1 && m_role.RidePapers.Contains(v.id));
        }

        /// <summary>A riding licence used from the bag ("ITEM_useLearnRideCode", the argument's first field its ConfigPetRide id): the code, or -1 for another item.</summary>
        int LearnRide(ReqUseItem req)
        {
            Role r = m_role;
            if (r == null || !r.Bag.TryGetValue(req.Index, out BagEntry e) || (e.Uid != req.Id && e.ConfigId != req.Id)
                || !BagTables.Items.TryGetValue(e.ConfigId, out ConfigItemVO vo) || vo.factionName != "ITEM_useLearnRideCode") return -1;
            int.TryParse((vo.argument ?? "").Split('|')[0], out int ride);
            if (!PetTables.Rides.ContainsKey(ride) || r.RidePapers.Contains(ride) || !ChangeItem(e.ConfigId, -1)) return TipLacking;
            r.RidePapers.Add(ride);
            SendRidePapers();
            return 0;
        }

        /// <summary>
        /// A special pet item (one that opens BagSpecialPetChoiceView, OpenWindowTypeCommand 2009; its argument a ConfigEnemyBase id) used:
        /// that many pets of its kind, with the element points chosen; the code, or -1 for another item.
        /// </summary>
        int HatchSpecialPet(ReqUseItem req)
        {
            Role r = m_role;
            if (r == null || !r.Bag.TryGetValue(req.Index, out BagEntry e) || (e.Uid != req.Id && e.ConfigId != req.Id)
                || !BagTables.Items.TryGetValue(e.ConfigId, out ConfigItemVO vo) || vo.OpenWindow != 2009) return -1;
            int[] points = { req.Param?.Earth ?? 0, req.Param?.Water ?? 0, req.Param?.Fire ?? 0, req.Param?.Wind ?? 0 };
            if (!int.TryParse(vo.argument, out int kind) || !PetTables.Bases.ContainsKey(kind) || req.Count < 1 || points.Any(p => p < 0) || points.Sum() == 0) return TipNoSuch;
            if (r.Pets.Count + req.Count > r.PetBagSize) return TipBagFull;
            if (!ChangeItem(e.ConfigId, -req.Count)) return TipLacking;
            for (int i = 0; i < req.Count; i++)
            {
                RolePet pet = GivePet(kind);
                for (int k = 0; k < Elements.Length; k++) pet.Elements[Elements[k]] = points[k];
                SendPets(pet);
            }
            return 0;
        }

        void SendPartners()
        {
            var msg = new AckUpdatePartner();
            foreach (RolePartner p in m_role.Partners)
            {
                msg.Partners.Add(new PBPartner
                {
                    ConfigId = p.ConfigId, Level = p.Level, Exp = p.Exp, ReLv = p.ReLv, Status = p.Status, Command = p.Command,
                    Place = p.Place, Hp = p.Hp, MaxHp = p.MaxHp, Attack = p.Attack, Def = p.Def, Quick = p.Quick,
                });
            }
            m_send(402, msg);
        }

        void SendDispatch()
        {
            Role r = m_role;
            var ack = new AckPetDispatchUi { UnlockNum = ConfigAllControlVO.PetDispatchVIPSeatFront.GetLength(0), Status = r.DispatchSince == 0 ? 0 : 1,
                Second = r.DispatchSince == 0 ? 0 : (int)Math.Min(ConfigAllControlVO.PetDispatchEar * 3600, Accounts.NowSeconds() - r.DispatchSince) };
            for (int pos = 1; pos <= ack.UnlockNum; pos++)
            {
                RolePet p = r.DispatchSeats.TryGetValue(pos, out int id) ? PetOf(id) : null;
                ack.DispatchInfos.Add(new PBPetPetDispatchInfo { Pos = pos, PetId = p?.Id ?? 0, ConfigId = p?.ConfigId ?? 0 });
            }
            m_send(1054, ack);
        }

        RolePet PetOf(int id)
        {
            return m_role?.Pets.FirstOrDefault(p => p.Id == id);
        }

        RolePet HousePetOf(int id)
        {
            return m_role?.HousePets.FirstOrDefault(p => p.Id == id);
        }

        /// <summary>Pays a config cost list of [item id, count] pairs; false, paying nothing, when any is lacking.</summary>
        bool PayItems(List<List<int>> cost, int times = 1)
        {
            var need = (cost ?? new List<List<int>>()).Where(c => c.Count > 1 && c[0] != 0).ToList();
            var paid = new List<List<int>>();
            foreach (var c in need)
            {
                if (!ChangeItem(c[0], -(long)c[1] * times))
                {
                    foreach (var back in paid) ChangeItem(back[0], (long)back[1] * times);
                    return false;
                }
                paid.Add(c);
            }
            return true;
        }

        static void RecountPartner(RolePartner p)
        {
            int lv = p.ReLv * 100 + p.Level;
            p.MaxHp = 120 + 25 * lv;
            p.Hp = p.MaxHp;
            p.Attack = 25 + 6 * lv;
            p.Def = 20 + 5 * lv;
            p.Quick = 15 + 4 * lv;
        }

        /// <summary>A storehouse pet's action: 4 release, 5 or 6 back to the bag.</summary>
        int HouseOp(RolePet pet, int op)
        {
            Role r = m_role;
            if (op != 4 && op != 5 && op != 6) return TipNoSuch;
            if (op != 4 && r.Pets.Count >= r.PetBagSize) return TipBagFull;
            r.HousePets.Remove(pet);
            var gone = new AckRemovePetHouse();
            gone.PetIds.Add(pet.Id);
            m_send(1010, gone);
            if (op != 4)
            {
                r.Pets.Add(pet);
                SendPets(pet);
            }
            return 0;
        }

        /// <summary>
        /// An item used on a pet (exp items, "ITEM_usePetAddExp", the argument the exp of one) or a partner
        /// ("ITEM_usePartnerAddExp" likewise, "ITEM_useRePartner" its rebirth): the code of AckUseItem, or -1
        /// when the item is neither and the bag's use answers.
        /// </summary>
        int UseOnPetOrPartner(ReqUseItem req)
        {
            Role r = m_role;
            if (r == null || req.PetId == 0 || req.Count <= 0 || !r.Bag.TryGetValue(req.Index, out BagEntry e)
                || (e.Uid != req.Id && e.ConfigId != req.Id) || !BagTables.Items.TryGetValue(e.ConfigId, out ConfigItemVO vo)) return -1;
            string use = vo.factionName ?? "";
            int.TryParse(vo.argument, out int each);
            RolePet pet = PetOf(req.PetId);
            RolePartner partner = r.Partners.FirstOrDefault(p => p.ConfigId == req.PetId);
            if (use.Contains("ITEM_usePetAddExp") && pet != null)
            {
                if (!LevelsUp(pet, (long)each * req.Count, true) || !ChangeItem(e.ConfigId, -req.Count)) return TipLacking;
                Recount(pet);
                SendPets(pet);
            }
            else if (use.Contains("ITEM_useSkillCanned") && pet != null)
            {
                // A skill book: its skill (the argument) into the slot picked (Param.SkillIndex), else the next free one.
                int slot = req.Param?.SkillIndex ?? pet.Skills.Count;
                if (pet.Skills.Contains(each)) return TipKnown;
                if (each == 0 || slot < 0 || slot >= ConfigAllControlVO.petSkillList || !ChangeItem(e.ConfigId, -1)) return TipLacking;
                if (slot < pet.Skills.Count) pet.Skills[slot] = each;
                else pet.Skills.Add(each);
                SendPets(pet);
            }
            else if (use.Contains("ITEM_usePetLevelUpForPet") && pet != null)
            {
                // A level-up pill (its argument "enemy base,level", as the target window reads it): a pet of that kind below that level reaches it.
                string[] arg = (vo.argument ?? "").Split(',');
                if (arg.Length < 2 || !int.TryParse(arg[0], out int kind) || !int.TryParse(arg[1], out int level) || pet.ConfigId != kind
                    || pet.Level >= level || !PetTables.Levels.ContainsKey(level)) return TipNoSuch;
                if (!ChangeItem(e.ConfigId, -1)) return TipLacking;
                pet.Level = level;
                pet.Exp = 0;
                Recount(pet);
                SendPets(pet);
            }
            else if (vo.type == GiftedPearl && pet != null)
            {
                // A gifted pearl (item type 39, its argument an attribute key): the pet's base value of that attribute rises by
                // what the client reads from GiftedPearlAdd; refused at GiftedPearlLimit[1] pearls in all.
                int add = ConfigAllControlMgr.Ins.getNowAttriGiftedPearlAdd(each);
                if (!pet.Initial.ContainsKey(each)) return TipNoSuch;
                if (pet.UseItemCount >= ConfigAllControlVO.GiftedPearlLimit[1]) return TipPearlsFull;
                if (!ChangeItem(e.ConfigId, -1)) return TipLacking;
                pet.UseItemCount++;
                pet.UseItems[each] = pet.UseItems.GetValueOrDefault(each) + 1;
                pet.ItemAttrs[each] = pet.ItemAttrs.GetValueOrDefault(each) + add;
                Recount(pet);
                SendPets(pet);
            }
            else if (use.Contains("ITEM_usePartnerAddExp") && partner != null)
            {
                var at = PartnerLevel(partner.ReLv, partner.Level);
                if (at == null || PartnerLevel(partner.ReLv, partner.Level + 1) == null && partner.Exp >= at.experience
                    || !ChangeItem(e.ConfigId, -req.Count)) return TipLacking;
                partner.Exp += each * req.Count;
                for (var next = PartnerLevel(partner.ReLv, partner.Level + 1); next != null && partner.Exp >= at.experience;
                     at = next, next = PartnerLevel(partner.ReLv, partner.Level + 1))
                {
                    partner.Exp -= at.experience;
                    partner.Level++;
                }
                partner.Exp = Math.Min(partner.Exp, at.experience);
                RecountPartner(partner);
                SendPartners();
            }
            else if (use.Contains("ITEM_useRePartner") && partner != null)
            {
                // At the top level of its rebirth (ConfigPartnerLevelMgr.CouldReincarnation: the level alone), a partner starts the next rebirth.
                if (PartnerLevel(partner.ReLv, partner.Level) == null || PartnerLevel(partner.ReLv, partner.Level + 1) != null
                    || PartnerLevel(partner.ReLv + 1, 1) == null || !ChangeItem(e.ConfigId, -req.Count)) return TipLacking;
                partner.ReLv++;
                partner.Level = 1;
                partner.Exp = 0;
                RecountPartner(partner);
                SendPartners();
            }
            else return -1;
            return 0;
        }

        /// <summary>Tells the bag of the talents that these inheritance books hold.</summary>
        void SendTalentBooks(IEnumerable<KeyValuePair<int, BagEntry>> books)
        {
            var up = new AckUpdateBag();
            foreach (var kv in books)
                up.Props.Add(new PropItemInfo { Index = kv.Key, Id = kv.Value.Uid, ConfigId = kv.Value.ConfigId, Count = kv.Value.Count, Bind = kv.Value.Bind, Book = m_role.TalentBooks[kv.Value.Uid] });
            if (up.Props.Count > 0) m_send(300, up);
        }

        /// <summary>The ConfigPetTalentSkillLevel row of a talent skill's colour and level.</summary>
        static ConfigPetTalentSkillLevelVO TalentLevel(PBPetTalentSkill skill)
        {
            int colour = PetTables.Talents.TryGetValue(skill.SkillId, out var vo) ? vo.petSkillQuality : -1;
            return PetTables.TalentLevels.Values.FirstOrDefault(v => v.skillQuality == colour && v.level == skill.Level);
        }

        /// <summary>
        /// A talent skill's quality lifted (ConfigPetTalentConstantVO): below the first quality of PetSkillQualityWeight4 it is drawn
        /// from the weights of its quality (PetSkillQualityWeight1..3) for the QualityBaseBook row of the skill's grade, from there
        /// from PetSkillQualityWeight4 for the ExtraordinaryBook row; a grade without a row, or a quality at the top of the skill's
        /// ConfigPetTalentSkillAttr rows, is not lifted. 0, or the tip of the refusal.
        /// </summary>
        int LiftQuality(PBPetTalentSkill skill)
        {
            bool holy = Rows(ConfigPetTalentConstantVO.PetSkillQualityWeight4).Any(r => r[0] <= skill.Quality);
            int[,] weights = holy ? ConfigPetTalentConstantVO.PetSkillQualityWeight4 : skill.Quality == 2 ? ConfigPetTalentConstantVO.PetSkillQualityWeight2
                : skill.Quality == 3 ? ConfigPetTalentConstantVO.PetSkillQualityWeight3 : ConfigPetTalentConstantVO.PetSkillQualityWeight1;
            int grade = PetTables.Talents.TryGetValue(skill.SkillId, out var vo) ? vo.petSkillQuality : -1;
            int[] book = Rows(holy ? ConfigPetTalentConstantVO.ExtraordinaryBook : ConfigPetTalentConstantVO.QualityBaseBook).FirstOrDefault(r => r[0] == grade);
            int top = PetTables.TalentAttrs.Values.Where(v => v.skillId == skill.SkillId).Select(v => v.quality).DefaultIfEmpty(0).Max();
            if (book == null || skill.Quality >= top) return TipTopQuality;
            if (!ChangeItem(book[1], -book[2])) return TipLacking;
            skill.Quality = Math.Min(top, PickByWeight(Rows(weights), r => r[1])[0]);
            return 0;
        }

        static List<int[]> Rows(int[,] table)
        {
            return Enumerable.Range(0, table.GetLength(0)).Select(i => Enumerable.Range(0, table.GetLength(1)).Select(j => table[i, j]).ToArray()).ToList();
        }

        /// <summary>The seats of a rune attribute: its row's count in the ConfigPetRunesVO tables.</summary>
        static int RuneSeats(int attr)
        {
            foreach (int[,] t in new[] { ConfigPetRunesVO.OtherAttributes, ConfigPetRunesVO.ResistanceAttribute, ConfigPetRunesVO.ElfAttribute, ConfigPetRunesVO.ElementAttribute })
                for (int i = 0; i < t.GetLength(0); i++)
                    if (t[i, 1] == attr) return t[i, 2];
            return 0;
        }

        /// <summary>
        /// A placed partner's order in a round (the battle seats them after the role, in seat order) when its command is to defend
        /// (5, SelectCommand.Defense, as PartnerWindow sends it); null otherwise: it attacks, as the units that act by themselves do.
        /// </summary>
        ReqBattleRoundCmd PartnerOrder(Battle b, Fighter f)
        {
            RolePartner p = f.Kind == (int)BattleKind.Monster2 && f.Index > RoleIndex && f.Index < PetIndex ? b.Role?.PlacedPartners.ElementAtOrDefault(f.Index - RoleIndex - 1) : null;
            return p?.Command == (int)SelectCommand.Defense ? new ReqBattleRoundCmd { FighterIndex = f.Index, Command = p.Command, Round = b.Round } : null;
        }

        static ConfigPartnerLevelVO PartnerLevel(int reLv, int level)
        {
            return PetTables.PartnerLevels.Values.FirstOrDefault(v => v.reincarnation == reLv && v.level == level);
        }

        /// <summary>Adds exp to a pet, levelling it while ConfigExp has a next level; false when it is at the top already.</summary>
        public bool LevelsUp(RolePet pet, long exp, bool refuseAtTop = false)
        {
            if (!PetTables.Levels.TryGetValue(pet.Level, out var at) || refuseAtTop && !PetTables.Levels.ContainsKey(pet.Level + 1) && pet.Exp >= at.exp)
                return false;
            pet.Exp += exp;
            for (; PetTables.Levels.ContainsKey(pet.Level + 1) && pet.Exp >= at.exp; at = PetTables.Levels[pet.Level])
            {
                pet.Exp -= at.exp;
                pet.Level++;
            }
            pet.Exp = Math.Min(pet.Exp, at.exp);
            return true;
        }

        partial void RegisterPet()
        {
            // Items used on a pet or partner; the bag's own use (SessionBag) answers the rest.
            m_handlers.TryGetValue(308, out Action<byte[]> bagUse);
            m_handlers[308] = body =>
            {
                var use = Parse<ReqUseItem>(body);
                int code = LearnRide(use);
                if (code < 0) code = HatchSpecialPet(use);
                if (code < 0) code = UseOnPetOrPartner(use);
                if (code < 0) bagUse?.Invoke(body);
                else m_send(309, new AckUseItem { Code = code });  // a refusal's tip: BagProxy.onAckUseItem shows the code
            };

            m_onEnter.Add(() =>
            {
                Role r = m_role;
                // The pet of the birth place that the create screen showed (ConfigAllControlVO.birth_pos, an enemy id).
                if (!r.PetsGiven)
                {
                    r.PetsGiven = true;
                    foreach (var place in System.Text.Json.JsonDocument.Parse(ConfigAllControlVO.birth_pos).RootElement.EnumerateArray())
                        if (place.GetProperty("mapid").GetInt32() == r.MapId && PetTables.Enemies.TryGetValue(place.GetProperty("pet").GetInt32(), out var enemy))
                        {
                            RolePet first = GivePet(enemy.baseFormerId);
                            if (first != null) first.Status = 1;
                        }
                }
                SendPets();
                SendHouse(r.HousePets.ToArray());
                SendRidePapers();
                SendTalentBooks(r.Bag.Where(kv => r.TalentBooks.ContainsKey(kv.Value.Uid)));
            });

            // Pet actions: 1 fight, 2 rest, 3 ride, 4 release, 5 bag to storehouse and back, 6 storehouse to bag, 7 loyalty.
            On<ReqPetOp>(1003, req =>
            {
                RolePet pet = PetOf(req.PetId);
                RolePet housed = HousePetOf(req.PetId);
                int code = pet == null && housed == null ? TipNoSuch : 0;
                if (code == 0 && housed != null)
                {
                    code = HouseOp(housed, req.Op);
                    if (code != 0) Tip(code);
                    m_send(1004, new AckPetOp { Code = code });
                    return;
                }
                var changed = new List<RolePet>();
                if (code == 0)
                {
                    switch (req.Op)
                    {
                        case 1:
                        case 3:
                            if (req.Op == 3 && !MayRide(pet)) { code = TipNoRide; break; }
                            int status = req.Op == 1 ? 1 : 2;
                            foreach (RolePet other in m_role.Pets.Where(p => p.Status == status)) { other.Status = 0; changed.Add(other); }
                            pet.Status = status;
                            break;
                        case 2: pet.Status = 0; break;
                        case 4:
                            if (pet.Status == 1) code = TipReleaseFighting;
                            else if (pet.Locked) code = TipLocked;
                            else
                            {
                                m_role.Pets.Remove(pet);
                                var removed = new AckRemovePet();
                                removed.PetIds.Add(pet.Id);
                                m_send(1002, removed);
                                pet = null;
                            }
                            break;
                        case 5:
                            if (pet.Status != 0) code = TipNoSuch;
                            else if (m_role.HousePets.Count >= m_role.PetHouseSize) code = TipBagFull;
                            else
                            {
                                m_role.Pets.Remove(pet);
                                m_role.HousePets.Add(pet);
                                var gone = new AckRemovePet();
                                gone.PetIds.Add(pet.Id);
                                m_send(1002, gone);
                                SendHouse(pet);
                                pet = null;
                            }
                            break;
                        case 7:
                            if (!ChangeItem(ConfigAllControlVO.addPetLoyal[0], -ConfigAllControlVO.addPetLoyal[1])) code = TipLacking;
                            else pet.Loyal = 100;
                            break;
                        default: code = TipNoSuch; break;
                    }
                }
                if (code != 0) Tip(code);
                else if (pet != null) { changed.Add(pet); SendPets(changed.ToArray()); }
                m_send(1004, new AckPetOp { Code = code });
            });

            On<ReqLockOrUnLock>(1032, req =>
            {
                RolePet pet = PetOf(req.PetId);
                if (pet == null) { Tip(TipNoSuch); return; }
                pet.Locked = req.Type == 1;
                SendPets(pet);
            });

            On<ReqModifyPetName>(1014, req =>
            {
                RolePet pet = PetOf(req.PetId);
                string name = (req.NewName ?? "").Trim();
                if (pet == null) Tip(TipNoSuch);
                else if (name.Length == 0) Tip(TipEmptyName);
                else
                {
                    pet.Name = name;
                    SendPets(pet);
                }
            });

            // The skill shop: a skill that it lists (ConfigPetSkillMgr: isShow, petSkillClass 0, no limitTag) into an open slot, for its price_1.
            On<ReqPetLearnSkill>(1007, req =>
            {
                RolePet pet = PetOf(req.PetId);
                ConfigPetSkillVO vo = PetTables.Skills.GetValueOrDefault(req.SkillId);
                if (pet == null || vo == null || !vo.isShow || vo.petSkillClass != 0 || vo.limitTag.Count > 0 || vo.price_1.Count < 2
                    || req.Index < 0 || req.Index >= ConfigAllControlVO.petSkillList) { Tip(TipNoSuch); return; }
                if (pet.Skills.Contains(vo.ID)) { Tip(TipKnown); return; }
                if (!ChangeItem(vo.price_1[0], -vo.price_1[1])) { Tip(TipLacking); return; }
                if (req.Index < pet.Skills.Count) pet.Skills[req.Index] = vo.ID;
                else pet.Skills.Add(vo.ID);
                SendPets(pet);
            });

            // Melt: op 0 shows the pending roll, 1 rolls once (resetConsume paid), 3 saves the roll.
            On<ReqPetMelt>(1005, req =>
            {
                RolePet pet = PetOf(req.PetId);
                if (pet == null) { Tip(TipNoSuch); return; }
                if (req.Op == 1)
                {
                    if (pet.Status != 0 || !PayItems(PetTables.Bases[pet.ConfigId].resetConsume)) { Tip(TipLacking); return; }
                    // Each base value rolls between 80% and 120% of a new pet's.
                    pet.PendingInitial = s_initial.ToDictionary(kv => kv.Key, kv => kv.Value * (80 + s_petRandom.Next(41)) / 100);
                    pet.PendingQuality = 1 + s_petRandom.Next(3);  // a melt grade: a row of ConfigAllControlVO.petUpgradeRatio
                }
                else if (req.Op == 3 && pet.PendingInitial != null)
                {
                    pet.Initial = pet.PendingInitial;
                    pet.MeltQuality = pet.PendingQuality;
                    pet.PendingInitial = null;
                    Recount(pet);
                    SendPets(pet);
                }
                var ack = new AckPetMelt { PetId = pet.Id };
                if (pet.PendingInitial != null) ack.NormalBack = ToBack(pet.PendingInitial, pet.PendingQuality);
                m_send(1006, ack);
            });

            On<ReqExtendsPet>(1017, req =>
            {
                Role r = m_role;
                int row = r.PetBagSize - ConfigAllControlVO.getPet;
                if (r.PetBagSize >= ConfigAllControlVO.getPetMax || row < 0
                    || !ChangeItem(ConfigAllControlVO.petListExtendCost[row, 0], -ConfigAllControlVO.petListExtendCost[row, 1]))
                {
                    Tip(TipLacking);
                    return;
                }
                r.PetBagSize++;
                SendPets();
            });

            // Rebirth: op 0 shows the pending roll, 1 or 3 reborn (resting; backConsume paid; a level-79 Maleficia, PetModel.IsMM, used up;
            // one rebirth more from level 1, the base values rolled anew as by a melt), 2 or 4 saves the roll.
            On<ReqPetResetRebirth>(1020, req =>
            {
                RolePet pet = PetOf(req.Id);
                if (pet == null) { Tip(TipNoSuch); return; }
                if (req.Op == 1 || req.Op == 3)
                {
                    RolePet mm = PetOf(req.MmId);
                    if (pet.Status != 0 || mm == null || mm == pet || (mm.ConfigId != 4012 && mm.ConfigId != 7182) || mm.Level != 79 || mm.Status != 0
                        || !PayItems(EnemyBase(pet.ConfigId)?.backConsume)) { Tip(TipLacking); return; }
                    m_role.Pets.Remove(mm);
                    var gone = new AckRemovePet();
                    gone.PetIds.Add(mm.Id);
                    m_send(1002, gone);
                    pet.Rebirth++;
                    pet.Level = 1;
                    pet.Exp = 0;
                    pet.PendingInitial = s_initial.ToDictionary(kv => kv.Key, kv => kv.Value * (80 + s_petRandom.Next(41)) / 100);
                    pet.PendingQuality = 1 + s_petRandom.Next(3);
                    Recount(pet);
                    SendPets(pet);
                }
                else if ((req.Op == 2 || req.Op == 4) && pet.PendingInitial != null)
                {
                    pet.Initial = pet.PendingInitial;
                    pet.MeltQuality = pet.PendingQuality;
                    pet.PendingInitial = null;
                    Recount(pet);
                    SendPets(pet);
                }
                var ack = new AckPetResetRebirth { PetId = pet.Id };
                if (pet.PendingInitial != null) ack.NormalBack = ToBack(pet.PendingInitial, pet.PendingQuality);
                m_send(1065, ack);
            });

            // A rune item set in a seat of the attribute whose ConfigPetRunesCost row lists it: the item's argument added to the attribute,
            // twice that on a strike (ConfigPetRunesVO.HitProbability, StrikeExtra); a rune already in the seat is replaced.
            On<ReqUsePetRune>(1069, req =>
            {
                RolePet pet = PetOf(req.PetId);
                ConfigPetRunesCostVO row = PetTables.RuneCosts.Values.FirstOrDefault(v => v.itemId.Contains(req.ConfigId));
                int seats = row == null ? 0 : RuneSeats(row.id);
                BagTables.Items.TryGetValue(req.ConfigId, out ConfigItemVO item);
                if (pet == null || row == null || item == null || !pet.FightAtts.ContainsKey(row.id) || req.SeatNumber < 1 || req.SeatNumber > seats
                    || !int.TryParse(item.argument, out int value) || !ChangeItem(req.ConfigId, -1)) { Tip(TipLacking); return; }
                PBPetRuneInfo old = pet.Runes.FirstOrDefault(r => r.AttrId == row.id && r.SeatNumber == req.SeatNumber);
                bool boom = s_petRandom.Next(100) < ConfigPetRunesVO.HitProbability[0];
                if (boom) value += value * ConfigPetRunesVO.StrikeExtra[0, 0] / 100;
                var rune = new PBPetRuneInfo { ConfigId = req.ConfigId, AttrId = row.id, NewValue = value, Boom = boom, Index = pet.NextRune++, SeatNumber = req.SeatNumber };
                if (old != null) pet.Runes.Remove(old);
                pet.Runes.Add(rune);
                m_send(1070, new AckUsePetRune { PetId = pet.Id, ConfigId = rune.ConfigId, AttrId = rune.AttrId, OldValue = old?.NewValue ?? 0,
                    NewValue = rune.NewValue, Boom = boom, Index = rune.Index, SeatNumber = rune.SeatNumber });
                SendPets(pet);
            });

            // A rune taken out, for ConfigPetRunesVO.CostItem.
            On<ReqRemovePetRune>(1071, req =>
            {
                RolePet pet = PetOf(req.PetId);
                PBPetRuneInfo rune = pet?.Runes.FirstOrDefault(r => r.Index == req.Index);
                if (rune == null || !ChangeItem(ConfigPetRunesVO.CostItem[0, 0], -ConfigPetRunesVO.CostItem[0, 1])) { Tip(TipLacking); return; }
                pet.Runes.Remove(rune);
                m_send(1072, new AckRemovePetRune { PetId = pet.Id, Index = rune.Index });
                SendPets(pet);
            });

            // The next talent grid, for its ConfigPetTalentConstantVO.UnlockTheGrids row's cost (column 1 the item, 2 the count).
            On<ReqPetTalentSkillUnlock>(10011, req =>
            {
                RolePet pet = PetOf(req.PetId);
                var grids = ConfigPetTalentConstantVO.UnlockTheGrids;
                int row = pet?.TalentGrids ?? 0;
                if (pet == null || row >= grids.GetLength(0) || !ChangeItem(grids[row, 1], -grids[row, 2])) { Tip(TipLacking); return; }
                pet.TalentGrids++;
                SendPets(pet);
            });

            // A talent skill trained: its level row's consume paid, addExp gained, the next level reached at the row's exp (-1: the top).
            On<ReqPetUpgradeTalentSkill>(10003, req =>
            {
                RolePet pet = PetOf(req.PetId);
                PBPetTalentSkill skill = pet?.Talents.FirstOrDefault(t => t.SkillId == req.TalentSkillId);
                ConfigPetTalentSkillLevelVO at = skill == null ? null : TalentLevel(skill);
                int code = at == null || at.exp < 0 || !PayItems(at.consume) ? TipLacking : 0;
                if (code == 0)
                {
                    skill.Exp += at.addExp;
                    if (skill.Exp >= at.exp)
                    {
                        skill.Exp -= at.exp;
                        skill.Level++;
                        if (TalentLevel(skill)?.exp < 0) skill.Exp = 0;
                    }
                    SendPets(pet);
                }
                m_send(10004, new AckPetUpgradeTalentSkill { Code = code, PetId = req.PetId, TalentSkillId = req.TalentSkillId, Level = skill?.Level ?? 0, Exp = skill?.Exp ?? 0 });
            });

            // A talent's quality lifted (LiftQuality); the pet is sent before the answer, whose quality the window compares with the one it shows.
            On<ReqPetQualityTalentSkill>(10005, req =>
            {
                RolePet pet = PetOf(req.PetId);
                PBPetTalentSkill skill = pet?.Talents.FirstOrDefault(t => t.SkillId == req.TalentSkillId);
                int code = skill == null ? TipNoSuch : LiftQuality(skill);
                if (code == 0) SendPets(pet);
                m_send(10006, new AckPetQualityTalentSkill { Code = code, PetId = req.PetId, TalentSkillId = req.TalentSkillId, Quality = skill?.Quality ?? 0 });
            });

            // A talent of a grid removed (the innate ones stay).
            On<ReqPetTalentSkillRemove>(10015, req =>
            {
                RolePet pet = PetOf(req.PetId);
                if (pet == null || pet.Talents.RemoveAll(t => t.SkillId == req.TalentSkillId && t.GridId > 0) == 0) { Tip(TipNoSuch); return; }
                SendPets(pet);
                m_send(10016, new AckPetTalentSkillRemove { PetId = req.PetId, TalentSkillId = req.TalentSkillId });
            });

            // A grid talent taken off into the inheritance book of its colour (ConfigPetTalentConstantVO.InheritanceBooks, read by
            // colour - 1 as the removal page shows it), for the extract cost of its ConfigPetTalentSkillAttr row ([item, count] rows, as
            // the page shows them); the book keeps the talent.
            On<ReqPetTakeOffTalentSkill>(10007, req =>
            {
                RolePet pet = PetOf(req.PetId);
                PBPetTalentSkill skill = pet?.Talents.FirstOrDefault(t => t.SkillId == req.TalentSkillId && t.GridId > 0);
                int grade = skill != null && PetTables.Talents.TryGetValue(skill.SkillId, out var tvo) ? tvo.petSkillQuality : 0;
                if (grade < 1 || grade > ConfigPetTalentConstantVO.InheritanceBooks.GetLength(0)) { Tip(TipNoSuch); return; }
                var cost = (PetTables.TalentAttrs.Values.FirstOrDefault(v => v.skillId == skill.SkillId && v.quality == skill.Quality && v.level == skill.Level)
                    ?.extract ?? new List<List<int>>()).Where(r => r.Count > 1).ToList();
                if (cost.Any(r => (BagTables.IsMoney(r[0]) ? AttrValue(r[0]) : m_role.ItemCount(r[0])) < r[1])) { Tip(TipLacking); return; }
                int bookId = ConfigPetTalentConstantVO.InheritanceBooks[grade - 1, 1];
                var before = m_role.Bag.Values.Select(e => e.Uid).ToHashSet();
                if (!ChangeItem(bookId, 1))
                {
                    Tip(ErrNoRoom);
                    return;
                }
                foreach (var r in cost) ChangeItem(r[0], -r[1]);
                var added = m_role.Bag.First(kv => kv.Value.ConfigId == bookId && !before.Contains(kv.Value.Uid));
                m_role.TalentBooks[added.Value.Uid] = new PBSkillBook { SkillId = skill.SkillId, Level = skill.Level, Exp = skill.Exp, Quality = skill.Quality };
                SendTalentBooks(new[] { added });
                pet.Talents.Remove(skill);
                SendPets(pet);
                m_send(10008, new AckPetTakeOffTalentSkill { PetId = req.PetId, TalentSkillId = req.TalentSkillId });
            });

            // A talent learned from a book of the bag into an unlocked grid, replacing the talent there: an inheritance book's own talent,
            // or the one whose ConfigPetTalentSkill row's price_1 names the book; books of a colour that
            // ConfigPetTalentConstantVO.LearningSuccessRate lists may fail (the book spent), inheritance books don't.
            On<ReqPetComprehendTalentSkill>(10009, req =>
            {
                RolePet pet = PetOf(req.PetId);
                var slot = m_role.Bag.FirstOrDefault(e => e.Value.Uid == req.GoodId);
                BagEntry book = slot.Value;
                PBSkillBook held = book == null ? null : m_role.TalentBooks.GetValueOrDefault(book.Uid);
                ConfigPetTalentSkillVO vo = book == null ? null : held != null ? PetTables.Talents.GetValueOrDefault(held.SkillId)
                    : PetTables.Talents.Values.FirstOrDefault(v => v.price_1.Any(p => p.Count > 0 && p[0] == book.ConfigId));
                int code = pet == null || vo == null || vo.beLearned != 1 || req.GridId < 1 || req.GridId > pet.TalentGrids
                    || pet.Talents.Any(t => t.SkillId == vo.ID) || held == null && !ChangeItem(book.ConfigId, -1) ? TipLacking : 0;
                if (code == 0 && held != null)
                {
                    // The very book that holds the talent, not another of its id.
                    m_role.Bag.Remove(slot.Key);
                    m_role.TalentBooks.Remove(book.Uid);
                    var del = new AckDelBagItem();
                    del.ItemIds.Add(book.Uid);
                    m_send(301, del);
                }
                var ack = new AckPetComprehendTalentSkill { Code = code, PetId = req.PetId, GoodId = req.GoodId, EatenPetId = 0 };
                var rates = ConfigPetTalentConstantVO.LearningSuccessRate;
                int rate = held != null ? 100 : Enumerable.Range(0, rates.GetLength(0)).Where(i => rates[i, 0] == vo?.petSkillQuality).Select(i => rates[i, 1]).DefaultIfEmpty(100).First();
                if (code == 0 && s_petRandom.Next(100) < rate)
                {
                    pet.Talents.RemoveAll(t => t.GridId == req.GridId);
                    var learned = new PBPetTalentSkill { SkillId = vo.ID, Level = held?.Level ?? 1, Quality = held?.Quality ?? 1, Exp = held?.Exp ?? 0, PetBornSkill = false, GridId = req.GridId };
                    pet.Talents.Add(learned);
                    ack.TalentSkills.Add(learned);
                    SendPets(pet);
                }
                m_send(10010, ack);
            });

            // Pet exchange (ConfigPetReplacement): resting, unlocked pets of each slot's segment qualities and the compound items given up,
            // the getLib item gained at getSuccess (1/100 %) plus SacrificeProbability for each added pet; 973 when it fails.
            On<ReqComposePet>(1033, req =>
            {
                var row = PetTables.Exchanges.GetValueOrDefault(req.ConfigId);
                var given = req.PetUid.Select(PetOf).ToList();
                var added = req.ExtPetUid.Select(PetOf).ToList();
                bool fits = row != null && given.Count == row.compoundPet.Count && added.Count <= row.AdditionalSacrifices.Count
                    && given.Concat(added).All(p => p != null && p.Status == 0 && !p.Locked) && given.Concat(added).Distinct().Count() == given.Count + added.Count
                    && given.Select((p, i) => row.compoundPet[i].Contains(EnemyBase(p.ConfigId)?.SegmentQuality ?? -1)).All(ok => ok)
                    && added.Select((p, i) => row.AdditionalSacrifices[i].Contains(EnemyBase(p.ConfigId)?.SegmentQuality ?? -1)).All(ok => ok);
                if (!fits || !PayItems(row.compound)) { m_send(1034, new AckComposePet { Code = TipLacking }); return; }
                var gone = new AckRemovePet();
                foreach (RolePet p in given.Concat(added)) { m_role.Pets.Remove(p); gone.PetIds.Add(p.Id); }
                m_send(1002, gone);
                bool won = s_petRandom.Next(10000) < row.getSuccess + row.SacrificeProbability * added.Count;
                if (won && row.getLib.Count > 1) ChangeItem(row.getLib[0], row.getLib[1]);
                m_send(1034, new AckComposePet { Code = won ? 0 : 973 });
            });

            // Pet equipment exchange (ConfigPetExchange, the shown row of the type and type1 of the pet's ConfigPetType, its type open to
            // equipment): a resting, unlocked pet of at least RequireLowest fight power is given up for a piece of a GainArticleWeight1 group.
            On<ReqPetEquipExchange>(1028, req =>
            {
                RolePet pet = PetOf(req.Id);
                ConfigPetTypeVO type = pet == null ? null : PetTables.Types.GetValueOrDefault(EnemyBase(pet.ConfigId)?.PetType ?? 0);
                var row = type == null || type.isOpenEquip == 0 ? null
                    : PetTables.EquipExchanges.Values.FirstOrDefault(v => v.classType == type.type && v.Type1 == type.type1 && v.isShow == 1);
                var groups = row?.GainArticleWeight1.Where(g => g.Count > 1 && PetTables.Equips.Values.Any(e => e.equipGroup == g[0])).ToList();
                if (groups == null || groups.Count == 0) { Tip(TipNoSuch); return; }
                if (pet.Status != 0 || pet.Locked) { Tip(pet.Locked ? TipLocked : TipRest); return; }
                if (Power(pet) < row.RequireLowest) { Tip(TipLacking); return; }
                int group = PickByWeight(groups, g => g[1])[0];
                if (!ChangeItem(PickByWeight(PetTables.Equips.Values.Where(e => e.equipGroup == group).ToList(), e => 1).id, 1)) { Tip(ErrNoRoom); return; }
                m_role.Pets.Remove(pet);
                var gone = new AckRemovePet();
                gone.PetIds.Add(pet.Id);
                m_send(1002, gone);
            });

            // Absorbing: a resting, unlocked pet is gone for its ConfigPetDevouring row's reward (by its quality and melt grade), the deplete paid.
            On<ReqPetExtract>(1067, req =>
            {
                RolePet pet = PetOf(req.PetId);
                int quality = pet == null ? -1 : EnemyBase(pet.ConfigId)?.petQuality ?? -1;
                var row = PetTables.Devouring.Values.FirstOrDefault(v => v.conditions.Count > 1 && v.conditions[0] == quality && v.conditions[1] == pet.MeltQuality);
                if (pet == null || row == null) { Tip(TipNoSuch); return; }
                if (pet.Status != 0 || pet.Locked) { Tip(pet.Locked ? TipLocked : TipRest); return; }
                if (!PayItems(row.deplete)) { Tip(TipLacking); return; }
                m_role.Pets.Remove(pet);
                var gone = new AckRemovePet();
                gone.PetIds.Add(pet.Id);
                m_send(1002, gone);
                foreach (var r in row.reward.Where(r => r.Count > 1)) ChangeItem(r[0], r[1]);
            });

            // Attribute change (ConfigPetChange, the pet's kind): the element points keep their sum, only the prime and deputy
            // element move, the deputy at most alteration above what it held; each point the prime moves costs one itemAmount item.
            On<ReqPetAttrChange>(1030, req =>
            {
                RolePet pet = PetOf(req.PetId);
                var row = pet == null ? null : PetTables.Changes.GetValueOrDefault(pet.ConfigId);
                var want = new Dictionary<int, int> { { ConfigDefinitionVO.earth, req.Earth }, { ConfigDefinitionVO.water, req.Water }, { ConfigDefinitionVO.fire, req.Fire }, { ConfigDefinitionVO.wind, req.Wind } };
                if (row == null || row.isUse != 1 || want.Values.Any(v => v < 0) || want.Values.Sum() != pet.Elements.Values.Sum()
                    || want.Any(kv => kv.Key != row.PrimeAttribute && kv.Key != row.DeputyProperties && kv.Value != pet.Elements[kv.Key])
                    || want[row.DeputyProperties] > pet.Elements[row.DeputyProperties] + row.alteration) { Tip(TipNoSuch); return; }
                int cost = Math.Abs(want[row.PrimeAttribute] - pet.Elements[row.PrimeAttribute]);
                if (cost > 0 && !ChangeItem(row.itemAmount, -cost)) { Tip(TipLacking); return; }
                pet.Elements = want;
                SendPets(pet);
            });

            // The pet dispatch (ActivityType.PetDispatch, the activity 25 that its view reads): op 1 with a seat puts a resting pet
            // there, op 0 takes it out; op 1 without one sends the seated pets out. The reward: each pet's PetDispatchQualityEar
            // row a whole hour, up to PetDispatchEar hours, in the PetDispatchReward item.
            m_onEnter.Add(() =>
            {
                var ack = new AckActivityInfo();
                ack.Infos.Add(WeekActivity(25, 21));
                ack.Infos.Add(WeekActivity(23, 19));
                m_send(3501, ack);
            });
            // The pet practice (ActivityType.PetCultivate, the activity 23 that its view reads): a pet of the open practice kind is offered up,
            // replacing the one before; the info is that pet as it was offered (its kind, level with rebirths, fight power as its score).
            // The practice's ranking (RankingType.PetCultivate through the rankings' request): the roles that offered a pet, by its score.
            Before(600, body =>
            {
                var req = Parse<ReqRank>(body);
                if (req.Type != 26) return false;
                m_send(601, PracticeRank(req.Type));
                return true;
            });
            On<ReqPracticePetInfo>(2805, req => m_send(2806, m_role.PetPractice));
            On<ReqPracticePetUp>(2807, req =>
            {
                RolePet pet = PetOf(req.PetId);
                bool ok = pet != null && pet.ConfigId == PracticeBase();
                if (ok) m_role.PetPractice = new AckPracticePetInfo { Id = pet.ConfigId, Lv = pet.Rebirth * 140 + pet.Level, Score = Power(pet) };
                m_send(2808, new AckPracticePetUp { Code = ok ? 0 : TipNoSuch });
                if (ok) m_send(2806, m_role.PetPractice);
            });
            On<ReqPetDispatchUi>(1053, req => SendDispatch());
            On<ReqPetDispatch>(1055, req =>
            {
                Role r = m_role;
                RolePet pet = PetOf(req.PetId);
                int seats = ConfigAllControlVO.PetDispatchVIPSeatFront.GetLength(0);
                bool ok = r.DispatchSince == 0;
                if (ok && req.Pos == 0) ok = r.DispatchSeats.Count > 0;
                else if (ok && req.Op == 1) ok = pet != null && pet.Status == 0 && req.Pos <= seats && !r.DispatchSeats.ContainsValue(pet.Id);
                else if (ok) ok = r.DispatchSeats.TryGetValue(req.Pos, out int there) && there == req.PetId;
                if (!ok) { Tip(TipLacking); return; }
                if (req.Pos == 0) r.DispatchSince = Accounts.NowSeconds();
                else if (req.Op == 1) r.DispatchSeats[req.Pos] = pet.Id;
                else r.DispatchSeats.Remove(req.Pos);
                SendDispatch();
            });
            On<ReqPetDispatchReward>(1056, req =>
            {
                Role r = m_role;
                int hours = r.DispatchSince == 0 ? 0 : (int)Math.Min(ConfigAllControlVO.PetDispatchEar, (Accounts.NowSeconds() - r.DispatchSince) / 3600);
                if (hours == 0) { Tip(TipNotReached); return; }
                int each = r.DispatchSeats.Values.Select(PetOf).Sum(p => ConfigAllControlVO.PetDispatchQualityEar.GetValueOrDefault(EnemyBase(p?.ConfigId ?? 0)?.petQuality ?? 0));
                ChangeItem(ConfigAllControlVO.PetDispatchReward[0, 0], (long)each * hours);
                r.DispatchSince = 0;
                SendDispatch();
            });

            On<ReqPartner>(401, req => SendPartners());

            // Partner actions: 0 recruit (its unlock cost paid), 1 fight (to the first free seat), 2 rest.
            On<ReqPartnerOp>(403, req =>
            {
                Role r = m_role;
                RolePartner p = r.Partners.FirstOrDefault(x => x.ConfigId == req.PartnerId);
                int code = PetTables.Partners.TryGetValue(req.PartnerId, out var vo) ? 0 : TipNoSuch;
                if (code == 0 && req.Op == 0)
                {
                    bool levelOk = vo.unlockEvent.Count < 2 || r.Level >= vo.unlockEvent[1];
                    if (p != null || !levelOk || (vo.unlockCost.Count > 1 && !ChangeItem(vo.unlockCost[0], -vo.unlockCost[1]))) code = TipLacking;
                    else
                    {
                        p = new RolePartner { ConfigId = vo.id, Status = 1, Command = vo.CombatBehavior };
                        RecountPartner(p);
                        r.Partners.Add(p);
                    }
                }
                else if (code == 0 && p == null) code = TipNoSuch;
                else if (code == 0 && req.Op == 1 && p.Status != 2)
                {
                    var used = r.Partners.Where(x => x.Status == 2).Select(x => x.Place).ToList();
                    int seat = Enumerable.Range(1, TeamSeats).FirstOrDefault(s => !used.Contains(s));
                    if (seat == 0) code = TipLacking;
                    else { p.Status = 2; p.Place = seat; }
                }
                else if (code == 0 && req.Op == 2) { p.Status = 1; p.Place = 0; }
                m_send(404, new AckPartnerOp { Code = code });
                if (code == 0) SendPartners();
            });

            On<ReqSetPartnerCommand>(407, req =>
            {
                RolePartner p = m_role.Partners.FirstOrDefault(x => x.ConfigId == req.PartnerId);
                if (p != null) p.Command = req.Command;
                m_send(404, new AckPartnerOp { Code = p == null ? TipNoSuch : 0 });
                if (p != null) SendPartners();
            });

            // A fighting partner moves to a seat; the one sitting there takes its old seat.
            On<ReqExchangeParner>(406, req =>
            {
                RolePartner p = m_role.Partners.FirstOrDefault(x => x.ConfigId == req.PartnerId && x.Status == 2);
                if (p == null || req.Place < 1 || req.Place > TeamSeats) { m_send(404, new AckPartnerOp { Code = TipNoSuch }); return; }
                RolePartner there = m_role.Partners.FirstOrDefault(x => x.Status == 2 && x.Place == req.Place);
                if (there != null) there.Place = p.Place;
                p.Place = req.Place;
                SendPartners();
            });
        }
    }
}
