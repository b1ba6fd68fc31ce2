// Stands in for the game's server: the world (the role's map and position, the map's NPCs, NPC events), the main-line task and the guide.
using System;
using System.Collections.Generic;
using System.IO;
using ILGame;
using ProtoVO;
using static GameServer.Platform;

namespace GameServer
{
    public partial class Role
    {
        /// <summary>The main-line step in progress (a ConfigTask ID; 0 before the first entry, -1 when all are done).</summary>
        public int TaskStep;
        /// <summary>Task panels (ConfigTask.taskpanelid) whose steps are all handed in.</summary>
        public readonly List<int> TasksDone = new List<int>();
        /// <summary>The questions of the step in progress answered right.</summary>
        public readonly List<int> QuestionsRight = new List<int>();
        /// <summary>Guide groups finished, and the sprite guide's counts by type.</summary>
        public readonly List<int> GuidesDone = new List<int>();
        public readonly Dictionary<int, int> GuideElfCounts = new Dictionary<int, int>();
        /// <summary>The daily tasks taken, by ConfigDailyTask id: where they lead, how far they are.</summary>
        public readonly Dictionary<int, PBPerciousTA> Dailies = new Dictionary<int, PBPerciousTA>();
    }

    public partial class GameSession
    {
        static readonly Lazy<List<ConfigSceneVO>> s_scenes = new Lazy<List<ConfigSceneVO>>(() => Rows<ConfigSceneVO>("ConfigScene", (v, br) => v.readFromBytes(br)));
        static readonly Lazy<List<ConfigNpcVO>> s_npcs = new Lazy<List<ConfigNpcVO>>(() => Rows<ConfigNpcVO>("ConfigNpc", (v, br) => v.readFromBytes(br)));
        static readonly Lazy<List<ConfigNpcEventVO>> s_npcEvents = new Lazy<List<ConfigNpcEventVO>>(() => Rows<ConfigNpcEventVO>("ConfigNpcEvent", (v, br) => v.readFromBytes(br)));
        static readonly Lazy<List<ConfigDailyTaskVO>> s_dailies = new Lazy<List<ConfigDailyTaskVO>>(() => Rows<ConfigDailyTaskVO>("ConfigDailyTask", (v, br) => v.readFromBytes(br)));
        static readonly Lazy<List<ConfigDialogQuestionVO>> s_questions = new Lazy<List<ConfigDialogQuestionVO>>(() => Rows<ConfigDialogQuestionVO>("ConfigDialogQuestion", (v, br) => v.readFromBytes(br)));
        static readonly Lazy<List<ConfigTaskVO>> s_steps = new Lazy<List<ConfigTaskVO>>(() =>
        {
            var steps = Rows<ConfigTaskVO>("ConfigTask", (v, br) => v.readFromBytes(br));
            steps.Sort((a, b) => a.ID.CompareTo(b.ID));
            return steps;
        });

