// Stands in for the game's server: the turn-based battle (its start, the orders, rounds computed from the units' numbers, the end and its rewards, auto battle, watching).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Protobuf;
using ILGame;
using ProtoVO;

namespace GameServer
{
    public partial class Role
    {
        /// <summary>The battle that the role fights now, or null.</summary>
        public Battle Battle;
        public bool AutoBattle;
        /// <summary>Meeting enemies in place (the hang-up view's switch): a battle at once, and again each time the client leaves one.</summary>
        public bool AutoEnemy;
        /// <summary>The battles the role saved (880), to list, rename, delete and play again (876-882).</summary>
        public readonly List<BattleRecord> Records = new List<BattleRecord>();
        /// <summary>Counts the replays started; a replay whose number is no longer this one stops.</summary>
        public int Replay;
    }

    /// <summary>A saved battle: its list entry, its start and its rounds as they were played.</summary>
    public class BattleRecord
    {
        public RecordInfo Info;
        public AckBattleEnter Enter;
        public List<AckBattleRoundCmd> Rounds;
        public bool Win;
    }

    /// <summary>One unit of a battle: its place (10.. the role's side, 20.. the enemies), kind and numbers.</summary>
    public class Fighter
    {
        public int Index, Kind, Level, Ani, Hp, MaxHp, Mp, MaxMp, Atk, Def, Dex, EnemyId, BaseId, CatchRate, Exp;
        public long RoleId;
        public string Name;
        public bool Catchable, Boss, Defending;
        /// <summary>Acts by the role's orders (the role and its pet); the others (partners, enemies) act by themselves.</summary>
        public bool Ordered;
        public int[] Elements = new int[4];

        public bool Alive { get { return Hp > 0; } }
    }

    public class Battle
    {
        static int s_nextId;
        public readonly int Id = System.Threading.Interlocked.Increment(ref s_nextId);
        public int Round = 1;
        public readonly SortedDictionary<int, Fighter> Units = new SortedDictionary<int, Fighter>();
        public readonly Dictionary<int, ReqBattleRoundCmd> Orders = new Dictionary<int, ReqBattleRoundCmd>();
        /// <summary>Item config id and count won on a win (the NPC fight row's item).</summary>
        public readonly List<int[]> Drops = new List<int[]>();
        public Role Role;
        public bool Over;
        /// <summary>The role's pet in the battle (0: none), the pets called in so far, the calls left.</summary>
        public int PetId, Calls;
        public readonly List<int> Called = new List<int>();
        /// <summary>The sessions watching this battle: they get its rounds and its end.</summary>
        public readonly List<GameSession> Watchers = new List<GameSession>();
        /// <summary>How the battle began and its rounds so far (what a saved record plays again); its record once saved.</summary>
        public AckBattleEnter Start;
        public readonly List<AckBattleRoundCmd> Played = new List<AckBattleRoundCmd>();
        public BattleRecord Record;
    }

    public partial class GameSession
    {
        const int RoleIndex = 10, PetIndex = 15, EnemyIndex = 20, RoundTime = 30, RefusedTip = 8001, MaxRecords = 5;
        static readonly Dictionary<string, object> s_battleTables = new Dictionary<string, object>();

        /// <summary>The rows of a config table in assets/data, read with its VO's readFromBytes.</summary>
        static List<T> Table<T>(string name, Func<BinaryReader, T> read)
        {
            lock (s_battleTables)
            {
                if (!s_battleTables.TryGetValue(name, out object rows))
                    s_battleTables[name] = rows = Platform.Rows(name, read);
                return (List<T>)rows;
            }
        }

        static ConfigEnemyVO Enemy(int id)
        {
            return Table("ConfigEnemy", br => { var v = new ConfigEnemyVO(); v.readFromBytes(br); return v; }).FirstOrDefault(v => v.id == id && v.isUse);
        }

        static ConfigEnemyBaseVO EnemyBase(int id)
        {
            return Table("ConfigEnemyBase", br => { var v = new ConfigEnemyBaseVO(); v.readFromBytes(br); return v; }).FirstOrDefault(v => v.id == id);
        }

