/*
 * Reads an ID, a Name value and a redirect list (a 16-bit count, then 32-bit values), in that
 * fixed order; parse calls the empty parseExt.
 */
namespace ILGame 
{
	using System.IO;
	using System.Collections.Generic;
	
	public class ConfigActivitiesJumpVO : ConfigVOBase
	{
		public int ID;
		public int Name;
		public List<int> redirect;
		
		
		public void readFromBytes(BinaryReader br) {
			ID = br.ReadInt32();
			Name = br.ReadInt32();
			redirect = new List<int>();
			int redirectLength = br.ReadInt16();
			for(int redirectIndex = 0; redirectIndex < redirectLength; redirectIndex++)
			{
				int redirectVO = br.ReadInt32();
				redirect.Add(redirectVO);
			}
		}
		
		public void parse(){
			parseExt();
		}
		
		private void parseExt(){
		}
	}
}
