/*
 * Loads clan job records from a binary config keyed by id and answers three kinds of question:
 * whether a job holds a given authority, what the display name of a job is, and which jobs are
 * listed for appointment by a given post. Every query reads dic directly, so load must run before
 * any of them.
 */
using System.Collections.Generic;
using BrinoVex;
using System.IO;

namespace ILGame
{
	public class ConfigClanJobMgr : HotSingleton<ConfigClanJobMgr>
	{
		private Dictionary<int, ConfigClanJobVO> dic;
		
		public override void Destroy()
		{
			if (dic!=null){
				dic.Clear();
			}
		}
		
		protected override void Init()
		{
		}
		
		public void load()
		{
			Dictionary<int, ConfigClanJobVO> tmpDictionary = new Dictionary<int, ConfigClanJobVO>();
			
			using (BinaryReader br = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigClanJob.bin", true))))
			{
				int dicLength = br.ReadInt32();
				for (int i = 0; i < dicLength; i++)
				{
					int objLength = br.ReadInt32();
					using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(objLength))))
					{
						ConfigClanJobVO vo = new ConfigClanJobVO();
						vo.readFromBytes(br2);
						vo.parse();
						tmpDictionary.Add(vo.id, vo);
					}
				}
			}
			
			dic = tmpDictionary;
			analyse();
		}
		
		public ConfigClanJobVO getVO(int key)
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

		/// <summary>
		/// Returns true when the job's authority list contains the enum's integer value, and false
		/// for an unknown job id.
		/// </summary>
		public bool getFamilyOwnPower(int clanJobId, FamilyPostAuthority postId)
		{
			if (dic.ContainsKey(clanJobId))
			{
				for(int i = 0; i < dic[clanJobId].authority.Count; i++)
				{
					if ((int)postId == dic[clanJobId].authority[i])
					{
						return true;
					}
				}
			}

			return false;
		}

		public string getFamilyPosName(int pos)
		{
			ConfigClanJobVO cv = getVO(pos);
			if (cv != null)
			{
				// Passes the record's name field to FGUIUtils.FormatStringByLangID; an unknown job
				// id gives an empty string instead.
				return FGUIUtils.FormatStringByLangID(cv.name);
			}

			return "";
		}

		public List<ConfigClanJobVO> getNowFamilyAppointPostList(int post)
		{
			List<ConfigClanJobVO> tempList = new List<ConfigClanJobVO>();
			foreach(KeyValuePair<int, ConfigClanJobVO> data in dic)
			{
				// Post 1 gets every job; any other post gets only the jobs whose id is greater
				// than the post. For example, post 3 with job ids 1 to 5 yields jobs 4 and 5.
				if(post == 1)
                {
					tempList.Add(data.Value);
                }
                else
                {
					if(post < data.Value.id)
                    {
						tempList.Add(data.Value);
					}
				}
			}

			return tempList;
		}
	}
}
