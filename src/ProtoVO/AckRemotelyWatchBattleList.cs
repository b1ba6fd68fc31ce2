/*
 * Wraps a repeated list of PBRemotelyTypeInfo messages as field 1. Each element is encoded with
 * PBRemotelyTypeInfo's own WriteTo and CalculateSize through the shared codec, and decoded through
 * its Parser. A flag controls whether the list takes part in output.
 */
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO
{
    public sealed class AckRemotelyWatchBattleList : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<AckRemotelyWatchBattleList> _parser = new pb::MessageParser<AckRemotelyWatchBattleList>(() => new AckRemotelyWatchBattleList());

        public static pb::MessageParser<AckRemotelyWatchBattleList> Parser { get { return _parser; } }

        /// <summary>
        /// Tag 10 is field 1 with wire type 2. The codec writes each element as tag, length, then
        /// the element's bytes, and the length comes from the element's CalculateSize.
        /// </summary>
        private static readonly pb::FieldCodec<ProtoVO.PBRemotelyTypeInfo> _repeated_typeInfo_codec
            = pb::FieldCodec.ForMessage(10, ProtoVO.PBRemotelyTypeInfo.Parser);
        private readonly pbc::RepeatedField<ProtoVO.PBRemotelyTypeInfo> typeInfo_ = new pbc::RepeatedField<ProtoVO.PBRemotelyTypeInfo>();
        /// <summary>
        /// Turned on by any read of TypeInfo, since callers fill the list through the getter.
        /// Reading alone also sets it, which costs nothing when the list is empty.
        /// </summary>
        public bool TypeInfoFlag_ = false;
        public pbc::RepeatedField<ProtoVO.PBRemotelyTypeInfo> TypeInfo
        {
            get
            {
                TypeInfoFlag_ = true;
                return typeInfo_;
            }
        }


        public void WriteTo(pb::CodedOutputStream output)
        {
            if (TypeInfoFlag_)
            {
                typeInfo_.WriteTo(output, _repeated_typeInfo_codec);
            }

        }

        public int CalculateSize()
        {
            int size = 0;
            if (TypeInfoFlag_)
            {
                // The sum over all elements of the tag byte, length-prefix bytes and body. For
                // example, two elements of 4 and 6 bytes give (1+1+4)+(1+1+6) = 14.
                size += typeInfo_.CalculateSize(_repeated_typeInfo_codec);
            }
            return size;
        }

        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            typeInfo_.AddEntriesFrom(input, _repeated_typeInfo_codec);
                            TypeInfoFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
