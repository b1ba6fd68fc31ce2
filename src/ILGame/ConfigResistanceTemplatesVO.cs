/*
 * Reads one record: an id, a flat int list for type, and a list of int lists for interval. The
 * parse method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigResistanceTemplatesVO : ConfigVOBase
 {

  public int id;
  public List<int > type;
  public List<List <int>> interval;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
type = new List<int>();
// type here is a list, not a single int. It is an Int16 count followed by Int32 values.
var type_m_datalength = br.ReadInt16();
for (int i=0;i<type_m_datalength;i++)

{
var type_val_element_value = br.ReadInt32();
type.Add(type_val_element_value);
}
interval = new List<List <int>>();
// interval starts right after the last type value. For example, 1, 2, lo, hi gives interval =
// [[lo,hi]].
var interval_m_datalength = br.ReadInt16();
for (int i=0;i<interval_m_datalength;i++)

{
var interval_1_list= new List <int>();
interval.Add(interval_1_list);
var interval_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<interval_1_m_datalength;ii++)

{
var interval_1_val_element_value = br.ReadInt32();
interval_1_list.Add(interval_1_val_element_value);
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
