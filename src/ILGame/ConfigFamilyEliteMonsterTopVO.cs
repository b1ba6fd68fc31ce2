/*
 * Reads id, titleId and titleDes as Int32, then titleShow as an Int16 byte length followed by that
 * many UTF-8 bytes; parse adds nothing.
 */
namespace ILGame
{
	public class ConfigFamilyEliteMonsterTopVO:ConfigVOBase 
	{
		public int id;
		public int titleId;
		public int titleDes;
		public string titleShow;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			titleId = br.ReadInt32();
			titleDes = br.ReadInt32();
			int titleShow_Length=br.ReadInt16 ();
			byte[] titleShow_bytes = br.ReadBytes(titleShow_Length);
			titleShow = System.Text.Encoding.UTF8.GetString(titleShow_bytes);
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
