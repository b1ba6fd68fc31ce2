/*
 * Holds a repeated list of WatcherInfo messages as protobuf field 1. The static codec binds the
 * field's tag to WatcherInfo.Parser and is shared by WriteTo, CalculateSize and MergeFrom, so all
 * three agree on the encoding. A presence flag decides whether the list is written at all.
 */
using UnityEngine;
using Google.Protobuf;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace ProtoVO
{
    public sealed class AckListWatchBattle : global::Google.Protobuf.IMessage
    {
        private static readonly pb::MessageParser<AckListWatchBattle> _parser = new pb::MessageParser<AckListWatchBattle>(() => new AckListWatchBattle());

        public static pb::MessageParser<AckListWatchBattle> Parser { get { return _parser; } }

        /// <summary>
        /// Tag 10 is field 1 with wire type 2 (length-delimited). Each element is written as its
        /// own tag, length prefix and body.
        /// </summary>
        private static readonly pb::FieldCodec<ProtoVO.WatcherInfo> _repeated_watchers_codec
            = pb::FieldCodec.ForMessage(10, ProtoVO.WatcherInfo.Parser);
        private readonly pbc::RepeatedField<ProtoVO.WatcherInfo> watchers_ = new pbc::RepeatedField<ProtoVO.WatcherInfo>();
        /// <summary>
        /// Set by merely reading Watchers, not only by adding to it, so any access marks the list
        /// present. An empty list still encodes to zero bytes.
        /// </summary>
        public bool WatchersFlag_ = false;
        public pbc::RepeatedField<ProtoVO.WatcherInfo> Watchers
        {
            get
            {
                WatchersFlag_ = true;
                return watchers_;
            }
        }


        public void WriteTo(pb::CodedOutputStream output)
        {
            if (WatchersFlag_)
            {
                watchers_.WriteTo(output, _repeated_watchers_codec);
            }

        }

        public int CalculateSize()
        {
            int size = 0;
            if (WatchersFlag_)
            {
                size += watchers_.CalculateSize(_repeated_watchers_codec);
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
                            // Appends one decoded element for each occurrence of tag 10. Calling
                            // MergeFrom again on the same instance adds to the existing list
                            // rather than replacing it.
                            watchers_.AddEntriesFrom(input, _repeated_watchers_codec);
                            WatchersFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
