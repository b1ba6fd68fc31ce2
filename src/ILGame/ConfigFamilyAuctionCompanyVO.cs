/*
 * Reads an auction item record: five Int32 fields in order, then graph as an Int16 byte count
 * followed by that many UTF-8 bytes. parse calls the empty parseExt.
 */
namespace ILGame
{
	public class ConfigFamilyAuctionCompanyVO:ConfigVOBase 
	{
		public int itemId;
		public int isBind;
		public int floorPrice;
		public int type;
		public int transactionTime;
		public string graph;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			itemId = br.ReadInt32();
			isBind = br.ReadInt32();
			floorPrice = br.ReadInt32();
			type = br.ReadInt32();
			transactionTime = br.ReadInt32();
			int graph_Length=br.ReadInt16 ();
			byte[] graph_bytes = br.ReadBytes(graph_Length);
			graph = System.Text.Encoding.UTF8.GetString(graph_bytes);
		}

		public void parse()
		{
			parseExt ();
		}

		void parseExt()
		{
		}

	}
}
