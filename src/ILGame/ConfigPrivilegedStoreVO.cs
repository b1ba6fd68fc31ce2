/*
 * Reads one record of four 32-bit integers in fixed order: id, type, field and groupId. The parse
 * method forwards to an empty parseExt.
 */
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigPrivilegedStoreVO : ConfigVOBase
 {

  public int id;
  public int type;
  public int field;
  public int groupId;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
type = br.ReadInt32();
field = br.ReadInt32();
groupId = br.ReadInt32();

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