        partial void RegisterBattle()
        {
            // A battle left when the client went away does not outlast a new entry into the game.
            m_onEnter.Add(() => m_role.Battle = null);
            // The ways the code starts a battle: the test request, an NPC's fight.
            On<ReqBattleStart>(800, req => StartBattle(Table("ConfigEnemy", br => { var v = new ConfigEnemyVO(); v.readFromBytes(br); return v; })
                .Where(v => v.isUse && !v.isBoss).OrderBy(v => s_rnd.Next()).Take(s_rnd.Next(1, 4)).Select(v => v.id), null));
            On<ReqNpcChallenge>(2103, req => NpcFight(req.FightNpcId));
            // An NPC's event of type FIGHT (its eventValue1: the ConfigFightNpc row); the other events go on to the world's handler.
            m_handlers.TryGetValue(2115, out Action<byte[]> npcEvent);
            m_handlers[2115] = body =>
            {
                ReqNpcEvent req = Parse<ReqNpcEvent>(body);
                ConfigNpcEventVO ev = Table("ConfigNpcEvent", br => { var v = new ConfigNpcEventVO(); v.readFromBytes(br); return v; }).FirstOrDefault(v => v.id == req.EventId);
                if (ev != null && ev.eventType == "FIGHT" && int.TryParse(ev.eventValue1, out int fight)) NpcFight(fight);
                else npcEvent?.Invoke(body);
            };
            On<ReqBattleCountDown>(802, req => CountDown());
            On<ReqBattleRoundCmd>(804, req => { Battle b = m_role?.Battle; if (b != null) lock (b) Order(req); });
            On<ReqBattleCmdCancel>(854, req =>
            {
                Battle b = m_role?.Battle;
                bool ok = false;
                if (b != null) lock (b) ok = !b.Over && req.Round == b.Round && b.Orders.Remove(req.Index);
                m_send(855, new AckBattleCmdCancel { Index = req.Index, Code = ok ? 0 : 1 });
            });
            On<ReqBattleAuto>(856, req =>
            {
                if (m_role == null) return;
                m_role.AutoBattle = req.AutoBattle;
                m_send(857, new AckBattleAuto { AutoBattle = req.AutoBattle });
                Battle b = m_role.Battle;
                if (req.AutoBattle && b != null) lock (b) AutoOrders(b);
            });
            On<ReqAutoEnemy>(858, req =>
            {
                if (m_role == null) return;
                m_role.AutoEnemy = req.AutoEnemy;
                m_send(859, new AckAutoEnemy { AutoEnemy = req.AutoEnemy });
                if (req.AutoEnemy) Meet(m_role.MapId, m_role.X, m_role.Y, true);
            });
            // The client has left a battle's scene: meeting enemies in place meets the next ones.
            On<ReqBattleExit>(809, req => { if (m_role != null && m_role.AutoEnemy) Meet(m_role.MapId, m_role.X, m_role.Y, true); });
            // Watching another role's battle: its units, then its rounds as they are played.
            On<ReqWatchBattle>(863, req =>
            {
                Battle b = Battles().FirstOrDefault(x => x.Role.Id == req.TargetPlayerId);
                m_send(864, new AckWatchBattle { Code = b == null ? 1 : 0 });
                Watch(b);
            });
            On<ReqRemotelyWatchBattleList>(867, req =>
            {
                var list = new AckRemotelyWatchBattleList();
                foreach (Battle b in Battles())
                    list.TypeInfo.Add(new PBRemotelyTypeInfo
                    {
                        BattleId = b.Id, ConfigId = 2, AtkNum = Side(b, true).Count(), DefNum = Side(b, false).Count(),
                        Atk = new WatcherInfo { Uid = b.Role.Id, Name = b.Role.Name, Ani = b.Role.Model, ServerName = Accounts.ServerName },
                        Def = new WatcherInfo { Name = Side(b, false).Select(f => f.Name).FirstOrDefault() ?? "" },
                    });
                m_send(868, list);
            });
            On<ReqRemotelyWatchBattle>(869, req => Watch(Battles().FirstOrDefault(x => x.Id == req.BattleId)));
            On<ReqExitWatchBattle>(865, req =>
            {
                int left = LeaveWatch();
                if (m_role != null) m_role.Replay++;
                // The leaver's client leaves the battle's view by its end.
                m_send(806, new AckBattleQuit { BattleId = left });
            });
            RegisterRecords();
        }

