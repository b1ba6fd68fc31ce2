/*
 * Fills one record from a binary stream. Plain ints come first, then a length-prefixed UTF-8
 * string, a list of int lists, three flat int lists, and two more ints. Each field is read right
 * after the one before it, so this method must match the writer's field order exactly. Reading one
 * field too few or too many shifts every later value. The parse method only calls parseExt, which
 * is empty.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System.Text;

namespace ILGame
{
 public class ConfigPracticeVO : ConfigVOBase
 {

  public int id;
  public int netID;
  public int buff_target;
  public int typesort;
  public string typeimage;
  public int typename;
  public int level;
  public List<List <int>> attribute;
  public List<int > successProp;
  public List<int > upgrade_money;
  public int upneedexe;
  public List<int > upgrade_stuff;
  public int success_probability;
  public int floors;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
netID = br.ReadInt32();
buff_target = br.ReadInt32();
typesort = br.ReadInt32();
// A string is stored as a 16-bit byte count and then that many UTF-8 bytes. A count of 0 gives an
// empty string. A negative count makes ReadBytes throw.
var  typeimage_m_bytesLength = br.ReadInt16();
var  typeimage_m_bytes = br.ReadBytes(typeimage_m_bytesLength);
typeimage = Encoding.UTF8.GetString(typeimage_m_bytes);
typename = br.ReadInt32();
level = br.ReadInt32();
attribute = new List<List <int>>();
var attribute_m_datalength = br.ReadInt16();
// Example: the bytes 2, then 3, a, b, c, then 1, d (each count Int16, each value Int32) give
// [[a,b,c],[d]].
for (int i=0;i<attribute_m_datalength;i++)

{
var attribute_1_list= new List <int>();
attribute.Add(attribute_1_list);
var attribute_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<attribute_1_m_datalength;ii++)

{
var attribute_1_val_element_value = br.ReadInt32();
attribute_1_list.Add(attribute_1_val_element_value);
}
}
// Each flat list is one Int16 count and then that many Int32 values. With at most 32767 entries, a
// count of 2 followed by x, y gives [x, y].
successProp = new List<int>();
var successProp_m_datalength = br.ReadInt16();
for (int i=0;i<successProp_m_datalength;i++)

{
var successProp_val_element_value = br.ReadInt32();
successProp.Add(successProp_val_element_value);
}
upgrade_money = new List<int>();
var upgrade_money_m_datalength = br.ReadInt16();
for (int i=0;i<upgrade_money_m_datalength;i++)

{
var upgrade_money_val_element_value = br.ReadInt32();
upgrade_money.Add(upgrade_money_val_element_value);
}
upneedexe = br.ReadInt32();
upgrade_stuff = new List<int>();
var upgrade_stuff_m_datalength = br.ReadInt16();
for (int i=0;i<upgrade_stuff_m_datalength;i++)

{
var upgrade_stuff_val_element_value = br.ReadInt32();
upgrade_stuff.Add(upgrade_stuff_val_element_value);
}
// These last two ints come straight after the upgrade_stuff values. A wrong count in any list
// above makes both of them read the wrong bytes.
success_probability = br.ReadInt32();
floors = br.ReadInt32();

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