        partial void RegisterWorld()
        {
            On<ReqSceneLoadComplete>(909, req =>
            {
                // The role stands where the client loaded the map: it gets the NPCs that the map's rows place there.
                m_role.MapId = req.SceneId;
                m_role.X = req.Pox;
                m_role.Y = req.Poy;
                var info = new AckMapInfo();
                foreach (ConfigNpcVO npc in s_npcs.Value)
                {
                    if (npc.floorid != req.SceneId || npc.hiding != 0 || npc.borncenter.Count < 2) continue;
                    info.NpcInfos.Add(new PBNpcInfo { Id = npc.id, ConfigId = npc.id, X = npc.borncenter[0], Y = npc.borncenter[1] });
                }
                m_send(900, info);
            });
            On<ReqPlayerMove>(908, req =>
            {
                // The path is x, y pairs; the role ends on the last one.
                if (req.Path.Count < 2) return;
                m_role.X = req.Path[req.Path.Count - 2];
                m_role.Y = req.Path[req.Path.Count - 1];
                // Walking in the wild may meet monsters; a map whose row says noenemy has none.
                if (s_scenes.Value.Find(v => v.id == m_role.MapId)?.noenemy == 0) Waylay(m_role.MapId, m_role.X, m_role.Y);
            });
            On<ReqEnterScene>(907, req => EnterScene(req.SceneId, req.Pox, req.Poy));
            On<ReqNpcEvent>(2115, req =>
            {
                // An event names the chat menu that follows it (eventValue1) or a place it takes the role to (eventValue2: map, x, y).
                ConfigNpcEventVO ev = s_npcEvents.Value.Find(e => e.id == req.EventId);
                if (ev == null) return;
                if (ev.eventType == "TASK" && int.TryParse(ev.eventValue1, out int daily))
                    TakeDaily(daily);
                else if (int.TryParse(ev.eventValue1, out int chat) && chat > 0)
                    m_send(2024, new AckNpcTaskEvent { Id = chat });
                else if (ev.eventValue2.Count >= 3)
                    EnterScene(ev.eventValue2[0], ev.eventValue2[1], ev.eventValue2[2]);
            });

            // The main line: one step in progress; its NPC starts it, handing it in gives its rewards and the next step.
            m_onEnter.Add(() =>
            {
                if (m_role.TaskStep == 0) m_role.TaskStep = s_steps.Value.Count > 0 ? s_steps.Value[0].ID : -1;
                SendTaskState();
                SendDailies(m_role.Dailies.Values);
            });
            On<ReqNpcTaskStart>(2001, req =>
            {
                ConfigTaskVO step = Step(m_role.TaskStep);
                m_send(2002, new AckNpcTaskStart { NpcId = req.NpcId, ConfigId = step != null && step.task_npc_id == req.NpcId ? step.ID : 0 });
            });
            On<ReqNpcTaskEnd>(2000, req => HandIn(req.NpcId, req.ConfigId));
            On<ReqNpcSigleTaskState>(2006, req =>
            {
                PBNpcTaskState state = TaskState();
                if (state != null && state.TaskId == req.TaskId) m_send(2007, new AckNpcSigleTaskState { NpcTaskState = state });
            });
            // A step's questions (ConfigTask.question): asked, then each answer checked against its row.
            On<ReqNpcQuestions>(2125, req =>
            {
                var ask = new AckNpcQuestions();
                ConfigTaskVO step = Step(m_role.TaskStep);
                if (step != null) ask.QuestionList.AddRange(step.question);
                m_role.QuestionsRight.Clear();
                m_send(2126, ask);
            });
            On<ReqNpcAnswer>(2127, req =>
            {
                ConfigDialogQuestionVO q = s_questions.Value.Find(x => x.ID == req.Id);
                bool right = q != null && q.answerIndex == req.Index;
                if (right && !m_role.QuestionsRight.Contains(req.Id)) m_role.QuestionsRight.Add(req.Id);
                m_send(2128, new AckNpcAnswer { Id = req.Id, Result = right });
            });
            On<ReqNpcTaskCompletedList>(2011, req =>
            {
                var done = new AckNpcTaskCompletedList();
                done.CompleteTaskIds.AddRange(m_role.TasksDone);
                m_send(2012, done);
            });

            // The guide: the groups finished so far; a finished group is recorded.
            On<ReqGuideStepList>(3901, req =>
            {
                var list = new AckGuideStepList { IsOpenGuide = true };
                list.GuideList.AddRange(m_role.GuidesDone);
                m_send(3902, list);
            });
            On<ReqFinishGuideStep>(3903, req =>
            {
                if (!m_role.GuidesDone.Contains(req.GuideId)) m_role.GuidesDone.Add(req.GuideId);
            });
            On<ReqGuideElfInfo>(3905, req => SendGuideElf());
            On<ReqCountGuideElfTrigger>(3907, req =>
            {
                m_role.GuideElfCounts.TryGetValue(req.Type, out int count);
                m_role.GuideElfCounts[req.Type] = count + req.Count;
                SendGuideElf();
            });
        }

        /// <summary>Moves the role to (x, y) of a map that the scene table holds.</summary>
        void EnterScene(int sceneId, int x, int y)
        {
            if (!s_scenes.Value.Exists(s => s.id == sceneId))
            {
                Console.WriteLine("tcp: no scene {0}", sceneId);
                return;
            }
            m_role.MapId = sceneId;
            m_role.X = x;
            m_role.Y = y;
            m_send(902, new AckEnterSence { SceneId = sceneId, MapId = sceneId, Pox = x, Poy = y });
        }

        static ConfigTaskVO Step(int id)
        {
            return s_steps.Value.Find(s => s.ID == id);
        }

