/*
 * Deserializes one daily-activity config record from a binary stream. Fields are read in a fixed
 * order that must match the writer: ints, then a length-prefixed UTF-8 string, then more ints,
 * then two count-prefixed int lists. parse() is the hook to call after readFromBytes has filled
 * the fields.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using BrinoVex;

namespace ILGame
{
	public class CofigActivitiesDailyVO : ConfigVOBase
	{
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.text = br.ReadInt32();
			this.recommend = br.ReadInt32();
			this.level = br.ReadInt32();
			this.levelType = br.ReadInt32();
			this.teamAmount = br.ReadInt32();
			// The condition string is prefixed by a 16-bit byte count, not a character count.
			short num = br.ReadInt16();
			byte[] bytes = br.ReadBytes(int.Parse(num.ToString()));
			this.condition = Encoding.UTF8.GetString(bytes);
			this.maxCount = br.ReadInt32();
			this.onceDegree = br.ReadInt32();
			this.maxDegree = br.ReadInt32();
			this.isOpen = br.ReadInt32();
			this.activitype = br.ReadInt32();
			this.type = br.ReadInt32();
			// Each list is preceded by a 16-bit element count, and a count of zero yields an empty
			// list rather than null.
			this.CalendartimeID = new List<int>();
			int num2 = (int)br.ReadInt16();
			for (int i = 0; i < num2; i++)
			{
				int item = br.ReadInt32();
				this.CalendartimeID.Add(item);
			}
			this.weekCalendar = new List<int>();
			num2 = (int)br.ReadInt16();
			for (int j = 0; j < num2; j++)
			{
				int item2 = br.ReadInt32();
				this.weekCalendar.Add(item2);
			}
		}

		public void parse()
		{
			this.parseExt();
		}

		private void parseExt()
		{
		}

		public int id;

		public int text;

		public int recommend;

		public int level;

		public int levelType;

		public int teamAmount;

		public string condition;

		public int maxCount;

		public int onceDegree;

		public int maxDegree;

		public int isOpen;

		public int activitype;

		public int type;

		public List<int> CalendartimeID;

		public List<int> weekCalendar;
	}
}