        /// <summary>Saved battles: saving the running one (880), the role's list (876), renaming (882), deleting (879), playing one again (878).</summary>
        void RegisterRecords()
        {
            On<ReqSaveRecord>(880, req =>
            {
                Battle b = m_role?.Battle;
                bool ok = false;
                if (b != null) lock (b)
                    if (ok = !b.Over && b.Record == null && m_role.Records.Count < MaxRecords)
                    {
                        Fighter foe = b.Units.Values.First(f => f.Index >= EnemyIndex);
                        var info = new RecordInfo
                        {
                            Uid = m_role.Id + "-" + b.Id, Name = m_role.Name + " - " + foe.Name, Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                            Attacker = m_role.Name, Defencer = foe.Name, AttackerServer = Accounts.ServerName, DefencerServer = Accounts.ServerName,
                        };
                        info.AttackerIcon.Add(new HeadInfo { Kind = 11, Ani = m_role.Model, Eye = m_role.Eye ?? "", Mouth = m_role.Mouth ?? "", Nose = m_role.Nose ?? "" });
                        info.DefencerIcon.Add(new HeadInfo { Kind = 13, Ani = foe.Ani });
                        m_role.Records.Add(b.Record = new BattleRecord { Info = info, Enter = b.Start, Rounds = b.Played });
                    }
                m_send(881, new AckSaveRecord { Code = ok ? 0 : 1 });
            });
            On<ReqMyRecords>(876, req => SendRecords());
            On<ReqRemainRecord>(882, req =>
            {
                BattleRecord r = m_role?.Records.Find(x => x.Info.Uid == req.Uid);
                if (r != null && !string.IsNullOrWhiteSpace(req.Name)) r.Info.Name = req.Name;
                SendRecords();
            });
            On<ReqDelRecord>(879, req =>
            {
                m_role?.Records.RemoveAll(x => x.Info.Uid == req.Uid);
                SendRecords();
            });
            // The shared records are those of the ranked fights (seasons, family wars, ...), which no one fights here.
            On<ReqRecordPanel>(874, req => m_send(875, new AckRecordPanel()));
            On<ReqViewRecord>(878, req =>
            {
                BattleRecord r = m_role?.Records.Find(x => x.Info.Uid == req.Uid);
                if (r == null || m_role.Battle != null) return;
                // Watched as it was played: the start, a round every two seconds, then its end.
                int replay = ++m_role.Replay, next = 0;
                AckBattleEnter enter = Parse<AckBattleEnter>(r.Enter.ToByteArray());
                enter.WatchState = true;
                m_send(801, enter);
                System.Threading.Timer timer = null;
                timer = new System.Threading.Timer(_ =>
                {
                    try
                    {
                        if (m_role.Replay != replay || m_role.Battle != null || !Online.ContainsKey(this)) timer.Dispose();
                        else if (next < r.Rounds.Count) m_send(805, r.Rounds[next++]);
                        else
                        {
                            timer.Dispose();
                            m_send(806, new AckBattleQuit { BattleId = enter.BattleId, Win = r.Win });
                        }
                    }
                    catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                    {
                        timer.Dispose();
                    }
                }, null, 2000, 2000);
            });
        }

        void SendRecords()
        {
            if (m_role == null) return;
            var list = new AckMyRecords();
            list.Records.AddRange(m_role.Records.Select(r => r.Info));
            m_send(877, list);
        }

        void NpcFight(int fightId)
        {
            var row = Table("ConfigFightNpc", br => { var v = new ConfigFightNpcVO(); v.readFromBytes(br); return v; }).FirstOrDefault(v => v.ID == fightId);
            if (row == null) Console.WriteLine("battle: no ConfigFightNpc row {0}", fightId);
            else StartBattle(row.enemyno, row.item);
        }

        /// <summary>The battles that the roles online fight now (not this session's own).</summary>
        IEnumerable<Battle> Battles()
        {
            return Online.Keys.Where(s => s != this && s.m_role?.Battle != null).Select(s => s.m_role.Battle).ToList();
        }

        /// <summary>Takes this session out of the battles it watches (its leave, or its client gone); the id of the last one, or 0.</summary>
        public int LeaveWatch()
        {
            int left = 0;
            foreach (Battle b in Battles())
                lock (b.Watchers) if (b.Watchers.Remove(this)) { left = b.Id; SendWatchers(b); }
            return left;
        }

        void Watch(Battle b)
        {
            if (b == null || m_role?.Battle != null) return;
            lock (b.Watchers) if (!b.Watchers.Contains(this)) b.Watchers.Add(this);
            m_send(801, EnterMsg(b, true));
            SendWatchers(b);
        }

        /// <summary>Tells the fighter and those who watch its battle who watches it now (866); an empty list closes theirs.</summary>
        static void SendWatchers(Battle b)
        {
            var list = new AckListWatchBattle();
            lock (b.Watchers)
            {
                list.Watchers.AddRange(b.Watchers.Select(w => w.m_role).Where(r => r != null).Select(r => new WatcherInfo
                    { Uid = r.Id, Name = r.Name, Ani = r.Model, Eye = r.Eye ?? "", Mouth = r.Mouth ?? "", Nose = r.Nose ?? "", Transmigration = r.Transmigration, ClanName = r.Family?.Name ?? "" }));
                foreach (GameSession s in Online.Keys.Where(s => s.m_role?.Battle == b).Concat(b.Watchers).ToList()) s.Send(866, list);
            }
        }

        /// <summary>Sends a message of the battle to the role and to those who watch it.</summary>
        void SendAll(Battle b, int type, Google.Protobuf.IMessage msg)
        {
            m_send(type, msg);
            lock (b.Watchers) foreach (GameSession w in b.Watchers) w.Send(type, msg);
        }

        /// <summary>
        /// A random meeting while walking at (x, y) of map sceneId, by the map's ConfigEncount rows (area, chance in
        /// percent, [enemy id, weight] groups, most enemies): true when a battle starts. The walk's handler calls it.
        /// </summary>
        public bool Waylay(int sceneId, int x, int y)
        {
            return Meet(sceneId, x, y, false);
        }

