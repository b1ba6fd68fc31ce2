/*
 * Describes one mail attachment: a model id, an amount, a bind value, a pet boolean and a BbAttach
 * int32, sent as protobuf fields 1, 2, 3, 6 and 7. Field numbers 4 and 5 are not handled and are
 * skipped on input. Every property setter stores its value and raises its presence flag. The three
 * wire methods check those flags in the same order, so the computed size and the written output
 * stay in step.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO
{
    public sealed class PBMailAttach : IMessage
    {
        /// <summary>
        /// Each flag pairs with the field below it. Only flagged fields are written or counted, so
        /// an explicit false or 0 is still sent once set.
        /// </summary>
        public bool ModelIdFlag_;
        private int modelId_;
        public bool NumFlag_;
        private int num_;
        public bool BindFlag_;
        private int bind_;
        public bool PetFlag_;
        private bool pet_;
        public bool BbAttachFlag_;
        private int bbAttach_;
        private static readonly MessageParser<PBMailAttach> _parser = new MessageParser<PBMailAttach>(() => new PBMailAttach());

        public static MessageParser<PBMailAttach> Parser { get { return _parser; } }

        public int ModelId
        {
            get { return modelId_; }
            set
            {
                modelId_ = value;
                ModelIdFlag_ = true;
            }
        }

        public int Num
        {
            get { return num_; }
            set
            {
                num_ = value;
                NumFlag_ = true;
            }
        }

        public int Bind
        {
            get { return bind_; }
            set
            {
                bind_ = value;
                BindFlag_ = true;
            }
        }

        public bool Pet
        {
            get { return pet_; }
            set
            {
                pet_ = value;
                PetFlag_ = true;
            }
        }

        public int BbAttach
        {
            get { return bbAttach_; }
            set
            {
                bbAttach_ = value;
                BbAttachFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (ModelIdFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ModelId);
            }
            if (NumFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Num);
            }
            if (BindFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Bind);
            }
            if (PetFlag_)
            {
                // Tag 48 is field 6 as a varint and 56 is field 7. WriteBool emits a single byte,
                // 0 or 1.
                output.WriteRawTag(48);
                output.WriteBool(Pet);
            }
            if (BbAttachFlag_)
            {
                output.WriteRawTag(56);
                output.WriteInt32(BbAttach);
            }
        }

        public int CalculateSize()
        {
            int num = 0;
            if (ModelIdFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(ModelId);
            }
            if (NumFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Num);
            }
            if (BindFlag_)
            {
                num += 1 + CodedOutputStream.ComputeInt32Size(Bind);
            }
            if (PetFlag_)
            {
                // A bool costs a tag byte plus a one-byte varint, so 2 whatever its value.
                num += 2;
            }
            if (BbAttachFlag_)
            {
                // BbAttach -1 costs 1 + 10 = 11 bytes, since a negative int32 is sign-extended to
                // 64 bits before varint encoding.
                num += 1 + CodedOutputStream.ComputeInt32Size(BbAttach);
            }
            return num;
        }

        public void MergeFrom(CodedInputStream input)
        {
            uint num;
            while ((num = input.ReadTag()) != 0U)
            {
                switch (num)
                {
                    case 8U:
                        ModelId = input.ReadInt32();
                        ModelIdFlag_ = true;
                        break;
                    case 16U:
                        Num = input.ReadInt32();
                        NumFlag_ = true;
                        break;
                    case 24U:
                        Bind = input.ReadInt32();
                        BindFlag_ = true;
                        break;
                    // ReadBool treats any nonzero varint as true.
                    case 48U:
                        Pet = input.ReadBool();
                        PetFlag_ = true;
                        break;
                    case 56U:
                        BbAttach = input.ReadInt32();
                        BbAttachFlag_ = true;
                        break;
                    // Everything else is discarded by SkipLastField. This includes fields 4 and 5,
                    // and known field numbers arriving with another wire type, such as tag 50 for
                    // field 6.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
