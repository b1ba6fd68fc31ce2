/*
 * Reads one record: ID and type, a list of int lists for reward, then companion, TurnLevel and
 * Level. The parse method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigRecommendVO : ConfigVOBase
 {

  public int ID;
  public int type;
  public List<List <int>> reward;
  public int companion;
  public int TurnLevel;
  public int Level;
    

  public void readFromBytes(BinaryReader br)
  {ID = br.ReadInt32();
type = br.ReadInt32();
reward = new List<List <int>>();
// reward has an outer Int16 count and an Int16 count for each inner list. An outer count of 0
// gives an empty list.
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
// These three ints are read only after every reward value.
companion = br.ReadInt32();
TurnLevel = br.ReadInt32();
Level = br.ReadInt32();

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