        /// <summary>A meeting at (x, y) of map sceneId by its ConfigEncount row; sure: whatever the row's chance.</summary>
        bool Meet(int sceneId, int x, int y, bool sure)
        {
            if (m_role == null || m_role.Battle != null) return false;
            var rows = Table("ConfigEncount", br => { var v = new ConfigEncountVO(); v.readFromBytes(br); return v; });
            foreach (ConfigEncountVO r in rows)
            {
                if (r.scene_id != sceneId || x < r.rect_x || y < r.rect_y || x >= r.rect_x + r.rect_width || y >= r.rect_y + r.rect_height) continue;
                if (r.groupid.Count == 0 || !sure && s_rnd.Next(100) >= s_rnd.Next(r.prob_min, Math.Max(r.prob_min, r.prob_max) + 1)) return false;
                int total = r.groupid.Sum(g => g.Count > 1 ? g[1] : 1);
                var ids = new List<int>();
                for (int n = s_rnd.Next(1, Math.Max(1, r.enemymaxnum) + 1); n > 0; n--)
                {
                    int roll = s_rnd.Next(total);
                    foreach (List<int> g in r.groupid)
                        if ((roll -= g.Count > 1 ? g[1] : 1) < 0) { ids.Add(g[0]); break; }
                }
                return StartBattle(ids, null);
            }
            return false;
        }

        /// <summary>Starts a battle of the role against the enemies of these ConfigEnemy ids; drop is "itemId,count".</summary>
        bool StartBattle(IEnumerable<int> enemyIds, string drop)
        {
            if (m_role == null || m_role.Battle != null) return false;
            var b = new Battle { Role = m_role };
            Role r = m_role;
            int level = Math.Max(1, r.Level);
            b.Units[RoleIndex] = new Fighter
            {
                Index = RoleIndex, Kind = (int)BattleKind.Role, Name = r.Name, RoleId = r.Id, Level = level, Ani = r.Model,
                MaxHp = 100 + AttrValue(1) * 4 + level * 20, MaxMp = 100, Atk = 15 + AttrValue(2) * 2 + level * 2,
                Def = 5 + AttrValue(3) * 2 + level, Dex = 5 + AttrValue(4) * 2 + level,
                Elements = new[] { AttrValue(5), AttrValue(6), AttrValue(7), AttrValue(8) }, Ordered = true,
            };
            // The fighting pet five places after the role, the placed partners beside it.
            RolePet pet = r.Pets.FirstOrDefault(p => p.Id == r.FightPetId);
            if (pet != null) b.Units[PetIndex] = PetFighter(pet);
            int seat = RoleIndex + 1;
            foreach (RolePartner p in r.PlacedPartners.Take(4))
            {
                PetTables.Partners.TryGetValue(p.ConfigId, out ConfigPartnerBaseVO pb);
                b.Units[seat] = new Fighter
                {
                    Index = seat++, Kind = (int)BattleKind.Monster2, Name = pb == null ? p.ConfigId.ToString() : LangName(pb.name), Level = p.Level,
                    MaxHp = p.MaxHp, MaxMp = pb?.mp ?? 0, Atk = p.Attack, Def = p.Def, Dex = p.Quick,
                };
            }
            int index = EnemyIndex;
            foreach (int id in enemyIds)
            {
                ConfigEnemyVO e = Enemy(id);
                ConfigEnemyBaseVO eb = e == null ? null : EnemyBase(e.baseFormerId);
                if (eb == null || index >= EnemyIndex + 10) continue;
                var a = new Dictionary<int, int>();
                foreach (List<int> kv in eb.attribute) if (kv.Count > 1) a[kv[0]] = kv[1];
                int lv = e.level.Count > 0 ? Math.Max(1, e.level[0]) : 1;
                a.TryGetValue(1, out int vit); a.TryGetValue(2, out int str); a.TryGetValue(3, out int tgh); a.TryGetValue(4, out int dex);
                b.Units[index] = new Fighter
                {
                    Index = index, Kind = (int)BattleKind.Monster, Name = e.name, EnemyId = e.id, BaseId = eb.id, Level = lv, Ani = eb.petSkin,
                    MaxHp = 30 + vit * 4 + lv * 8, MaxMp = 0, Atk = 5 + str * 2 + lv * 2, Def = 3 + tgh * 2 + lv, Dex = 3 + dex * 2 + lv,
                    Catchable = e.isCatch, Boss = e.isBoss, CatchRate = eb.catchRate, Exp = e.exp > 0 ? e.exp : lv * 10,
                    Elements = new[] { a.GetValueOrDefault(5), a.GetValueOrDefault(6), a.GetValueOrDefault(7), a.GetValueOrDefault(8) },
                };
                index++;
            }
            if (index == EnemyIndex) return false;
            foreach (Fighter f in b.Units.Values) { f.Hp = f.MaxHp; f.Mp = f.MaxMp; }
            string[] d = (drop ?? "").Split(',');
            if (d.Length == 2 && int.TryParse(d[0], out int item) && int.TryParse(d[1], out int count)) b.Drops.Add(new[] { item, count });
            m_role.Battle = b;
            b.Start = EnterMsg(b, false);
            Console.WriteLine("battle {0}: {1}", b.Id, string.Join(", ", b.Units.Values.Select(f => string.Format("{0} {1} hp {2} atk {3} def {4} dex {5}", f.Index, f.Name, f.Hp, f.Atk, f.Def, f.Dex))));
            m_send(801, b.Start);
            // The pets that the role may still call in, and the one in the battle.
            b.Calls = 3;
            if (pet != null) { b.PetId = pet.Id; b.Called.Add(pet.Id); }
            SendPetCtrl(b);
            return true;
        }

