/*
 * Reads one record: three ints, a list of int lists for Item, then nine ints ending with ItemName.
 * Every field comes straight after the one before it in the stream, so this order must match the
 * writer. The parse method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigPrivilegedStoreGroupVO : ConfigVOBase
 {

  public int id;
  public int GroupId;
  public int gemShopGroupId;
  public List<List <int>> Item;
  public int weight;
  public int currency;
  public int price;
  public int discount;
  public int discountPrice;
  public int label;
  public int recommend;
  public int purchaseLimit;
  public int ItemName;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
GroupId = br.ReadInt32();
gemShopGroupId = br.ReadInt32();
Item = new List<List <int>>();
// The Item outer count is 16 bits. Each inner list is added to Item before its values are read,
// and it keeps its own Int16 count.
var Item_m_datalength = br.ReadInt16();
for (int i=0;i<Item_m_datalength;i++)

{
var Item_1_list= new List <int>();
Item.Add(Item_1_list);
var Item_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<Item_1_m_datalength;ii++)

{
var Item_1_val_element_value = br.ReadInt32();
Item_1_list.Add(Item_1_val_element_value);
}
}
// The nine ints from weight to ItemName are read only after all Item values are consumed.
weight = br.ReadInt32();
currency = br.ReadInt32();
price = br.ReadInt32();
discount = br.ReadInt32();
discountPrice = br.ReadInt32();
label = br.ReadInt32();
recommend = br.ReadInt32();
purchaseLimit = br.ReadInt32();
ItemName = br.ReadInt32();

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
