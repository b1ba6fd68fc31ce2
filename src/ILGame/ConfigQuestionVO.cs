/*
 * Reads one record of seven 32-bit integers in fixed order, from id through answerParse. These
 * include the three answer slots. The parse method forwards to an empty parseExt.
 */
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigQuestionVO : ConfigVOBase
 {

  public int id;
  public int type;
  public int questions;
  public int answer_1;
  public int answer_2;
  public int answer_3;
  public int answerParse;
    

  public void readFromBytes(BinaryReader br)
  {id = br.ReadInt32();
type = br.ReadInt32();
questions = br.ReadInt32();
answer_1 = br.ReadInt32();
answer_2 = br.ReadInt32();
answer_3 = br.ReadInt32();
answerParse = br.ReadInt32();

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