        void SendPetCtrl(Battle b)
        {
            var ctrl = new AckBattlePetCtrl { RemainCall = b.Calls };
            // The pets that can't be called in any more: those called in before that no longer fight.
            ctrl.NoCallPet.AddRange(b.Called.Where(id => id != b.PetId));
            ctrl.CalledPet.AddRange(b.Called);
            m_send(808, ctrl);
        }

        static Fighter PetFighter(RolePet pet)
        {
            return new Fighter
            {
                Index = PetIndex, Kind = (int)BattleKind.NoControlPetLonGu, Name = pet.Name, Level = pet.Level, Ani = EnemyBase(pet.ConfigId)?.petSkin ?? 0,
                MaxHp = pet.MaxHp, MaxMp = pet.MaxMp, Atk = pet.Attack, Def = pet.Def, Dex = pet.Quick, Ordered = true,
            };
        }

        static ConfigMagicVO Magic(int id)
        {
            return Table("ConfigMagic", br => { var v = new ConfigMagicVO(); v.readFromBytes(br); return v; }).FirstOrDefault(v => v.ID == id);
        }

        /// <summary>
        /// The magic that a piece of equipment gives, as [magic id, mp cost]: its ConfigEquip row's genie [group, level]
        /// (genieType 3) names the level-th ConfigMagic row of that group (elves), by level, as the client reads it.
        /// </summary>
        public static IEnumerable<KeyValueMap> EquipMagics(int configId)
        {
            if (!BagTables.Equips.TryGetValue(configId, out ConfigEquipVO eq) || eq.genieType != 3 || eq.genie.Count < 2) yield break;
            ConfigMagicVO m = Table("ConfigMagic", br => { var v = new ConfigMagicVO(); v.readFromBytes(br); return v; })
                .Where(v => v.elves == eq.genie[0]).OrderBy(v => v.level).ElementAtOrDefault(eq.genie[1] - 1);
            if (m != null) yield return new KeyValueMap { AttrKey = m.ID, AttrValue = m.consumption };
        }

        static AckBattleEnter EnterMsg(Battle b, bool watch)
        {
            // No running away from a boss.
            var msg = new AckBattleEnter { BattleId = b.Id, SelfSide = 1, Round = b.Round, WatchState = watch, OpenCommand = true, IsLimitEscape = b.Units.Values.Any(f => f.Boss) };
            foreach (Fighter f in b.Units.Values) msg.Fighters.Add(Info(f));
            return msg;
        }

        static ProtoVO.FighterInfo Info(Fighter f)
        {
            return new ProtoVO.FighterInfo
            {
                Uid = f.Index, Index = f.Index, Name = f.Name, Kind = f.Kind, Level = f.Level, Ani = f.Ani, RoleId = (int)f.RoleId,
                Hp = f.Hp, MaxHp = f.MaxHp, Mp = f.Mp, MaxMp = f.MaxMp, PetHp = -1,
                Earth = f.Elements[0], Water = f.Elements[1], Fire = f.Elements[2], Wind = f.Elements[3],
            };
        }

        /// <summary>The client is ready for a round: its count-down, then the orders (auto battle gives them).</summary>
        void CountDown()
        {
            Battle b = m_role?.Battle;
            if (b == null || b.Over) return;
            lock (b)
            {
                bool roleCan = b.Units[RoleIndex].Alive && !b.Orders.ContainsKey(RoleIndex);
                bool petCan = b.Units.TryGetValue(PetIndex, out Fighter pet) && pet.Alive && !b.Orders.ContainsKey(PetIndex);
                m_send(803, new AckBattleCountDown { Round = b.Round, Time = RoundTime, ActionRole = roleCan, ActionPet = petCan });
                if (m_role.AutoBattle) AutoOrders(b);
            }
            // When the count-down runs out without the orders, the role defends.
            int round = b.Round;
            new System.Threading.Timer(_ =>
            {
                try
                {
                    lock (b)
                        foreach (Fighter f in b.Units.Values.Where(f => f.Ordered && f.Alive).ToList())
                            if (!b.Over && b.Round == round && !b.Orders.ContainsKey(f.Index) && Online.ContainsKey(this))
                                Order(new ReqBattleRoundCmd { FighterIndex = f.Index, Command = (int)SelectCommand.Defense, Round = round });
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                    // The client went away meanwhile.
                }
            }, null, (RoundTime + 1) * 1000, System.Threading.Timeout.Infinite);
        }

