/*
 * Reads one degree-reward record: two 32-bit integers, then a nested list stored as an outer
 * 16-bit count and, for each row, a 16-bit count and that many 32-bit values. Fields must be read
 * in this order, and parse only calls the empty parseExt.
 */
namespace ILGame 
{
	using System.IO;
	using System.Collections.Generic;
	
	public class ConfigActivitiesDegreerewardVO : ConfigVOBase
	{
		public int id;
		public int degree;
		public List<List<int>> degreereward;
		
		
		public void readFromBytes(BinaryReader br) {
			id = br.ReadInt32();
			degree = br.ReadInt32();
			degreereward = new List<List<int>>();
			int degreerewardLength = br.ReadInt16();
			for(int degreerewardIndex = 0; degreerewardIndex < degreerewardLength; degreerewardIndex++)
			{
				List<int> degreerewardVO = new List<int>();
				degreereward.Add(degreerewardVO);
				int degreereward_litsLength = br.ReadInt16();
				for(int degreereward_litsIndex = 0; degreereward_litsIndex < degreereward_litsLength; degreereward_litsIndex++)
				{
					int degreereward_litsVO = br.ReadInt32();
					degreerewardVO.Add(degreereward_litsVO);
				}
			}
		}
		
		public void parse(){
			parseExt();
		}
		
		private void parseExt(){
		}
	}
}
