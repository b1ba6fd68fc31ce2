/*
 * Loads task records keyed by Id from a binary table, then analyse builds three views from them.
 * It creates a TaskTransData for each task, a per-group list ordered by rank, and a per-group
 * reward record. load must finish before the getters are used, because every view is cleared and
 * rebuilt from dic. GetRebornTaskGroup returns a fresh empty list for an unknown group, while
 * GetRebornGroupReward returns null.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using BrinoVex;

namespace ILGame {
    public class ConfigNewTaskDataMgr : HotSingleton<ConfigNewTaskDataMgr> {
        private Dictionary<int, ConfigNewTaskDataVO> dic;
        /// <summary>
        /// Filled only by analyse, so it stays empty until load has run.
        /// </summary>
        private Dictionary<int, TaskTransData> taskTransDataDic = new Dictionary<int, TaskTransData>();
        private Dictionary<int, List<ConfigNewTaskDataVO>> taskGroup = new Dictionary<int, List<ConfigNewTaskDataVO>>();
        private Dictionary<int, ConfigNewTaskDataVO> taskGroupReward = new Dictionary<int, ConfigNewTaskDataVO>();

        public override void Destroy() {
            if (dic != null) {
                dic.Clear();
            }
        }

        protected override void Init() {
        }

        public void load() {
            var newDic = new Dictionary<int, ConfigNewTaskDataVO>();
            var bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNewTaskData.bin", true);
            using (var reader = new BinaryReader(new MemoryStream(bytes))) {
                var length = reader.ReadInt32();
                for (var i = 0; i < length; i++) {
                    var rawSize = reader.ReadInt32();
                    using (var stream = new BinaryReader(new MemoryStream(reader.ReadBytes(rawSize)))) {
                        var vo = new ConfigNewTaskDataVO();
                        vo.readFromBytes(stream);
                        vo.parse();
                        newDic.Add(vo.Id, vo);
                    }
                }
            }

            dic = newDic;
            analyse();
        }

        public ConfigNewTaskDataVO getVO(int key) {
            if (dic.ContainsKey(key)) {
                return dic[key];
            }

            return null;
        }

        /// <summary>
        /// Exposes the live dictionary, which the next load clears and refills in place.
        /// </summary>
        public Dictionary<int, TaskTransData> TaskTransDataDic { get { return taskTransDataDic; } }

        private void analyse() {
            taskGroup.Clear();
            taskGroupReward.Clear();
            taskTransDataDic.Clear();
            foreach (var kv in dic.Values)
            {
                TaskTransData taskTransData = new TaskTransData(kv);
                // The keys come from dic, which is already keyed by Id, so this Add never meets a
                // duplicate.
                taskTransDataDic.Add(kv.Id, taskTransData);
                List<ConfigNewTaskDataVO> tasks;
                if (!taskGroup.TryGetValue(kv.group, out tasks))
                {
                    tasks = new List<ConfigNewTaskDataVO>();
                    taskGroup.Add(kv.group, tasks);
                }
                // Finds the insert position that keeps the group sorted by rank. For ranks [1,3,5]
                // and a new rank of 4, index 2 is the first with a larger rank, giving [1,3,4,5].
                // If no rank is larger, the last index sets idx to -1 and the task is appended. An
                // empty list skips the loop, and Insert at 0 adds the first entry. A rank equal to
                // an existing one goes after it, because the test is strictly greater.
                int idx = 0;
                for(int i = 0;i< tasks.Count; i++)
                {
                    if(tasks[i].rank > kv.rank)
                    {
                        idx = i;
                        break;
                    }
                    else if(i == tasks.Count - 1)
                    {
                        idx = -1;
                    }
                }
                if (idx >= 0)
                {
                    tasks.Insert(idx, kv);
                }
                else
                {
                    tasks.Add(kv);
                }

                // The reward is the first record met in dic order with a non-empty BonusDisplay,
                // not the lowest rank in the group.
                if (kv.BonusDisplay.Count > 0 && !taskGroupReward.ContainsKey(kv.group))
                {
                    taskGroupReward.Add(kv.group, kv);
                }
            }
        }

        public List<ConfigNewTaskDataVO> GetRebornTaskGroup(int group)
        {
            List<ConfigNewTaskDataVO> list;
            if(taskGroup.TryGetValue(group, out list))
            {
                // Returns the cached list itself, so a caller that modifies it changes the stored
                // group.
                return list;
            }
            return new List<ConfigNewTaskDataVO>();
        }
        public ConfigNewTaskDataVO GetRebornGroupReward(int group)
        {
            ConfigNewTaskDataVO list;
            if (taskGroupReward.TryGetValue(group, out list))
            {
                return list;
            }
            return null;
        }
        public void complete() {
        }
    }
}
