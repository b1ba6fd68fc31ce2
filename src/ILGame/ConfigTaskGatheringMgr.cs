/*
 * Loads data/ConfigTaskGathering.bin keyed by ID, then analyse groups the rows by taskId so a
 * task's gathering row can be found. TryGetMainTaskGatherVo relies on that grouping, so it works
 * only after load has run.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigTaskGatheringMgr : HotSingleton<ConfigTaskGatheringMgr>
{
		private Dictionary<int, ConfigTaskGatheringVO> dic;
		private Dictionary<int, List<ConfigTaskGatheringVO>> totalTasks;

		/// <summary>
		/// Only dic is cleared here; totalTasks keeps its groups until the next load.
		/// </summary>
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
				Dictionary<int, ConfigTaskGatheringVO> mdic = new Dictionary<int, ConfigTaskGatheringVO>();


				using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigTaskGathering.bin", true))))
				{
						var num = br.ReadInt32();
						for (var i = 0; i < num; i++)
						{
								var len = br.ReadInt32();
								using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
								{
										ConfigTaskGatheringVO vo = new ConfigTaskGatheringVO();
										vo.readFromBytes(ms);
										vo.parse();
										mdic.Add(vo.ID, vo);
								}
						}
				}

				dic = mdic;
				analyse();
		}


		public ConfigTaskGatheringVO getVO(int key)
		{
				return dic.ContainsKey(key) ? dic[key] : null;
		}

		/// <summary>
		/// Rebuilt from scratch on each load. Rows that share a taskId end up in one list, in the
		/// order dic enumerates them.
		/// </summary>
		private void analyse()
		{
				totalTasks = new Dictionary<int, List<ConfigTaskGatheringVO>>();
				foreach (var item in dic.Values)
				{
						if (!totalTasks.TryGetValue(item.taskId, out var it))
						{
								it = new List<ConfigTaskGatheringVO>();
								totalTasks.Add(item.taskId, it);
						}
						it.Add(item);
				}
		}

		/// <summary>
		/// Returns the first row of the task's group. It returns false with a null cfg when the
		/// task has no rows.
		/// </summary>
		public bool TryGetMainTaskGatherVo(int taskId, out ConfigTaskGatheringVO cfg)
		{
				if (totalTasks.TryGetValue(taskId, out var formation) && formation.Count > 0)
				{
						cfg = formation[0];
						return true;
				}
				cfg = null;
				return false;
		}

		public void complete()
		{
		}
}

}
