/*
 * Loads data/ConfigTaskLibrary.bin keyed by id. In analyse, it groups the rows by group and keeps
 * each group list sorted by ascending access. GetTaskGroup hands out those shared lists; for an
 * unknown group it logs an error and returns null.
 */
using System.IO;
using System.Collections.Generic;
using BrinoVex;



namespace ILGame 
{
public class ConfigTaskLibraryMgr : HotSingleton<ConfigTaskLibraryMgr>
{
	private Dictionary<int, ConfigTaskLibraryVO> dic;
	private Dictionary<int, List<ConfigTaskLibraryVO>> totalGroup;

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
		Dictionary<int, ConfigTaskLibraryVO> mdic = new Dictionary<int, ConfigTaskLibraryVO>();


		using (var br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigTaskLibrary.bin", true))))
		{
			var num = br.ReadInt32();
			for (var i = 0; i < num; i++)
			{
				var len = br.ReadInt32();
				using (var ms = new BinaryReader(new MemoryStream(br.ReadBytes(len))))
				{
					ConfigTaskLibraryVO vo = new ConfigTaskLibraryVO();
					vo.readFromBytes(ms);
					vo.parse();
					mdic.Add(vo.id, vo);
				}
			}
		}

		dic = mdic;
		analyse();
	}


	public ConfigTaskLibraryVO getVO(int key)
	{
		return dic.ContainsKey(key) ? dic[key] : null;
	}

	private void analyse()
	{
		// The capacity is only a starting size; the dictionary grows as needed.
		totalGroup = new Dictionary<int, List<ConfigTaskLibraryVO>>(dic.Count / 2);
		foreach (var item in dic.Values)
		{
			// Insertion keeps access ascending and places an equal value after the existing ones.
			// Example: a group [1,3,5] receiving access 3 inserts it at index 2, giving [1,3,3,5].
			// Receiving 7 reaches the last index and is appended.
			if (totalGroup.TryGetValue(item.group, out var group))
			{
				for (int i = 0; i < group.Count; i++)
				{
					if (group[i].access > item.access)
					{
						group.Insert(i, item);
						break;
					}

					if (i == group.Count - 1)
					{
						group.Add(item);
						break;
					}
				}
			}
			else
			{
				totalGroup.Add(item.group, new List<ConfigTaskLibraryVO>() { item });
			}
		}
	}


	public void complete()
	{
	}

	public List<ConfigTaskLibraryVO> GetTaskGroup(int group)
	{
		if (totalGroup.TryGetValue(group, out var tgroup))
		{
			return tgroup;
		}
		Zero.Log.ZeroError($"跑环玩法表中没有 组Id为{group}的任务");
		return null;
	}
}

}
