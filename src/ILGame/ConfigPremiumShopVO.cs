/*
 * Reads one record: three ints, two lists of int lists (reward and cost), two length-prefixed
 * UTF-8 strings, and six trailing ints. Field order and width must match the writer byte for byte.
 * The strings use a 16-bit byte count, and the lists use 16-bit element counts. The parse method
 * forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System.Text;

namespace ILGame
{
 public class ConfigPremiumShopVO : ConfigVOBase
 {

  public int id;
  public int itemType;
  public int itemTypeDes;
  public List<List <int>> reward;
  public List<List <int>> cost;
  public string discount;
  public string originalCost;
  public int type;
  public int limitTime;
  public int limitTotal;
  public int isShow;
  public int index;
  public int specialIndex;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
itemType = br.ReadInt32();
itemTypeDes = br.ReadInt32();
reward = new List<List <int>>();
// Example: the bytes 2, then 1, x, then 0 give reward = [[x], []]. An inner count of 0 still adds
// an empty inner list.
var reward_m_datalength = br.ReadInt16();
for (int i=0;i<reward_m_datalength;i++)

{
var reward_1_list= new List <int>();
reward.Add(reward_1_list);
var reward_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<reward_1_m_datalength;ii++)

{
var reward_1_val_element_value = br.ReadInt32();
reward_1_list.Add(reward_1_val_element_value);
}
}
cost = new List<List <int>>();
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
// discount and originalCost are stored as text, not ints. Each one is an Int16 byte length and
// then UTF-8 bytes, so a length of 0 gives an empty string.
var discount_bytesLength=br.ReadInt16();
var discount_bytes = br.ReadBytes(discount_bytesLength);
discount = Encoding.UTF8.GetString(discount_bytes);
var originalCost_bytesLength=br.ReadInt16();
var originalCost_bytes = br.ReadBytes(originalCost_bytesLength);
originalCost = Encoding.UTF8.GetString(originalCost_bytes);
// The six ints that follow start right after the originalCost bytes.
type = br.ReadInt32();
limitTime = br.ReadInt32();
limitTotal = br.ReadInt32();
isShow = br.ReadInt32();
index = br.ReadInt32();
specialIndex = br.ReadInt32();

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
