/*
 * Fills one daily-activity record from a binary stream by reading each field in a fixed order with
 * no tags, so the read order is itself the format. Scalars are 32-bit integers (little-endian, as
 * BinaryReader reads them). Each list is a 16-bit count followed by that many 32-bit values, and
 * each string is a 16-bit byte length followed by UTF-8 bytes. parse only runs parseExt, which is
 * empty.
 */
namespace ILGame 
{
	using System.IO;
	using System.Text;
	using System.Collections.Generic;
	
	public class ConfigActivitiesDailyVO : ConfigVOBase
	{
		public int id;
		public int text;
		public int taskDesc;
		public List<int> teamAmount;
		public int resetWeekly;
		public int level;
		public int maxCount;
		public int onceDegree;
		public int maxDegree;
		public List<List<int>> award;
		public string icon;
		public string imgName;
		public int toNPC;
		public int toUI;
		public int argument;
		public List<int> activityTime;
		public int task;
		public List<int> taskLevel;
		public int factionType;
		public List<int> prompt;
		
		
		public void readFromBytes(BinaryReader br) {
			id = br.ReadInt32();
			text = br.ReadInt32();
			taskDesc = br.ReadInt32();
			teamAmount = new List<int>();
			// The count is a signed 16-bit value widened to int, so a list holds at most 32767
			// entries; a negative count skips the loop and leaves the list empty.
			int teamAmountLength = br.ReadInt16();
			for(int teamAmountIndex = 0; teamAmountIndex < teamAmountLength; teamAmountIndex++)
			{
				int teamAmountVO = br.ReadInt32();
				teamAmount.Add(teamAmountVO);
			}
			resetWeekly = br.ReadInt32();
			level = br.ReadInt32();
			maxCount = br.ReadInt32();
			onceDegree = br.ReadInt32();
			maxDegree = br.ReadInt32();
			award = new List<List<int>>();
			// This is a two-level list: an outer count, then for each row its own count and
			// values. For example, counts 2, then 3 with a,b,c, then 1 with d, give [[a,b,c],[d]]
			// across 22 bytes.
			int awardLength = br.ReadInt16();
			for(int awardIndex = 0; awardIndex < awardLength; awardIndex++)
			{
				List<int> awardVO = new List<int>();
				award.Add(awardVO);
				int awardSubLength = br.ReadInt16();
				for(int awardSubIndex = 0; awardSubIndex < awardSubLength; awardSubIndex++)
				{
					int award_litsVO = br.ReadInt32();
					awardVO.Add(award_litsVO);
				}
			}
			int iconLength = br.ReadInt16();
			// A negative length makes ReadBytes throw instead of producing an empty string.
			byte[] iconBytes = br.ReadBytes(iconLength);
			icon = Encoding.UTF8.GetString(iconBytes);
			int imgNameLength = br.ReadInt16();
			byte[] imgNameBytes = br.ReadBytes(imgNameLength);
			imgName = Encoding.UTF8.GetString(imgNameBytes);
			toNPC = br.ReadInt32();
			toUI = br.ReadInt32();
			argument = br.ReadInt32();
			activityTime = new List<int>();
			int activityTimeLength = br.ReadInt16();
			for(int activityTimeIndex = 0; activityTimeIndex < activityTimeLength; activityTimeIndex++)
			{
				int activityTimeVO = br.ReadInt32();
				activityTime.Add(activityTimeVO);
			}
			task = br.ReadInt32();
			taskLevel = new List<int>();
			int taskLevelLength = br.ReadInt16();
			for(int taskLevelIndex = 0; taskLevelIndex < taskLevelLength; taskLevelIndex++)
			{
				int taskLevelVO = br.ReadInt32();
				taskLevel.Add(taskLevelVO);
			}
			factionType = br.ReadInt32();
			prompt = new List<int>();
			int promptLength = br.ReadInt16();
			for(int promptIndex = 0; promptIndex < promptLength; promptIndex++)
			{
				int promptVO = br.ReadInt32();
				prompt.Add(promptVO);
			}
		}
		
		public void parse(){
			parseExt();
		}
		
		private void parseExt(){
		}
	}
}
