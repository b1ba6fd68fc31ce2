/*
 * Loads the tribe reward config table into a dictionary keyed by id, offering lookup by id and
 * access to the full table. Records come from a count-prefixed file where each record carries its
 * own byte length. Each record is parsed through its own reader before being stored.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConifgTribeRewardMgr : HotSingleton<ConifgTribeRewardMgr>
	{
		public override void Destroy()
		{
			if (this.dic != null)
			{
				this.dic.Clear();
			}
		}

		protected override void Init()
		{
		}

		public void load()
		{
			Dictionary<int, ConifgTribeRewardVO> dictionary = new Dictionary<int, ConifgTribeRewardVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConifgTribeReward.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int num2 = binaryReader.ReadInt32();
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(num2))))
					{
						ConifgTribeRewardVO conifgTribeRewardVO = new ConifgTribeRewardVO();
						conifgTribeRewardVO.readFromBytes(binaryReader2);
						conifgTribeRewardVO.parse();
						// Ids must be unique, since a duplicate makes Add throw.
						dictionary.Add(conifgTribeRewardVO.id, conifgTribeRewardVO);
					}
				}
			}
			this.dic = dictionary;
			this.analyse();
		}

		/// <summary>
		/// Returns null when the id is absent; dic is null until load runs.
		/// </summary>
		public ConifgTribeRewardVO getVO(int key)
		{
			if (this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
			return null;
		}

		private void analyse()
		{
		}

		public void complete()
		{
		}

		/// <summary>
		/// Hands out the live dictionary rather than a copy.
		/// </summary>
		public Dictionary<int, ConifgTribeRewardVO> GetAllTab()
		{
			return this.dic;
		}

		private Dictionary<int, ConifgTribeRewardVO> dic;
	}
}
