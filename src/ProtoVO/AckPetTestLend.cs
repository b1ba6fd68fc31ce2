/*
 * Encodes a reply that holds only a Code integer as optional varint field 1, written only when
 * CodeFlag_ is set. MergeFrom reads it back and skips any other tags.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
	public sealed class AckPetTestLend : IMessage
      {
          /// <summary>
          /// This public presence flag is raised by the Code setter. Leaving it false makes the
          /// message encode to zero bytes.
          /// </summary>
          public bool CodeFlag_;
          private int code_;

          public static MessageParser<AckPetTestLend> Parser { get { return _parser; } }

          private static readonly MessageParser<AckPetTestLend> _parser = new MessageParser<AckPetTestLend>(() => new AckPetTestLend());
          public int Code
          {
              get { return code_; }
              set
              {
                  code_ = value;
                  CodeFlag_ = true;
              }
          }

          public void WriteTo(CodedOutputStream output)
          {
              if (CodeFlag_)
              {
                  output.WriteRawTag(8);
                  output.WriteInt32(Code);
              }
          }

          public int CalculateSize()
          {
              int size = 0;
              if (CodeFlag_)
              {
                  // This is one tag byte plus the varint: Code = 0 gives 2 bytes, and Code = -1
                  // gives 1 + 10 = 11.
                  size += 1 + CodedOutputStream.ComputeInt32Size(Code);
              }

              return size;
          }

          public void MergeFrom(CodedInputStream input)
          {
              uint tag;
              // ReadTag returns 0 at the end of input. A second tag 8 overwrites the first value.
              while ((tag = input.ReadTag()) != 0)
              {
                  switch (tag)
                  {
                      case 8:
                      {
                          Code = input.ReadInt32();
                          CodeFlag_ = true;
                          break;
                      }
                      default:
                      {
                          input.SkipLastField();
                          break;
                      }
                  }
              }
          }
      }
}
