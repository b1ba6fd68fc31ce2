/*
 * Reads one record: five ints, a list of int lists for consumption, then a length-prefixed UTF-8
 * string for icon. The parse method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System.Text;

namespace ILGame
{
 public class ConfigRecallTaskVO : ConfigVOBase
 {

  public int id;
  public int type;
  public int condition;
  public int name;
  public int totalCompletions;
  public List<List <int>> consumption;
  public string icon;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
type = br.ReadInt32();
condition = br.ReadInt32();
name = br.ReadInt32();
totalCompletions = br.ReadInt32();
consumption = new List<List <int>>();
// consumption has an outer Int16 count, and each inner list has its own Int16 count. For example,
// 1, 2, a, b gives [[a,b]].
var consumption_m_datalength = br.ReadInt16();
for (int i=0;i<consumption_m_datalength;i++)

{
var consumption_1_list= new List <int>();
consumption.Add(consumption_1_list);
var consumption_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<consumption_1_m_datalength;ii++)

{
var consumption_1_val_element_value = br.ReadInt32();
consumption_1_list.Add(consumption_1_val_element_value);
}
}
// icon is read only after all consumption values. It is an Int16 byte length followed by UTF-8
// bytes, so a length of 0 gives an empty string.
var icon_bytesLength=br.ReadInt16();
var icon_bytes = br.ReadBytes(icon_bytesLength);
icon = Encoding.UTF8.GetString(icon_bytes);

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
