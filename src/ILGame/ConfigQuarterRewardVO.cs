/*
 * Reads one record: an id, then a list of int lists for reward, which ends the record. The parse
 * method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigQuarterRewardVO : ConfigVOBase
 {

  public int id;
  public List<List <int>> reward;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
reward = new List<List <int>>();
// Example: 2, then 1, a, then 1, b give reward = [[a],[b]]. An outer count of 0 gives an empty
// list.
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
