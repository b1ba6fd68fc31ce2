/*
 * Reads one record: three ints, a list of int lists for reward, then price, giftintegral and
 * buytimes. The parse method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigPreferentialVO : ConfigVOBase
 {

  public int id;
  public int days;
  public int odds;
  public List<List <int>> reward;
  public int price;
  public int giftintegral;
  public int buytimes;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
days = br.ReadInt32();
odds = br.ReadInt32();
reward = new List<List <int>>();
// The outer Int16 count gives the number of inner lists, and each inner list has its own Int16
// count. For example, 1, 2, a, b gives [[a,b]].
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
// These three ints are read only after every reward value, so a wrong inner count shifts them.
price = br.ReadInt32();
giftintegral = br.ReadInt32();
buytimes = br.ReadInt32();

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
