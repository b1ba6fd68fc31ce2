/*
 * Declares one message that pairs a ServerName string (field 1), a repeated list of PBFamilyInfo
 * (field 2) and an int32 BattleMode (field 3), serialized through Google.Protobuf's coded streams.
 * WriteTo and CalculateSize include a field only when its Flag_ bool is set. MergeFrom routes tags
 * 10, 18 and 24 to these fields and skips all others.
 */
namespace ProtoVO
{
    public sealed class PBNationalFamilyMessage : global::Google.Protobuf.IMessage
    {
        private static readonly global::Google.Protobuf.MessageParser<PBNationalFamilyMessage> _parser = new global::Google.Protobuf.MessageParser<PBNationalFamilyMessage>(() => new PBNationalFamilyMessage());

        public static global::Google.Protobuf.MessageParser<PBNationalFamilyMessage> Parser
        {
            get { return _parser; }
        }

        public bool ServerNameFlag_;
        /// <summary>
        /// Starts as an empty string, and the setter rejects null through CheckNotNull, which
        /// throws ArgumentNullException, so ServerName is never null.
        /// </summary>
        private string serverName_ = "";

        public string ServerName
        {
            get { return serverName_; }
            set
            {
                serverName_ = global::Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                ServerNameFlag_ = true;
            }
        }

        public bool FamilyInfoFlag_;
        private readonly global::Google.Protobuf.Collections.RepeatedField<PBFamilyInfo> familyInfo_ = new global::Google.Protobuf.Collections.RepeatedField<PBFamilyInfo>();
        /// <summary>
        /// Tag 18 is field 2 with length-delimited wire type ((2 &lt;&lt; 3) | 2). Each
        /// PBFamilyInfo is written as its own tagged, length-prefixed entry.
        /// </summary>
        private static readonly global::Google.Protobuf.FieldCodec<ProtoVO.PBFamilyInfo> _repeated_familyInfo_codec = global::Google.Protobuf.FieldCodec.ForMessage(18, ProtoVO.PBFamilyInfo.Parser);

        public global::Google.Protobuf.Collections.RepeatedField<PBFamilyInfo> FamilyInfo
        {
            get
            {
                // Reading FamilyInfo marks it present even if nothing is added, though an empty
                // list still writes no bytes.
                FamilyInfoFlag_ = true;
                return familyInfo_;
            }
        }

        public bool BattleModeFlag_;
        private int battleMode_;

        public int BattleMode
        {
            get { return battleMode_; }
            set
            {
                battleMode_ = value;
                BattleModeFlag_ = true;
            }
        }

        public void WriteTo(global::Google.Protobuf.CodedOutputStream output)
        {
            if (ServerNameFlag_)
            {
                output.WriteRawTag(10);
                output.WriteString(ServerName);
            }

            if (FamilyInfoFlag_)
            {
                familyInfo_.WriteTo(output, _repeated_familyInfo_codec);
            }

            if (BattleModeFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(BattleMode);
            }
        }

        public int CalculateSize()
        {
            var size = 0;
            if (ServerNameFlag_)
            {
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes. "abc" gives 1 +
                // 3, so with the tag the field takes 5 bytes.
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeStringSize(ServerName);
            }

            if (FamilyInfoFlag_)
            {
                size += familyInfo_.CalculateSize(_repeated_familyInfo_codec);
            }

            if (BattleModeFlag_)
            {
                size += 1 + global::Google.Protobuf.CodedOutputStream.ComputeInt32Size(BattleMode);
            }

            return size;
        }

        public void MergeFrom(global::Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        {
                            ServerName = input.ReadString();
                            ServerNameFlag_ = true;
                            break;
                        }
                    case 18:
                        {
                            // Appends rather than replaces, so entries accumulate across merges
                            // into the same instance.
                            familyInfo_.AddEntriesFrom(input, _repeated_familyInfo_codec);
                            FamilyInfoFlag_ = true;
                            break;
                        }
                    case 24:
                        {
                            BattleMode = input.ReadInt32();
                            BattleModeFlag_ = true;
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
