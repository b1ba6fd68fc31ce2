/*
 * Reads one record of four 32-bit integers in fixed order: id, petName, PetTypeID, then isOpen.
 * The parse method forwards to an empty parseExt.
 */
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigPracticePetVO : ConfigVOBase
 {

  public int id;
  public int petName;
  public int PetTypeID;
  public int isOpen;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
petName = br.ReadInt32();
PetTypeID = br.ReadInt32();
isOpen = br.ReadInt32();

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
