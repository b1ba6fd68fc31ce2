/*
 * Reads a refresh record: id, type and mapId as Int32, RefreshCoordinate as one flat Int32 list,
 * and teleportCoordinate as nested lists, with Int16 counts before each list. parse calls the
 * empty parseExt.
 */
using System.Collections.Generic;

namespace ILGame
{
	public class ConfigFamilyEliteMonsterRefreshVO:ConfigVOBase 
	{
		public int id;
		public int type;
		public int mapId;
		public List<int> RefreshCoordinate;
		public List<List<int>> teleportCoordinate;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			type = br.ReadInt32();
			mapId = br.ReadInt32();
			RefreshCoordinate = new List<int>();
			int RefreshCoordinate_Length = br.ReadInt16();
			for (int i=0;i<RefreshCoordinate_Length;i++)
			{
				int item_RefreshCoordinate = br.ReadInt32();
				RefreshCoordinate.Add(item_RefreshCoordinate);
			}
			// Unlike RefreshCoordinate, teleportCoordinate holds several inner lists, each with
			// its own Int16 count, so each inner list is read separately.
			teleportCoordinate = new List<List<int>>();
			int teleportCoordinate_Length = br.ReadInt16();
			for (int i=0;i<teleportCoordinate_Length;i++)
			{
				List<int> item_teleportCoordinateIn = new List<int>();
				teleportCoordinate.Add(item_teleportCoordinateIn);
				int teleportCoordinateIn_Length = br.ReadInt16();
				for (int j=0;j<teleportCoordinateIn_Length;j++)
				{
					int item_teleportCoordinate = br.ReadInt32();
					item_teleportCoordinateIn.Add(item_teleportCoordinate);
				}
			}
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
