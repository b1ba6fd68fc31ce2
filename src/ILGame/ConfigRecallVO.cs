/*
 * Reads one record: four ints, then a list of int lists for rewardDetails, which ends the record.
 * The parse method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigRecallVO : ConfigVOBase
 {

  public int id;
  public int ChestLevel;
  public int rewardWeightID;
  public int exp;
  public List<List <int>> rewardDetails;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
ChestLevel = br.ReadInt32();
rewardWeightID = br.ReadInt32();
exp = br.ReadInt32();
rewardDetails = new List<List <int>>();
// The outer Int16 count gives the number of inner lists. For example, 2, then 1, a, then 0 give
// rewardDetails = [[a], []].
var rewardDetails_m_datalength = br.ReadInt16();
for (int i=0;i<rewardDetails_m_datalength;i++)

{
var rewardDetails_1_list= new List <int>();
// Each inner list is added before it is filled, so an inner count of 0 still leaves an empty entry
// in rewardDetails.
rewardDetails.Add(rewardDetails_1_list);
var rewardDetails_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<rewardDetails_1_m_datalength;ii++)

{
var rewardDetails_1_val_element_value = br.ReadInt32();
rewardDetails_1_list.Add(rewardDetails_1_val_element_value);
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
