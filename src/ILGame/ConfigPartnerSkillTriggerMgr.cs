/*
 * Loads the partner skill trigger table into a dictionary keyed by id, and getVO returns a row by
 * id or null when it is absent. getVO reads dic directly, so load must come first.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigPartnerSkillTriggerMgr : HotSingleton<ConfigPartnerSkillTriggerMgr>
	{
		private Dictionary<int, ConfigPartnerSkillTriggerVO> dic;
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
			Dictionary<int, ConfigPartnerSkillTriggerVO> dictionary = new Dictionary<int, ConfigPartnerSkillTriggerVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigPartnerSkillTrigger.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				// Row count header. Each following row is an Int32 byte length plus that many
				// bytes.
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPartnerSkillTriggerVO configPartnerSkillTriggerVO = new ConfigPartnerSkillTriggerVO();
						configPartnerSkillTriggerVO.readFromBytes(binaryReader2);
						// parse is called only after readFromBytes has filled the same row object.
						configPartnerSkillTriggerVO.parse();
						dictionary.Add(configPartnerSkillTriggerVO.id, configPartnerSkillTriggerVO);
					}
				}
			}
			// A duplicate id throws from Dictionary.Add above, leaving the previous dictionary
			// untouched.
			dic = dictionary;
			analyse();
		}
		public ConfigPartnerSkillTriggerVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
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