        /// <summary>The orders of the role's auto battle: the role and its pet attack the first living enemy.</summary>
        void AutoOrders(Battle b)
        {
            foreach (Fighter f in b.Units.Values.Where(f => f.Ordered && f.Alive).ToList())
            {
                Fighter target = b.Units.Values.FirstOrDefault(e => e.Index >= EnemyIndex && e.Alive);
                if (!b.Over && target != null && !b.Orders.ContainsKey(f.Index))
                    Order(new ReqBattleRoundCmd { FighterIndex = f.Index, Command = (int)(f.Index == PetIndex ? SelectCommand.PetAttack : SelectCommand.Attack), TarIndex = target.Index, Round = b.Round });
            }
        }

        /// <summary>One order of the role; once every unit of the role's side has one, the round is played.</summary>
        void Order(ReqBattleRoundCmd req)
        {
            Battle b = m_role?.Battle;
            if (b == null || b.Over || req.Round != b.Round || !b.Units.TryGetValue(req.FighterIndex, out Fighter me) || !me.Ordered || !me.Alive)
            {
                Console.WriteLine("battle: order refused (round {0}, unit {1})", req.Round, req.FighterIndex);
                return;
            }
            b.Units.TryGetValue(req.TarIndex, out Fighter target);
            bool valid;
            // The pet's order: its attack (skill 0 or 1), its defence (skill 2) or a skill of its own (ConfigPetSkill).
            if (me.Index == PetIndex && (req.Command == (int)SelectCommand.PetAttack || req.Command == (int)SelectCommand.PetSkill))
                req.Command = (int)(req.SkillId > 2 ? SelectCommand.PetSkill : req.SkillId == 2 ? SelectCommand.Defense : SelectCommand.Attack);
            switch ((SelectCommand)req.Command)
            {
                case SelectCommand.Attack: valid = target != null && target.Index >= EnemyIndex; break;
                case SelectCommand.GetPet: valid = me.Index == RoleIndex && target != null && target.Alive && target.Catchable && m_role.Pets.Count < m_role.PetBagSize; break;
                case SelectCommand.Defense: valid = true; break;
                case SelectCommand.Escape: valid = me.Index == RoleIndex && !b.Units.Values.Any(f => f.Boss); break;
                // A skill of the magic table (the role's: one its worn equipment gives) costs its consumption in mp; an item is one the role holds (its uid in SkillId).
                case SelectCommand.Skill:
                    valid = target != null && Magic(req.SkillId) is ConfigMagicVO m && me.Mp >= m.consumption
                        && (me.Index != RoleIndex || m_role.Worn.Values.Any(e => EquipMagics(e.ConfigId).Any(kv => kv.AttrKey == m.ID)));
                    break;
                case SelectCommand.PetSkill: valid = target != null && target.Index >= EnemyIndex && m_role.Pets.Any(p => p.Id == b.PetId && p.Skills.Contains(req.SkillId)); break;
                case SelectCommand.UseItem: valid = target != null && target.Index < EnemyIndex && m_role.Bag.Values.Any(e => e.Uid == req.SkillId && e.Count > 0); break;
                // Calling in a pet of the role's not called yet (while calls remain), or recalling the fighting one (pet 0).
                case SelectCommand.CallPetInOut:
                    valid = me.Index == RoleIndex && (req.PetId == 0 ? b.PetId != 0 : b.Calls > 0 && !b.Called.Contains(req.PetId) && m_role.Pets.Any(p => p.Id == req.PetId));
                    break;
                default: valid = false; break;
            }
            if (!valid)
            {
                // The round waits for a valid order; the client shows why (ConfigTip row).
                Console.WriteLine("battle: order {0} on {1} refused", req.Command, req.TarIndex);
                Tip(RefusedTip);
                return;
            }
            b.Orders[me.Index] = req;
            m_send(853, new AckBattleRoundCmdSuccess { Index = me.Index });
            // A role that runs takes its pet along: the pet only guards.
            if (req.Command == (int)SelectCommand.Escape && b.Units.TryGetValue(PetIndex, out Fighter pet) && pet.Alive && !b.Orders.ContainsKey(PetIndex))
            {
                b.Orders[PetIndex] = new ReqBattleRoundCmd { FighterIndex = PetIndex, Command = (int)SelectCommand.Defense, Round = b.Round };
                m_send(853, new AckBattleRoundCmdSuccess { Index = PetIndex });
            }
            if (b.Units.Values.Where(f => f.Ordered && f.Alive).All(f => b.Orders.ContainsKey(f.Index))) PlayRound(b);
        }

