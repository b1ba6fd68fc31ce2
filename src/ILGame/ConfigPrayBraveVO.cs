/*
 * Reads one record: an ID and type, two lists of int lists in the same nested count-then-values
 * layout, and a trailing needChoose int. The two nested lists are read one after the other with no
 * separator, so the outer count at the start of each one is the only boundary.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigPrayBraveVO : ConfigVOBase
 {

  public int ID;
  public int type;
  public List<List <int>> selectiveReward1;
  public List<List <int>> selectiveReward2;
  public int needChoose;
    

  public void readFromBytes(BinaryReader br)
  {ID = br.ReadInt32();
type = br.ReadInt32();
selectiveReward1 = new List<List <int>>();
var selectiveReward1_m_datalength = br.ReadInt16();
for (int i=0;i<selectiveReward1_m_datalength;i++)

{
var selectiveReward1_1_list= new List <int>();
// The inner list is attached to selectiveReward1 before it is filled. Because both refer to the
// same list, the elements read later still appear in the outer list.
selectiveReward1.Add(selectiveReward1_1_list);
var selectiveReward1_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<selectiveReward1_1_m_datalength;ii++)

{
var selectiveReward1_1_val_element_value = br.ReadInt32();
selectiveReward1_1_list.Add(selectiveReward1_1_val_element_value);
}
}
selectiveReward2 = new List<List <int>>();
var selectiveReward2_m_datalength = br.ReadInt16();
for (int i=0;i<selectiveReward2_m_datalength;i++)

{
var selectiveReward2_1_list= new List <int>();
selectiveReward2.Add(selectiveReward2_1_list);
var selectiveReward2_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<selectiveReward2_1_m_datalength;ii++)

{
var selectiveReward2_1_val_element_value = br.ReadInt32();
selectiveReward2_1_list.Add(selectiveReward2_1_val_element_value);
}
}
// needChoose is read only after both nested lists are fully consumed, so it depends on every count
// above being correct.
needChoose = br.ReadInt32();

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
