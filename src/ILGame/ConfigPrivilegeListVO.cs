/*
 * Reads one record: an id, a count-prefixed list of ints for parameter, then monthCard. The parse
 * method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigPrivilegeListVO : ConfigVOBase
 {

  public int id;
  public List<int > parameter;
  public int monthCard;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
parameter = new List<int>();
// If the count is 0 or negative, parameter is an empty list and monthCard is read straight after
// the count.
var parameter_m_datalength = br.ReadInt16();
for (int i=0;i<parameter_m_datalength;i++)

{
var parameter_val_element_value = br.ReadInt32();
parameter.Add(parameter_val_element_value);
}

monthCard = br.ReadInt32();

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
