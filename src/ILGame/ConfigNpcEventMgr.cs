/*
 * Loads NPC event records and runs them as chains. ResolveEvent looks an event up by id, and
 * EventFunction dispatches on its eventType string to a handler. The Id in each returned
 * NpcEventReturnData tells the caller what happens next, while JudgeResult carries a yes or no
 * answer from a check. CHECK and SPECIAL handlers go back into ResolveEvent with a new id, so one
 * call can walk several events. Handlers look their own record up again by EventId, so load must
 * have run first.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame {
    public class ConfigNpcEventMgr : HotSingleton<ConfigNpcEventMgr> {
        private Dictionary<int, ConfigNpcEventVO> dic;

        public override void Destroy() {
            if (dic != null) {
                dic.Clear();
            }
        }

        protected override void Init() {
        }

        public void load() {
            var newDic = new Dictionary<int, ConfigNpcEventVO>();
            var bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNpcEvent.bin", true);
            using (var reader = new BinaryReader(new MemoryStream(bytes))) {
                var length = reader.ReadInt32();
                for (var i = 0; i < length; i++) {
                    var rawSize = reader.ReadInt32();
                    using (var stream = new BinaryReader(new MemoryStream(reader.ReadBytes(rawSize)))) {
                        var vo = new ConfigNpcEventVO();
                        vo.readFromBytes(stream);
                        vo.parse();
                        newDic.Add(vo.id, vo);
                    }
                }
            }

            dic = newDic;
            analyse();
        }

        public ConfigNpcEventVO getVO(int key) {
            if (dic.ContainsKey(key)) {
                return dic[key];
            }

            return null;
        }

        /// <summary>
        /// 事件参数
        /// </summary>
        public class NpcEventParams {
            /// <summary>
            /// 事件ID
            /// </summary>
            public int EventId { get; set; }

            /// <summary>
            /// Npc角色ID
            /// </summary>
            public int NpcRoleId { get; set; }

            public NpcEventParams(int eventId, int npcRoleId) {
                EventId = eventId;
                NpcRoleId = npcRoleId;
            }
        }

        /// <summary>
        /// 事件返回值
        /// </summary>
        public class NpcEventReturnData {
            /// <summary>
            /// 返回值
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// 判断值
            /// </summary>
            public int JudgeResult { get; set; }

            /// <summary>
            /// The defaults (-2 for Id, -1 for JudgeResult) mean there is no next event and no
            /// judgement. new NpcEventReturnData(-1) ends the chain, and JudgeResult stays -1.
            /// </summary>
            public NpcEventReturnData(int id = -2, int judgeResult = -1) {
                Id = id;
                JudgeResult = judgeResult;
            }
        }

        /// <summary>
        /// 解析事件
        /// </summary>
        /// <param name="data">事件参数</param>
        /// <returns>Id为-2表示npc事件没有下一条，-1表示npc事件结束，其他为下一条npc事件</returns>
        public NpcEventReturnData ResolveEvent(NpcEventParams data) {
            // An EventId of -1 is the end marker, so resolving it is logged as bad input and
            // returns -1.
            if (data == null || data.EventId == -1) {
                Zero.Log.Zero1("npc事件传入参数有误！");
                return new NpcEventReturnData(-1);
            }

            // An unknown event id is logged and ends the event.
            var vo = HotSingleton<ConfigNpcEventMgr>.Ins.getVO(data.EventId);
            if (vo == null) {
                Zero.Log.Zero1("npc事件传入参数有误！" + data.EventId.ToString());
                return new NpcEventReturnData(-1);
            }
            string eventType = vo.eventType;
            return EventFunction(eventType, data);
        }


        //event函数
        public NpcEventReturnData EventFunction(string eventType, NpcEventParams data) {
            // NONE and CONFIRMTIP return Id 0 rather than -1 or -2.
            if (eventType == "NONE") {
                return new NpcEventReturnData(0);
            }
            else if (eventType == "QUIT") {
                return new NpcEventReturnData(-1);
            }
            else if (eventType == "CHAT") {
                return NpcChat(data);
            }
            else if (eventType == "FIGHT") {
                return NpcFight(data);
            }
            else if (eventType == "TELEPORT_MAP") {
                return NpcTeleportToMap(data);
            }
            else if (eventType == "TELEPORT_NPC") {
                return NpcTeleportToNpc(data);
            }
            else if (eventType == "OPENVIEW") {
                return NpcOpenView(data);
            }
            else if (eventType == "CONFIRMTIP") {
                return NpcPopupConfirm(data);
            }
            else if (eventType == "RANDOMEVENT") {
                // RANDOMEVENT ends the chain directly with -1.
                return new NpcEventReturnData(-1);
            }
            else if (eventType == "SPECIAL") {
                return NpcSpecialEvent(data);
            }
            else if (eventType == "CHECK") {
                return NpcCheck(data);
            }
            else if (eventType == "CHECK_HAVEITEM") {
                return CheckHaveItem(data);
            }
            else if (eventType == "CHECK_HAVEPET") {
                return CheckHavePet(data);
            }
            else if (eventType == "CHECK_ROLELEVEL") {
                return CheckRoleLevel(data);
            }

            // An unrecognised type is logged and returns the defaults, so Id is -2.
            Zero.Log.Zero1("事件类型参数有误！ 错误参数为：" + eventType);
            return new NpcEventReturnData();
        }

        /// <summary>
        /// npc对话事件
        /// </summary>
        NpcEventReturnData NpcChat(NpcEventParams data) {
            // vo is not null-checked; a handler reached through ResolveEvent has a known id, but a
            // direct EventFunction call with an unknown id throws here.
            var vo = HotSingleton<ConfigNpcEventMgr>.Ins.getVO(data.EventId);

            var nextEventId = -2;
            // TryParse writes 0 on failure, replacing the -2, so a non-numeric eventValue1 yields
            // next id 0; "12" yields 12.
            int.TryParse(vo.eventValue1, out nextEventId);
            return new NpcEventReturnData(nextEventId);
        }

        /// <summary>
        /// npc传送地图
        /// </summary>
        NpcEventReturnData NpcTeleportToMap(NpcEventParams data) {
            var vo = HotSingleton<ConfigNpcEventMgr>.Ins.getVO(data.EventId);

            var mapId = -2;
            int.TryParse(vo.eventValue1, out mapId);

            // eventValue2 must hold at least two entries, x then y, or this throws.
            var x = vo.eventValue2[0];
            var y = vo.eventValue2[1];
            
            // ChangeMap is called before the id check below, which only logs a map id of 0 or
            // less.
            HotSingleton<GameSceneMgr>.Ins.ChangeMap(mapId, x, y);
            if (mapId <= 0) {
                Zero.Log.Zero1("NpcTeleportToMap 地图id有误" + mapId.ToString());
            }

            return new NpcEventReturnData(-1);
        }

        /// <summary>
        /// npc传送至npc
        /// </summary>
        NpcEventReturnData NpcTeleportToNpc(NpcEventParams data) {
            var vo = HotSingleton<ConfigNpcEventMgr>.Ins.getVO(data.EventId);

            var npcId = -2;
            // eventValue1 holds the target NPC id, which is looked up in ConfigNpcMgr.
            int.TryParse(vo.eventValue1, out npcId);
           
            var npcVo = HotSingleton<ConfigNpcMgr>.Ins.getVO(npcId);
            return new NpcEventReturnData(-1);
        }

        /// <summary>
        /// Npc战斗事件
        /// </summary>
        NpcEventReturnData NpcFight(NpcEventParams data) {
            var vo = HotSingleton<ConfigNpcEventMgr>.Ins.getVO(data.EventId);
            var fightId = -2;
            int.TryParse(vo.eventValue1, out fightId);

            // This check only logs; the challenge request below is still sent.
            if (fightId <= 0) {
                Zero.Log.Zero1("NpcFight 地图id有误" + fightId.ToString());
            }

            // The fight id from eventValue1 is sent together with the NPC role id the chain was
            // started with.
            HotSingleton<ProxyMgr>.Ins.npcProxy.ReqNpcChallenge(fightId, data.NpcRoleId);
            return new NpcEventReturnData(-1);
        }

        /// <summary>
        /// Npc打开界面
        /// </summary>
        NpcEventReturnData NpcOpenView(NpcEventParams data) {
            var vo = HotSingleton<ConfigNpcEventMgr>.Ins.getVO(data.EventId);

            var nextEventId = -2;
            // eventValue1 is parsed and logged, and the chain then ends with -1.
            int.TryParse(vo.eventValue1, out nextEventId);

            Zero.Log.Zero1("打开窗口" + nextEventId.ToString());

            return new NpcEventReturnData(-1);
        }

        /// <summary>
        /// npc弹出确认框
        /// </summary>
        NpcEventReturnData NpcPopupConfirm(NpcEventParams data) {
            
            return new NpcEventReturnData(0);
        }
        
        /// <summary>
        /// npc 触发随机事件 已经废弃
        /// </summary>
        NpcEventReturnData NpcRandomEvent(NpcEventParams data) {
            return new NpcEventReturnData();
        }

        /// <summary>
        /// npc确认式检测
        /// </summary>
        NpcEventReturnData NpcCheck(NpcEventParams data) {
            // eventValue1 names a check event, which is run directly through EventFunction. Its
            // JudgeResult chooses the next id: 1 takes eventValue2[0], and anything else takes
            // eventValue2[1]. That id is then resolved in turn. For example, eventValue1 "30" with
            // event 30 returning JudgeResult 1 and eventValue2 [41,42] resolves event 41.
            var id = data.EventId;
            var vo = HotSingleton<ConfigNpcEventMgr>.Ins.getVO(data.EventId);

            int eventId = 0;
            int.TryParse(vo.eventValue1, out eventId);

            // An unknown check event id is logged and ends the event.
            var tempVo = HotSingleton<ConfigNpcEventMgr>.Ins.getVO(eventId);
            if (tempVo == null) {
                Zero.Log.Zero1("npc事件传入参数有误！" + eventId.ToString());
                return new NpcEventReturnData(-1);
            }
            // A check event whose handler leaves JudgeResult at its default of -1 (NONE or QUIT,
            // for example) always leads to eventValue2[1].
            var function = EventFunction(tempVo.eventType, new NpcEventParams(eventId, data.NpcRoleId));

            // Both fields are overwritten below; the -1 values are only a starting point.
            NpcEventParams temp = new NpcEventParams(-1, -1);
            temp.NpcRoleId = data.NpcRoleId;

            if (function.JudgeResult == 1) {
                temp.EventId = vo.eventValue2[0];
            }
            else {
                temp.EventId = vo.eventValue2[1];
            }

            // Each CHECK step recurses, so configured events must not form a loop through CHECK or
            // SPECIAL types, or the stack grows without bound.
            return ResolveEvent(temp);
        }

        /// <summary>
        /// 检查背包是否有物品
        /// </summary>
        NpcEventReturnData CheckHaveItem(NpcEventParams data) {
            bool result = false;
            
            // true maps to JudgeResult 1 and false to 0. Id keeps its default of -2, and NpcCheck
            // reads only JudgeResult.
            return new NpcEventReturnData(judgeResult: result == true ? 1 : 0);
        }

        /// <summary>
        /// 检查是否持有宠物
        /// </summary>
        NpcEventReturnData CheckHavePet(NpcEventParams data) {
            bool result = false;
           
            return new NpcEventReturnData(judgeResult: result == true ? 1 : 0);
        }

        /// <summary>
        /// 检查玩家等级
        /// </summary>
        NpcEventReturnData CheckRoleLevel(NpcEventParams data) {
            var id = data.EventId;
            var vo = HotSingleton<ConfigNpcEventMgr>.Ins.getVO(data.EventId);

            bool result = true;
            int limitLevel = 0;
            // eventValue1 is parsed as the level limit.
            int.TryParse(vo.eventValue1, out limitLevel);

            // eventValue2 needs at least two entries, or this indexing throws.
            var vo1 = vo.eventValue2[0];
            var vo2 = vo.eventValue2[1];
            
            // Returns only a JudgeResult; Id stays -2, so the caller learns pass or fail, not a
            // next event.
            return new NpcEventReturnData(judgeResult: result == true ? 1 : 0);
        }

        /// <summary>
        /// npc 触发特殊事件
        /// </summary>
        NpcEventReturnData NpcSpecialEvent(NpcEventParams data) {
            var id = data.EventId;
            var vo = HotSingleton<ConfigNpcEventMgr>.Ins.getVO(data.EventId);

            int defaultId = 0;
            int tempId = 0;

            // With an empty eventValue2, the id parsed from eventValue1 is resolved instead.
            int.TryParse(vo.eventValue1, out defaultId);
            if (vo.eventValue2.Count > 0) {
                tempId = vo.eventValue2[0];
            }
            else {
                tempId = defaultId;
            }

            // The chosen id is resolved with the same NPC role id, so the chain continues through
            // ResolveEvent and its null checks.
            return ResolveEvent(new NpcEventParams(tempId, data.NpcRoleId));

        }

        private void analyse() {
        }

        public void complete() {
        }
    }
}
