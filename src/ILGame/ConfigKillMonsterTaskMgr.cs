/*
 * Loads the kill-monster task table, keyed by each record's Id, and exposes it wrapped as
 * TaskTransData on demand. load fills dic, and the TaskTransDataDic getter converts it lazily, so
 * the getter needs load to have run first.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{	
public class ConfigKillMonsterTaskMgr : HotSingleton<ConfigKillMonsterTaskMgr>
{
	Dictionary<int, ConfigKillMonsterTaskVO> dic;

	public Dictionary<int, TaskTransData> TaskTransDataDic
	{
	    get {
	        // The map is built once from the current table and then returned as is; a later load
	        // does not rebuild it. If the table is empty nothing is cached, so each get scans
	        // again.
	        if (this.taskTransDataDic.Count > 0)
	            return this.taskTransDataDic;

	        foreach (KeyValuePair<int, ConfigKillMonsterTaskVO> item in dic)
	        {
	            TaskTransData transData = new TaskTransData(item.Value);
                this.taskTransDataDic.Add(item.Key, transData);
            }

	        return taskTransDataDic;
	    }
	}

	/// <summary>
	/// Created together with the instance, so the getter can test Count without a null check.
	/// </summary>
	private Dictionary<int, TaskTransData> taskTransDataDic = new Dictionary<int, TaskTransData>();

	public override void Destroy()
	{
		if (dic != null)
			dic.Clear();
	}
	
	protected override void Init()
	{
	}

	public void load()
	{
		Dictionary<int, ConfigKillMonsterTaskVO> temp = new Dictionary<int, ConfigKillMonsterTaskVO>();
		using (BinaryReader br = new BinaryReader (new MemoryStream (HotSingleton<ConfigMgr>.Ins.LoadBytesConfig ("data/ConfigKillMonsterTask.bin", true))))
		{
			int size = br.ReadInt32 ();
			for (int i = 0; i < size; i++)
			{
				int bodyLength = br.ReadInt32 ();
				using (BinaryReader br0 = new BinaryReader (new MemoryStream(br.ReadBytes(bodyLength))))
				{
					ConfigKillMonsterTaskVO vo = new ConfigKillMonsterTaskVO ();
					vo.readFromBytes (br0);
					vo.parse ();
					temp.Add (vo.Id, vo);
				}
			}
		}
		dic = temp;
		analyse ();
	}
	
	public ConfigKillMonsterTaskVO getVO(int key)
	{
		if (dic.ContainsKey (key))	
			return dic[key];
		return null;		
	}	

	private void analyse()
	{
	}

	public void complete()
	{
	}
}

}