        static KeyValueMap KV(BattleAttributeType key, int value)
        {
            return new KeyValueMap { AttrKey = (int)key, AttrValue = value };
        }

        /// <summary>Every living unit acts, the quickest first: the orders of the role's side, the enemies attack.</summary>
        void PlayRound(Battle b)
        {
            var msg = new AckBattleRoundCmd { Round = b.Round };
            foreach (Fighter f in b.Units.Values) f.Defending = (b.Orders.GetValueOrDefault(f.Index) ?? PartnerOrder(b, f))?.Command == (int)SelectCommand.Defense;
            bool escaped = false;
            foreach (Fighter me in b.Units.Values.OrderByDescending(f => f.Dex).ToList())
            {
                if (!me.Alive || escaped || b.Units.GetValueOrDefault(me.Index) != me || !Side(b, true).Any() || !Side(b, false).Any()) continue;
                bool mine = me.Index < EnemyIndex;
                ReqBattleRoundCmd order = me.Ordered ? b.Orders[me.Index] : PartnerOrder(b, me)
                    ?? new ReqBattleRoundCmd { Command = (int)SelectCommand.Attack, TarIndex = Side(b, !mine).OrderBy(f => s_rnd.Next()).First().Index };
                var atk = new ProtoVO.AtkInfo { AtkIndex = me.Index, Command = order.Command, Hp = me.Hp, Mp = me.Mp };
                var hurt = new ProtoVO.HurtInfo();
                hurt.ExtMap1.Add(KV(BattleAttributeType.sourceIndex, me.Index));
                b.Units.TryGetValue(order.TarIndex, out Fighter target);
                switch ((SelectCommand)order.Command)
                {
                    case SelectCommand.Attack:
                        // A target that fell earlier in the round gives way to another living enemy.
                        if (target == null || !target.Alive) target = Side(b, !mine).First();
                        hurt.ExtMap1.Add(KV(BattleAttributeType.destinationIndex, target.Index));
                        if (s_rnd.Next(100) < Math.Min(30, target.Dex * 10 / Math.Max(1, me.Dex + target.Dex)))
                        {
                            hurt.ExtMap1.Add(KV(BattleAttributeType.peopleDodge, 1));
                            break;
                        }
                        int damage = Math.Max(1, me.Atk - target.Def / 2 + s_rnd.Next(0, me.Atk / 4 + 1));
                        if (target.Defending) damage = Math.Max(1, damage / 2);
                        target.Hp = Math.Max(0, target.Hp - damage);
                        hurt.ExtMap1.Add(KV(BattleAttributeType.peopleAtkDamage, damage));
                        break;
                    case SelectCommand.Defense:
                        hurt.ExtMap1.Add(KV(BattleAttributeType.destinationIndex, me.Index));
                        break;
                    case SelectCommand.GetPet:
                        if (target == null || !target.Alive) { atk.Nono = true; break; }
                        // The lower the monster's hp, the likelier the catch.
                        int chance = Math.Clamp((target.CatchRate > 0 ? target.CatchRate : 30) + 60 * (target.MaxHp - target.Hp) / target.MaxHp, 5, 95);
                        bool caught = s_rnd.Next(100) < chance;
                        hurt.ExtMap1.Add(KV(BattleAttributeType.destinationIndex, target.Index));
                        hurt.ExtMap1.Add(KV(BattleAttributeType.catchResult, caught ? 1 : 0));
                        if (caught)
                        {
                            target.Hp = 0;
                            GivePet(target.BaseId, target.Level);
                        }
                        break;
                    case SelectCommand.Skill:
                    case SelectCommand.PetSkill:
                        // A skill: its mp (a pet's skill costs none), then a hit of one and a half times the attack that no dodge escapes.
                        if (target == null || !target.Alive) target = Side(b, !mine).First();
                        if (order.Command == (int)SelectCommand.Skill) me.Mp -= Magic(order.SkillId).consumption;
                        int hit = Math.Max(1, me.Atk * 3 / 2 - target.Def / 2);
                        if (target.Defending) hit = Math.Max(1, hit / 2);
                        target.Hp = Math.Max(0, target.Hp - hit);
                        atk.SkillId = order.SkillId;
                        atk.DefIndex = target.Index;
                        hurt.ExtMap1.Add(KV(BattleAttributeType.destinationIndex, target.Index));
                        hurt.ExtMap1.Add(KV(BattleAttributeType.peopleAtkDamage, hit));
                        break;
                    case SelectCommand.UseItem:
                        // The item leaves the bag; it restores the hp of its argument's first number to a unit of the role's side.
                        BagEntry item = m_role.Bag.Values.FirstOrDefault(e => e.Uid == order.SkillId);
                        if (item == null || target == null || !target.Alive) { atk.Nono = true; break; }
                        atk.DefIndex = target.Index;
                        BagTables.Items.TryGetValue(item.ConfigId, out ConfigItemVO iv);
                        int.TryParse((iv?.argument ?? "").Split(',')[0], out int heal);
                        ChangeItem(item.ConfigId, -1);
                        heal = Math.Min(heal, target.MaxHp - target.Hp);
                        target.Hp += heal;
                        hurt.ExtMap1.Add(KV(BattleAttributeType.destinationIndex, target.Index));
                        hurt.ExtMap1.Add(KV(BattleAttributeType.peopleAddBlood, heal));
                        break;
                    case SelectCommand.CallPetInOut:
                        // The fighting pet goes back, or the called one takes place 15 (its numbers go along).
                        hurt.ExtMap1.Add(KV(BattleAttributeType.destinationIndex, PetIndex));
                        hurt.ExtMap1.Add(KV(BattleAttributeType.petEnterResult, order.PetId == 0 ? 0 : 1));
                        b.Units.Remove(PetIndex);
                        if (order.PetId == 0) b.PetId = 0;
                        else
                        {
                            RolePet called = m_role.Pets.First(p => p.Id == order.PetId);
                            Fighter pf = b.Units[PetIndex] = PetFighter(called);
                            pf.Hp = pf.MaxHp; pf.Mp = pf.MaxMp;
                            b.PetId = called.Id; b.Called.Add(called.Id); b.Calls--;
                            hurt.PetInfo.Add(Info(pf));
                        }
                        SendPetCtrl(b);
                        break;
                    case SelectCommand.Escape:
                        int enemyDex = (int)Side(b, false).Average(f => f.Dex);
                        escaped = s_rnd.Next(100) < Math.Clamp(60 + (me.Dex - enemyDex) * 2, 20, 95);
                        hurt.ExtMap1.Add(KV(BattleAttributeType.destinationIndex, me.Index));
                        hurt.ExtMap1.Add(KV(BattleAttributeType.escapeResult, escaped ? 1 : 0));
                        break;
                }
                atk.HurtInfos.Add(hurt);
                msg.AtkInfos.Add(atk);
                Console.WriteLine("battle {0} round {1}: {2} {3} {4}", b.Id, msg.Round, me.Name, (SelectCommand)order.Command,
                    string.Join(" ", hurt.ExtMap1.Skip(1).Select(kv => (BattleAttributeType)kv.AttrKey + "=" + kv.AttrValue)) + (target != null ? string.Format(" ({0} hp {1}/{2})", target.Name, target.Hp, target.MaxHp) : ""));
            }
            foreach (Fighter f in b.Units.Values)
                msg.FighterVoList.Add(new ProtoVO.FighterVo { Index = f.Index, Hp = f.Hp, MaxHp = f.MaxHp, Mp = f.Mp, MaxMp = f.MaxMp });
            b.Orders.Clear();
            b.Played.Add(msg);
            b.Round++;
            SendAll(b, 805, msg);
            if (escaped) EndBattle(b, false, true);
            else if (!Side(b, false).Any()) EndBattle(b, true, false);
            else if (!Side(b, true).Any()) EndBattle(b, false, false);
        }

