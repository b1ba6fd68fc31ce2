/*
 * Reads one record: four ints, a length-prefixed UTF-8 string for classIcon, then hotType. The
 * parse method forwards to an empty parseExt.
 */
using System.IO;
using UnityEngine;
using System.Text;

namespace ILGame
{
 public class ConfigRaceVO : ConfigVOBase
 {

  public int id;
  public int name;
  public int RankShow;
  public int bookshow;
  public string classIcon;
  public int hotType;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
name = br.ReadInt32();
RankShow = br.ReadInt32();
bookshow = br.ReadInt32();
// classIcon is an Int16 byte count followed by UTF-8 bytes. hotType starts right after those
// bytes.
var  classIcon_m_bytesLength = br.ReadInt16();
var  classIcon_m_bytes = br.ReadBytes(classIcon_m_bytesLength);
classIcon = Encoding.UTF8.GetString(classIcon_m_bytes);
hotType = br.ReadInt32();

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
