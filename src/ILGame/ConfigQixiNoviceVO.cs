/*
 * Reads one record: id and Weekdays, a flat int list for assignment, a list of int lists for
 * reward, then describe. The parse method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigQixiNoviceVO : ConfigVOBase
 {

  public int id;
  public int Weekdays;
  public List<int > assignment;
  public List<List <int>> reward;
  public int describe;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
Weekdays = br.ReadInt32();
assignment = new List<int>();
// assignment is an Int16 count followed by that many Int32 values. A count of 0 leaves it empty.
var assignment_m_datalength = br.ReadInt16();
for (int i=0;i<assignment_m_datalength;i++)

{
var assignment_val_element_value = br.ReadInt32();
assignment.Add(assignment_val_element_value);
}
reward = new List<List <int>>();
// reward starts right after the last assignment value. It uses an outer Int16 count, and each
// inner list has its own Int16 count.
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
describe = br.ReadInt32();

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