        static IEnumerable<Fighter> Side(Battle b, bool mine)
        {
            return b.Units.Values.Where(f => f.Alive && (f.Index < EnemyIndex) == mine);
        }

        /// <summary>The end: the rewards of a win (the enemies' exp, the fight's items) go to the role, then its quit or escape.</summary>
        void EndBattle(Battle b, bool win, bool escaped)
        {
            b.Over = true;
            m_role.Battle = null;
            Console.WriteLine("battle {0}: {1}", b.Id, escaped ? "escaped" : win ? "won" : "lost");
            if (b.Record != null)
            {
                b.Record.Win = win;
                b.Record.Info.Win = win;
                b.Record.Info.Round = b.Played.Count;
                b.Record.Info.Size = (b.Start.CalculateSize() + b.Played.Sum(m => m.CalculateSize()) + 1023) / 1024;
            }
            if (escaped)
            {
                SendAll(b, 807, new AckBattleScape());
                return;
            }
            var award = new ProtoVO.FighterAwardInfo { Name = m_role.Name };
            if (win)
            {
                award.Exp = b.Units.Values.Where(f => f.Index >= EnemyIndex).Sum(f => f.Exp);
                AddExp(award.Exp);
                foreach (int[] d in b.Drops)
                {
                    ChangeItem(d[0], d[1]);
                    award.ItemInfoList.Add(d[0]);
                    award.ItemInfoList.Add(d[1]);
                }
            }
            if (win)
            {
                Console.WriteLine("battle {0}: exp {1}, items {2}", b.Id, award.Exp, string.Join(",", award.ItemInfoList));
                DailyWon();
            }
            var quit = new AckBattleQuit { BattleId = b.Id, Win = win };
            quit.AwardInfos.Add(award);
            m_send(806, quit);
            lock (b.Watchers) foreach (GameSession w in b.Watchers) w.Send(806, new AckBattleQuit { BattleId = b.Id, Win = win });
        }
    }
}
