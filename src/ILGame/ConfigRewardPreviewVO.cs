/*
 * Reads one record of three 32-bit integers in fixed order: id, type and petID. The parse method
 * forwards to an empty parseExt.
 */
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigRewardPreviewVO : ConfigVOBase
 {

  public int id;
  public int type;
  public int petID;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
type = br.ReadInt32();
petID = br.ReadInt32();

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
