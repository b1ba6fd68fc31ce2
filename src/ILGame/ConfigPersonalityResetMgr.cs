/*
 * Loads the personality reset table keyed by id and groups the rows by petQuality. getVoBy uses
 * those groups to find the row for a given pet quality and personality type. analyse rebuilds the
 * grouping after each load.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigPersonalityResetMgr : HotSingleton<ConfigPersonalityResetMgr>
	{
		private Dictionary<int, ConfigPersonalityResetVO> dic;
		/// <summary>
		/// Maps each petQuality to the rows with that quality, in the order they were enumerated
		/// from dic.
		/// </summary>
		private Dictionary<int, List<ConfigPersonalityResetVO>> consumeDic;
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
			Dictionary<int, ConfigPersonalityResetVO> dictionary = new Dictionary<int, ConfigPersonalityResetVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigPersonalityReset.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPersonalityResetVO configPersonalityResetVO = new ConfigPersonalityResetVO();
						configPersonalityResetVO.readFromBytes(binaryReader2);
						configPersonalityResetVO.parse();
						dictionary.Add(configPersonalityResetVO.id, configPersonalityResetVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPersonalityResetVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}
		public ConfigPersonalityResetVO getVoBy(int petQuality, int personalityType)
		{
			// Returns null for an unknown quality, or when no row in the group has a matching
			// personalityType.
			if (consumeDic.ContainsKey(petQuality))
			{
				for (int i = 0; i < consumeDic[petQuality].Count; i++)
				{
					// This is a linear scan, so if several rows share both quality and type, the
					// first in the group wins.
					if (consumeDic[petQuality][i].personalityType == personalityType)
					{
						return consumeDic[petQuality][i];
					}
				}
			}
			return null;
		}
		private void analyse()
		{
			if (consumeDic == null)
			{
				consumeDic = new Dictionary<int, List<ConfigPersonalityResetVO>>();
			}
			// Cleared on every analyse so the groups reflect only the current table.
			consumeDic.Clear();
			foreach (KeyValuePair<int, ConfigPersonalityResetVO> item in dic)
			{
				int petQuality = item.Value.petQuality;
				if (!consumeDic.ContainsKey(petQuality))
				{
					consumeDic[petQuality] = new List<ConfigPersonalityResetVO>();
				}
				// Example: rows with petQuality 2, 3 and 2 give consumeDic {2: [first, third], 3:
				// [second]}.
				consumeDic[petQuality].Add(item.Value);
			}
		}
		public void complete()
		{
		}
	}
}
