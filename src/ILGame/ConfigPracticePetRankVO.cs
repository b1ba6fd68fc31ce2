/*
 * Fills one record from a binary stream, reading an int id, a flat int list and a list of int
 * lists in the fixed order they were written. The parse method only forwards to parseExt, whose
 * body is empty, so the fields keep what readFromBytes set.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigPracticePetRankVO : ConfigVOBase
 {

  public int id;
  public List<int > Ranking;
  public List<List <int>> reward;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
Ranking = new List<int>();
// Each list has a 16-bit count in front of it. If the count is 0 or negative, the loop does not
// run and the list stays empty.
var Ranking_m_datalength = br.ReadInt16();
for (int i=0;i<Ranking_m_datalength;i++)

{
var Ranking_val_element_value = br.ReadInt32();
Ranking.Add(Ranking_val_element_value);
}
reward = new List<List <int>>();
var reward_m_datalength = br.ReadInt16();
for (int i=0;i<reward_m_datalength;i++)

{
var reward_1_list= new List <int>();
reward.Add(reward_1_list);
// The inner list is added to reward before its values are read. Because it is the same object, the
// values still show up in reward.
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
