/*
 * Reads one record: seven ints, a length-prefixed UTF-8 string for icon, then five more ints
 * ending with Rankingtxt. The parse method forwards to an empty parseExt.
 */
using System;
using System.IO;
using UnityEngine;
using System.Text;

namespace ILGame
{
 public class ConfigRankingVO : ConfigVOBase
 {

  public int ID;
  public int upId;
  public int downId;
  public int Type;
  public int Ranking;
  public int RankingId;
  public int TypeIndex;
  public string icon;
  public int UpgradeTerm;
  public int DemotionTerm;
  public int isShow;
  public int costScore;
  public int Rankingtxt;
    

  public void readFromBytes(BinaryReader br)
  {ID = br.ReadInt32();
upId = br.ReadInt32();
downId = br.ReadInt32();
Type = br.ReadInt32();
Ranking = br.ReadInt32();
RankingId = br.ReadInt32();
TypeIndex = br.ReadInt32();
// icon is stored as an Int16 byte count followed by UTF-8 bytes. A count of 0 gives an empty
// string, and UpgradeTerm starts right after the bytes.
var  icon_m_bytesLength = br.ReadInt16();
var  icon_m_bytes = br.ReadBytes(icon_m_bytesLength);
icon = Encoding.UTF8.GetString(icon_m_bytes);
// These five ints are read in this order. Moving any one of them changes which value lands in
// which field.
UpgradeTerm = br.ReadInt32();
DemotionTerm = br.ReadInt32();
isShow = br.ReadInt32();
costScore = br.ReadInt32();
Rankingtxt = br.ReadInt32();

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
