/*
 * Reads one record: an ID, two lists of int lists (itemId, then cost), and three trailing ints.
 * Both nested lists use an Int16 outer count and Int16 inner counts, and they are read back to
 * back. The parse method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigQixiShopVO : ConfigVOBase
 {

  public int ID;
  public List<List <int>> itemId;
  public List<List <int>> cost;
  public int limitType;
  public int limitTotal;
  public int RunHorse;
    

  public void readFromBytes(BinaryReader br)
  {ID = br.ReadInt32();
itemId = new List<List <int>>();
// Each inner list is added to itemId before it is filled. An inner count of 0 still adds an empty
// list.
var itemId_m_datalength = br.ReadInt16();
for (int i=0;i<itemId_m_datalength;i++)

{
var itemId_1_list= new List <int>();
itemId.Add(itemId_1_list);
var itemId_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<itemId_1_m_datalength;ii++)

{
var itemId_1_val_element_value = br.ReadInt32();
itemId_1_list.Add(itemId_1_val_element_value);
}
}
cost = new List<List <int>>();
// cost begins right after the last itemId value. A wrong count in itemId changes where cost is
// read from.
var cost_m_datalength = br.ReadInt16();
for (int i=0;i<cost_m_datalength;i++)

{
var cost_1_list= new List <int>();
cost.Add(cost_1_list);
var cost_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<cost_1_m_datalength;ii++)

{
var cost_1_val_element_value = br.ReadInt32();
cost_1_list.Add(cost_1_val_element_value);
}
}
// limitType, limitTotal and RunHorse are read only after every cost value.
limitType = br.ReadInt32();
limitTotal = br.ReadInt32();
RunHorse = br.ReadInt32();

  }

  public void parse()
  {
   parseExt();
  }
  private void parseExt()
  {
  }
 }
}
