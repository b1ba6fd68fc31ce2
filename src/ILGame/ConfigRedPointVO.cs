/*
 * Reads one record: an ID, then redPointPath as an Int16 byte count followed by UTF-8 bytes. The
 * parse method forwards to an empty parseExt.
 */
using System.IO;
using UnityEngine;
using System.Text;

namespace ILGame
{
 public class ConfigRedPointVO : ConfigVOBase
 {

  public int ID;
  public string redPointPath;
    

  public void readFromBytes(BinaryReader br)
  {ID = br.ReadInt32();
var  redPointPath_m_bytesLength = br.ReadInt16();
var  redPointPath_m_bytes = br.ReadBytes(redPointPath_m_bytesLength);
redPointPath = Encoding.UTF8.GetString(redPointPath_m_bytes);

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