        /// <summary>The main-line step in progress, or null when all are done.</summary>
        PBNpcTaskState TaskState()
        {
            ConfigTaskVO step = Step(m_role.TaskStep);
            return step == null ? null : new PBNpcTaskState { TaskId = step.taskpanelid, State = 1, GoingEvnetId = step.ID };
        }

        void SendTaskState()
        {
            var list = new AckNpcTaskStateList();
            PBNpcTaskState state = TaskState();
            if (state != null) list.NpcTaskStates.Add(state);
            m_send(2008, list);
        }

        /// <summary>
        /// Hands in the step in progress: the items that it takes (DelItem) must be held and its questions answered
        /// right; it gives its exp and items,
        /// then the next step (the next ID) or, at the end of its panel, the panel is done.
        /// </summary>
        void HandIn(int npcId, int stepId)
        {
            ConfigTaskVO step = Step(stepId);
            bool ok = step != null && stepId == m_role.TaskStep;
            if (ok)
                foreach (List<int> del in step.DelItem)
                    ok &= del.Count >= 2 && m_role.ItemCount(del[0]) >= del[1];
            if (ok)
                foreach (int q in step.question) ok &= m_role.QuestionsRight.Contains(q);
            m_send(2003, new AckNpcTaskResult { NpcId = npcId, ConfigId = stepId, Result = ok ? 0 : 1 });
            if (!ok) return;
            foreach (List<int> del in step.DelItem) ChangeItem(del[0], -del[1]);
            var rewards = new AckRewards();
            foreach (List<int> get in step.GetItem)
            {
                if (get.Count < 2) continue;
                ChangeItem(get[0], get[1]);
                rewards.Rewards.Add(new RewardInfo { ConfigId = get[0], Count = get[1] });
            }
            if (step.addExp.Count > 0) AddExp(step.addExp[0]);
            if (rewards.Rewards.Count > 0) m_send(183, rewards);

            int at = s_steps.Value.IndexOf(step);
            ConfigTaskVO next = at + 1 < s_steps.Value.Count ? s_steps.Value[at + 1] : null;
            if (next == null || next.taskpanelid != step.taskpanelid) m_role.TasksDone.Add(step.taskpanelid);
            m_role.TaskStep = next != null ? next.ID : -1;
            m_role.QuestionsRight.Clear();
            SendTaskState();
        }

        /// <summary>
        /// Takes a daily task (an NPC's TASK event): it leads to its guide NPC's place, and counts the battles won on that map
        /// (DailyWon) up to its loop. One not done yet is not taken again.
        /// </summary>
        void TakeDaily(int id)
        {
            ConfigDailyTaskVO row = s_dailies.Value.Find(d => d.id == id);
            ConfigNpcVO npc = s_npcs.Value.Find(n => row != null && n.id == row.guideNpc);
            if (npc == null || npc.borncenter.Count < 2 || m_role.Dailies.TryGetValue(id, out PBPerciousTA taken) && !taken.Over) return;
            var daily = m_role.Dailies[id] = new PBPerciousTA { TaskLibId = id, TaskType = row.taskType, MapId = npc.floorid, X = npc.borncenter[0], Y = npc.borncenter[1] };
            SendDailies(new[] { daily });
        }

        /// <summary>A battle won: each daily task in progress on the role's map counts it; at its loop it is done.</summary>
        void DailyWon()
        {
            var changed = new List<PBPerciousTA>();
            foreach (PBPerciousTA d in m_role.Dailies.Values)
            {
                if (d.Over || d.MapId != m_role.MapId) continue;
                d.CurrentCount++;
                if (d.CurrentCount >= s_dailies.Value.Find(r => r.id == d.TaskLibId).loop) { d.Over = true; d.ChallengeNum = 1; }
                changed.Add(d);
            }
            if (changed.Count > 0) SendDailies(changed);
        }

        void SendDailies(IEnumerable<PBPerciousTA> dailies)
        {
            var ack = new AckDayTasks();
            ack.PerciousTAs.AddRange(dailies);
            m_send(2023, ack);
        }

        void SendGuideElf()
        {
            var info = new AckGuideElfInfo();
            foreach (var kv in m_role.GuideElfCounts) info.GuildElfInfo.Add(new PBGuideElfInfo { Type = kv.Key, Count = kv.Value });
            m_send(3906, info);
        }
    }
}
