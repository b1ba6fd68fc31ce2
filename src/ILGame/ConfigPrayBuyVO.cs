/*
 * Reads one record of five 32-bit integers in fixed order: ID, type, buy, day and prerogative. The
 * parse method forwards to an empty parseExt.
 */
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigPrayBuyVO : ConfigVOBase
 {

  public int ID;
  public int type;
  public int buy;
  public int day;
  public int prerogative;
    

  public void readFromBytes(BinaryReader br)
  {ID = br.ReadInt32();
type = br.ReadInt32();
buy = br.ReadInt32();
day = br.ReadInt32();
prerogative = br.ReadInt32();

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
