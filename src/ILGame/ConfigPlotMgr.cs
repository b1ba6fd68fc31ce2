/*
 * Loads ConfigPlot.bin into dic keyed by ID, then analyse groups every plot by groupId into lists
 * sorted by ascending ID. getPlots and PlotGroup hand out those lists and the grouping dictionary
 * themselves, which stay null until the first load.
 */
using System.Collections.Generic;
using System.IO;
using FairyGUI;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigPlotMgr : HotSingleton<ConfigPlotMgr>
	{
		private Dictionary<int, ConfigPlotVO> dic;
		private Dictionary<int, List<ConfigPlotVO>> plotGroup;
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
			Dictionary<int, ConfigPlotVO> dictionary = new Dictionary<int, ConfigPlotVO>();
            using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPlot.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPlotVO configPlotVO = new ConfigPlotVO();
						configPlotVO.readFromBytes(binaryReader2);
						configPlotVO.parse();
						dictionary.Add(configPlotVO.ID, configPlotVO);
					}
				}
			}
			// Must come before analyse, which groups the new table.
			dic = dictionary;

			analyse();
		}
		public ConfigPlotVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		
		public Dictionary<int, List<ConfigPlotVO>> PlotGroup
		{
			get { return plotGroup; }
		}
		
		private void analyse()
		{
			// Created on first use and cleared on each load, so a reload drops groups that no
			// longer exist.
			if (plotGroup == null)
			{
				plotGroup = new Dictionary<int, List<ConfigPlotVO>>();
			}

			plotGroup.Clear();

			foreach (var kv in dic)
			{
				var group = kv.Value.groupId;
				if (plotGroup.ContainsKey(group))
				{
					plotGroup[group].Add(kv.Value);
				}
				else
				{
					plotGroup[group] = new List<ConfigPlotVO>();
					plotGroup[group].Add(kv.Value);
				}
			}

			foreach (var kv in plotGroup)
			{
				// Example: group 4 holding IDs 12, 10, 11 becomes [10, 11, 12].
				kv.Value.Sort((ConfigPlotVO a, ConfigPlotVO b) =>
				{
					return a.ID - b.ID;
				});
			}
		}

		public List<ConfigPlotVO> getPlots(int groupId)
		{
			// Returns the shared list, or null for a group with no plots.
			if (plotGroup.ContainsKey(groupId))
			{
				return plotGroup[groupId];
			}

			return null;
		}
		
		public void complete()
		{
		}
	}
}
