/*
 * Holds one question record: three integers, a length-prefixed list of integer answers, then two
 * more integers, read in that order by readFromBytes.
 */
using System.Collections.Generic;
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigDialogQuestionVO : ConfigVOBase
	{
		public int ID;
		public int type;
		public int question;
		public List<int> answer;
		public int answerIndex;
		public int weight;

		public void readFromBytes(BinaryReader br) 
		{
			this.ID = br.ReadInt32();
			this.type = br.ReadInt32();
			this.question = br.ReadInt32();
			this.answer = new List<int>();
			// The 16-bit count comes before the answers. Each read replaces the list instead of
			// appending to it, and a count of 0 or less leaves the list empty but not null.
			int answerLength = br.ReadInt16();
			for(int jj = 0; jj < answerLength; jj++)
			{
				int answer = br.ReadInt32();
				this.answer.Add(answer);
			}
			this.answerIndex = br.ReadInt32();
			this.weight = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDialogQuestionVO()
		{
		}

	}
}
