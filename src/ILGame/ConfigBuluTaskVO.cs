/*
 * Reads a task record: twelve Int32 fields from Id to particularDescription, 48 bytes, then the
 * accept, finish and item tables. Each table is an Int16 row count, and each row is an Int16 count
 * of Int32 values, so all three are read the same way and must follow in this order.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBuluTaskVO : ConfigVOBase{
		public int Id;
		public int nextTask;
		public int type;
		public int teamId;
		public int taskName;
		public int npcId;
		public int NpcNames;
		public int canDelete;
		public int automatic;
		public int taskLibDesc;
		public int taskDescription;
		public int particularDescription;
		public List<List<int>> accept;
		public List<List<int>> finish;
		public List<List<int>> item;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				Id = br.ReadInt32();
				nextTask = br.ReadInt32();
				type = br.ReadInt32();
				teamId = br.ReadInt32();
				taskName = br.ReadInt32();
				npcId = br.ReadInt32();
				NpcNames = br.ReadInt32();
				canDelete = br.ReadInt32();
				automatic = br.ReadInt32();
				taskLibDesc = br.ReadInt32();
				taskDescription = br.ReadInt32();
				particularDescription = br.ReadInt32();
				accept = new List<List<int>>();
				// Rows can differ in length; accept rows of 2 and 3 values take 2+(2+8)+(2+12)=26
				// bytes.
				for(int _accept = br.ReadInt16();_accept>0;_accept--){
				List<int> _acceptValue=new List<int>(); ;
				accept.Add(_acceptValue);
				for(int _accept2 = br.ReadInt16();_accept2>0;_accept2--){
				int _acceptValue2=br.ReadInt32();
				_acceptValue.Add(_acceptValue2);
			}
			}
				finish = new List<List<int>>();
				for(int _finish = br.ReadInt16();_finish>0;_finish--){
				List<int> _finishValue=new List<int>(); ;
				finish.Add(_finishValue);
				for(int _finish2 = br.ReadInt16();_finish2>0;_finish2--){
				int _finishValue2=br.ReadInt32();
				_finishValue.Add(_finishValue2);
			}
			}
				item = new List<List<int>>();
				// item is the last field, so after its last row nothing more is read for this
				// record.
				for(int _item = br.ReadInt16();_item>0;_item--){
				List<int> _itemValue=new List<int>(); ;
				item.Add(_itemValue);
				for(int _item2 = br.ReadInt16();_item2>0;_item2--){
				int _itemValue2=br.ReadInt32();
				_itemValue.Add(_itemValue2);
			}
			}
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
