/*
 * Reads one activity-drop record in fixed field order: two integers, a nested rewardWeight list,
 * two more integers, then the condition and param lists. Every list length is a 16-bit count and
 * every value a 32-bit integer, so a wrong count on any list misaligns every later field. parse
 * only calls the empty parseExt.
 */
namespace ILGame 
{
	using System.IO;
	using System.Collections.Generic;
	
	public class ConfigActivityDropsVO : ConfigVOBase
	{
		public int ID;
		public int type;
		public List<List<int>> rewardWeight;
		public int isBind;
		public int actId;
		public List<int> condition;
		public List<int> param;
		
		
		public void readFromBytes(BinaryReader br) {
			ID = br.ReadInt32();
			type = br.ReadInt32();
			rewardWeight = new List<List<int>>();
			int rewardWeightLength = br.ReadInt16();
			for(int rewardWeightIndex = 0; rewardWeightIndex < rewardWeightLength; rewardWeightIndex++)
			{
				List<int> rewardWeightVO = new List<int>();
				// Each inner row is added before it is filled, so a row whose count is zero still
				// appears as an empty list.
				rewardWeight.Add(rewardWeightVO);
				int rewardWeight_litsLength = br.ReadInt16();
				for(int rewardWeight_litsIndex = 0; rewardWeight_litsIndex < rewardWeight_litsLength; rewardWeight_litsIndex++)
				{
					int rewardWeight_litsVO = br.ReadInt32();
					rewardWeightVO.Add(rewardWeight_litsVO);
				}
			}
			isBind = br.ReadInt32();
			actId = br.ReadInt32();
			condition = new List<int>();
			int conditionLength = br.ReadInt16();
			for(int conditionIndex = 0; conditionIndex < conditionLength; conditionIndex++)
			{
				int conditionVO = br.ReadInt32();
				condition.Add(conditionVO);
			}
			param = new List<int>();
			int paramLength = br.ReadInt16();
			for(int paramIndex = 0; paramIndex < paramLength; paramIndex++)
			{
				int paramVO = br.ReadInt32();
				param.Add(paramVO);
			}
		}
		
		public void parse(){
			parseExt();
		}
		
		private void parseExt(){
		}
	}
}
