/*
 * Loads the partner base table keyed by id and offers a lazily built list of open partners ordered
 * by their sort value. getList reads dic on first access, so load must have run before that.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;
namespace ILGame
{
	public class ConfigPartnerBaseMgr : HotSingleton<ConfigPartnerBaseMgr>
	{
		private Dictionary<int, ConfigPartnerBaseVO> dic;
		private List<ConfigPartnerBaseVO> list;
		/// <summary>
		/// Built once, on first access: it keeps the rows whose isOpen is true and sorts them
		/// ascending by sort, so sort values 3, 1, 2 come back as 1, 2, 3. Later loads do not
		/// rebuild it, because list stays non-null.
		/// </summary>
		public List<ConfigPartnerBaseVO> getList
		{
			get
			{
				if (list == null)
				{
					list = new List<ConfigPartnerBaseVO>();
					List<ConfigPartnerBaseVO> allList = new List<ConfigPartnerBaseVO>(dic.Values);
					for (int i = 0; i < allList.Count; i++)
					{
						if (allList[i].isOpen)
						{
							list.Add(allList[i]);
						}
					}
					// List.Sort is not stable, so rows with equal sort values may come out in any
					// order.
					list.Sort((ConfigPartnerBaseVO a, ConfigPartnerBaseVO b) => a.sort.CompareTo(b.sort));
				}
				return list;
			}
		}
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
			Dictionary<int, ConfigPartnerBaseVO> dictionary = new Dictionary<int, ConfigPartnerBaseVO>();
			MemoryStream input = new MemoryStream(HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigPartnerBase.bin", true));
			using (BinaryReader binaryReader = new BinaryReader(input))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPartnerBaseVO configPartnerBaseVO = new ConfigPartnerBaseVO();
						configPartnerBaseVO.readFromBytes(binaryReader2);
						configPartnerBaseVO.parse();
						// A duplicate id throws here. dic is assigned only after the loop, so a
						// failed load keeps the prior table.
						dictionary.Add(configPartnerBaseVO.id, configPartnerBaseVO);
					}
				}
			}
			dic = dictionary;
			analyse();
		}
		public ConfigPartnerBaseVO getVO(int key)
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
