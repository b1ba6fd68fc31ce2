/*
 * Reads the race schedule table from data/ConfigRaceSchedule.bin into a dictionary keyed by each
 * row's id and returns rows by key. analyse and complete do nothing here.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRaceScheduleMgr : HotSingleton<ConfigRaceScheduleMgr> 
	{
		private Dictionary<int,ConfigRaceScheduleVO> dic = null;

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
			Dictionary<int,ConfigRaceScheduleVO> temp_dic = new Dictionary<int,ConfigRaceScheduleVO>();

			// Each row is an Int32 length followed by its bytes. It is read through a separate
			// reader so the outer stream always advances by exactly that length.
			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRaceSchedule.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRaceScheduleVO vo = new ConfigRaceScheduleVO();
						vo.readFromBytes(reader);
						vo.parse();
						temp_dic.Add(vo.id,vo);
					}
				}
			}	
			
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRaceScheduleVO getVO(int key)
		{
			// A missing key returns null. A call made before load throws, because dic is still
			// null.
			if (dic.ContainsKey(key))
				return dic[key];
			return null;
		}

		void analyse()
		{

		}
		
		public void complete()
		{

		}
	}
}
