/*
 * Reads one record: five ints, a flat int list for ranking, two ints, a list of int lists for
 * Award, then isShow. Field order must match the writer, because every read starts where the
 * previous one ended. The parse method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigRankAwardVO : ConfigVOBase
 {

  public int ID;
  public int CrossRealm;
  public int AwardType;
  public int CompetitionType;
  public int RankingId;
  public List<int > ranking;
  public int participation;
  public int win;
  public List<List <int>> Award;
  public int isShow;
    

  public void readFromBytes(BinaryReader br)
  {ID = br.ReadInt32();
CrossRealm = br.ReadInt32();
AwardType = br.ReadInt32();
CompetitionType = br.ReadInt32();
RankingId = br.ReadInt32();
ranking = new List<int>();
// ranking is an Int16 count followed by Int32 values. With a count of 0, participation is read
// straight after the count.
var ranking_m_datalength = br.ReadInt16();
for (int i=0;i<ranking_m_datalength;i++)

{
var ranking_val_element_value = br.ReadInt32();
ranking.Add(ranking_val_element_value);
}

participation = br.ReadInt32();
win = br.ReadInt32();
Award = new List<List <int>>();
// Award uses an outer Int16 count and an Int16 count for each inner list. For example, 1, 2, a, b
// gives [[a,b]].
var Award_m_datalength = br.ReadInt16();
for (int i=0;i<Award_m_datalength;i++)

{
var Award_1_list= new List <int>();
Award.Add(Award_1_list);
var Award_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<Award_1_m_datalength;ii++)

{
var Award_1_val_element_value = br.ReadInt32();
Award_1_list.Add(Award_1_val_element_value);
}
}
// isShow is the last field and is read only after every Award value.
isShow = br.ReadInt32();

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
