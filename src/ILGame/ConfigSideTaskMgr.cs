/*
 * Loads the side task table from data/ConfigSideTask.bin, keyed by Id, and derives two views from
 * it. analyse runs at the end of load; it groups tasks by teamId and picks, for each group, the
 * task that carries the reward display. Separately, TaskTransDataDic wraps each task in a
 * TaskTransData the first time it is used.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigSideTaskMgr : BrinoVex.HotSingleton<ILGame.ConfigSideTaskMgr>
    {
        private Dictionary<int, ConfigSideTaskVO> dic;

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
            Dictionary<int, ConfigSideTaskVO> tempDic = new Dictionary<int, ConfigSideTaskVO>();
            byte[] bytes = BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigSideTask.bin", true);

            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                int totalCount = br.ReadInt32();
                for (int i = 0; i < totalCount; i++)
                {
                    int byteLen = br.ReadInt32();
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(byteLen))))
                    {
                        ConfigSideTaskVO vo = new ConfigSideTaskVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tempDic.Add(vo.Id, vo);
                    }
                }
            }
            dic = tempDic;
            analyse();
        }

        public ConfigSideTaskVO getVO(int key)
        {
            if (dic.ContainsKey(key))
                return dic[key];

            return null;
        }

        private Dictionary<int, TaskTransData> taskTransDataDic = new Dictionary<int, TaskTransData>();

        public Dictionary<int, TaskTransData> TaskTransDataDic
        {
            get
            {
                // Built lazily: once the map holds entries it is returned as-is, so it reflects
                // the tasks present at the first access. If dic is empty, the map stays empty and
                // the build loop runs again on every access.
                if (taskTransDataDic.Count > 0)
                    return taskTransDataDic;

                // Needs load to have run, since dic is null before that. The keys are the same
                // task ids as in dic.
                var itr = dic.GetEnumerator();
                while (itr.MoveNext())
                {
                    TaskTransData vo = new TaskTransData(itr.Current.Value);
                    taskTransDataDic.Add(itr.Current.Key, vo);
                }
                return taskTransDataDic;
            }
        }

        /// <summary>
        /// 轮回任务分组
        /// </summary>
        Dictionary<int, List<ConfigSideTaskVO>> taskGroup = new Dictionary<int, List<ConfigSideTaskVO>>();
        /// <summary>
        /// 记录每轮回组中的奖励
        /// </summary>
		Dictionary<int, ConfigSideTaskVO> taskGroupReward = new Dictionary<int, ConfigSideTaskVO>();


        /// <summary>
        /// 获得轮回任务分组中的任务
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
		public List<ConfigSideTaskVO> GetRebornTaskGroup(int group)
        {
            // Returns the stored group list, which all callers share.
            if (taskGroup.TryGetValue(group, out var result))
            {
                return result;
            }
            // An unknown group gets a fresh empty list that is not stored, so callers never
            // receive null.
            return new List<ConfigSideTaskVO>();
        }

        /// <summary>
        /// 获得轮回组的奖励任务
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public ConfigSideTaskVO GetRebornGroupReward(int group)
        {
            // Returns null when no task in the group has a non-empty BonusDisplay.
            if (taskGroupReward.TryGetValue(group, out var result))
            {
                return result;
            }
            return null;
        }

        void analyse()
        {
            // Both maps are emptied first, so a reload rebuilds them instead of appending to the
            // old groups.
            taskGroup.Clear();
            taskGroupReward.Clear();
            foreach (var item in dic)
            {
                if (!taskGroup.ContainsKey(item.Value.teamId))
                {
                    taskGroup.Add(item.Value.teamId, new List<ConfigSideTaskVO>());
                }
                // Tasks enter their group in dic's enumeration order. For example, tasks 101, 102
                // and 103 with teamId 5 give one list of three under key 5.
                taskGroup[item.Value.teamId].Add(item.Value);

                if (item.Value.BonusDisplay.Count > 0)
                {
                    // Only the first task met in a group with a non-empty BonusDisplay becomes the
                    // group's reward; any later ones are skipped.
                    if (!taskGroupReward.ContainsKey(item.Value.teamId))
                    {
                        taskGroupReward.Add(item.Value.teamId, item.Value);
                    }
                }
            }
        }

        public void complete()
        { }
    }

}
