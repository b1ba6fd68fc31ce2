/*
 * Builds one config record from a binary stream. Two nested integer lists, condition and Award,
 * sit among Int32 fields, and each list uses Int16 counts. The reads must follow the written order
 * exactly, because a count that is off shifts every later field.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigWarMakesVO : ConfigVOBase
	{
		public int ID;
		public int type;
		public List<List<int>> condition;
		public int AwardType;
		public int TurnLevel;
		public int Level;
		public int fruitsRobot;
		public int BakeAgain;
		public List<List<int>> Award;
		public int stage;
		public int pay;

		public void readFromBytes(BinaryReader br)
		{
			ID = br.ReadInt32();
			type = br.ReadInt32();
			condition = new List<List<int>>();
			// Outer Int16 count of rows; each row then has an Int16 count of Int32 values. An
			// outer count of 0 or less leaves an empty list.
			for (int i = br.ReadInt16(), k = 0; k < i; k++)
			{
				List<int> conditionList = new List<int>();
				condition.Add(conditionList);
				for (int j = br.ReadInt16(), m = 0; m < j; m++)
				{
					int conditionValue = br.ReadInt32();
					conditionList.Add(conditionValue);
				}
			}
			AwardType = br.ReadInt32();
			TurnLevel = br.ReadInt32();
			Level = br.ReadInt32();
			fruitsRobot = br.ReadInt32();
			BakeAgain = br.ReadInt32();
			Award = new List<List<int>>();
			// The same nested layout is read again. The loop variables are new in this scope, so
			// reusing i, k, j and m does not clash with the loop above.
			for (int i = br.ReadInt16(), k = 0; k < i; k++)
			{
				List<int> AwardList = new List<int>();
				Award.Add(AwardList);
				for (int j = br.ReadInt16(), m = 0; m < j; m++)
				{
					int AwardValue = br.ReadInt32();
					AwardList.Add(AwardValue);
				}
			}
			stage = br.ReadInt32();
			pay = br.ReadInt32();
		}

		public void parse()
		{
			parseExt();
		}

		//解析判断
		private void parseExt()
		{
		}
	}
}
