/*
 * Reads one record: four ints, two one-byte booleans, and two length-prefixed UTF-8 strings, time
 * and showTime. The parse method forwards to an empty parseExt.
 */
using System.IO;
using UnityEngine;
using System.Text;

namespace ILGame
{
 public class ConfigRaceScheduleVO : ConfigVOBase
 {

  public int id;
  public int session;
  public int raceName;
  public int type;
  public bool isReward;
  public bool resetPoint;
  public string time;
  public string showTime;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
session = br.ReadInt32();
raceName = br.ReadInt32();
type = br.ReadInt32();
// ReadBoolean takes one byte each, and any nonzero byte gives true.
isReward = br.ReadBoolean();
resetPoint = br.ReadBoolean();
// Each string is an Int16 byte count followed by UTF-8 bytes. A count of 0 gives an empty string.
var  time_m_bytesLength = br.ReadInt16();
var  time_m_bytes = br.ReadBytes(time_m_bytesLength);
time = Encoding.UTF8.GetString(time_m_bytes);
var  showTime_m_bytesLength = br.ReadInt16();
var  showTime_m_bytes = br.ReadBytes(showTime_m_bytesLength);
showTime = Encoding.UTF8.GetString(showTime_m_bytes);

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
