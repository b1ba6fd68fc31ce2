/*
 * Reads one record: an ID, a list of int lists for randomReward, then a probability int. The parse
 * method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigQixiDrawVO : ConfigVOBase
 {

  public int ID;
  public List<List <int>> randomReward;
  public int probability;
    

  public void readFromBytes(BinaryReader br)
  {ID = br.ReadInt32();
randomReward = new List<List <int>>();
// Example: 2, then 2, a, b, then 2, c, d give randomReward = [[a,b],[c,d]].
var randomReward_m_datalength = br.ReadInt16();
for (int i=0;i<randomReward_m_datalength;i++)

{
var randomReward_1_list= new List <int>();
randomReward.Add(randomReward_1_list);
var randomReward_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<randomReward_1_m_datalength;ii++)

{
var randomReward_1_val_element_value = br.ReadInt32();
randomReward_1_list.Add(randomReward_1_val_element_value);
}
}
// probability is read only after every randomReward value.
probability = br.ReadInt32();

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
