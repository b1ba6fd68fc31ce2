/*
 * Holds a reconnect login request: UserName, Channel, SessionKey, GId, AccId and RecvSequenceNo as
 * protobuf fields 1 to 6, each with a public presence flag raised by its setter. WriteTo emits
 * flagged fields in field order, and CalculateSize counts the same fields with one tag byte each.
 * MergeFrom reads tags until the input ends, assigns through the setters and skips the rest. Unset
 * fields are left off the wire, while fields set to 0 or to an empty string are sent.
 */
using Google.Protobuf;
using System;

namespace ProtoVO
{
    public sealed class ReqReLogin : IMessage
    {
        /// <summary>
        /// 昵称
        /// </summary>

        public bool UserNameFlag_;
        /// <summary>
        /// UserName and SessionKey start as empty strings, never null, and stay unflagged until
        /// assigned.
        /// </summary>
        private string userName_ = "";
        /// <summary>
        /// 渠道
        /// </summary>

        public bool ChannelFlag_;
        private int channel_;
        /// <summary>
        /// 唯一码
        /// </summary>

        public bool SessionKeyFlag_;
        private string sessionKey_ = "";
        /// <summary>
        /// 游戏id
        /// </summary>

        public bool GIdFlag_;
        private int gId_;
        /// <summary>
        /// 账号唯一id
        /// </summary>

        public bool AccIdFlag_;
        private int accId_;
        /// <summary>
        /// 用于断线续传的 sequence no(必填)
        /// </summary>

        public bool RecvSequenceNoFlag_;
        private int recvSequenceNo_;

        private static readonly MessageParser<ReqReLogin> _parser = new MessageParser<ReqReLogin>(() => new ReqReLogin());
        public static MessageParser<ReqReLogin> Parser { get { return _parser; } }

        /// <summary>
        /// 昵称
        /// </summary>
        public String UserName
        {
            get { return userName_; }
            set
            {
                // CheckNotNull throws for null before the flag is raised, so a null name never
                // marks the field present.
                userName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                UserNameFlag_ = true;
            }
        }
        /// <summary>
        /// 渠道
        /// </summary>
        public int Channel
        {
            get { return channel_; }
            set
            {
                channel_ = value;
                ChannelFlag_ = true;
            }
        }
        /// <summary>
        /// 唯一码
        /// </summary>
        public String SessionKey
        {
            get { return sessionKey_; }
            set
            {
                sessionKey_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                SessionKeyFlag_ = true;
            }
        }
        /// <summary>
        /// 游戏id
        /// </summary>
        public int GId
        {
            get { return gId_; }
            set
            {
                gId_ = value;
                GIdFlag_ = true;
            }
        }
        /// <summary>
        /// 账号唯一id
        /// </summary>
        public int AccId
        {
            get { return accId_; }
            set
            {
                accId_ = value;
                AccIdFlag_ = true;
            }
        }
        /// <summary>
        /// 用于断线续传的 sequence no(必填)
        /// </summary>
        public int RecvSequenceNo
        {
            get { return recvSequenceNo_; }
            set
            {
                recvSequenceNo_ = value;
                RecvSequenceNoFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {

            if (UserNameFlag_ == true)
            {
                // 10 is field 1 with wire type 2, computed as (1 << 3) | 2: a length prefix
                // followed by the UTF-8 name.
                output.WriteRawTag(10);
                output.WriteString(UserName);
            }

            if (ChannelFlag_ == true)
            {
                // 16 is field 2 with wire type 0 (varint).
                output.WriteRawTag(16);
                output.WriteInt32(Channel);
            }

            if (SessionKeyFlag_ == true)
            {
                // 26 is field 3, length-delimited like UserName.
                output.WriteRawTag(26);
                output.WriteString(SessionKey);
            }

            if (GIdFlag_ == true)
            {
                // 32, 40 and 48 are fields 4, 5 and 6, all varints.
                output.WriteRawTag(32);
                output.WriteInt32(GId);
            }

            if (AccIdFlag_ == true)
            {
                output.WriteRawTag(40);
                output.WriteInt32(AccId);
            }

            if (RecvSequenceNoFlag_ == true)
            {
                output.WriteRawTag(48);
                output.WriteInt32(RecvSequenceNo);
            }
        }

        /// <summary>
        /// Must match WriteTo byte for byte. Every tag here is below 128, so each costs one byte.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;

            if (UserNameFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(UserName);
            }

            if (ChannelFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Channel);
            }

            if (SessionKeyFlag_ == true)
            {
                // For example, a 32-character ASCII SessionKey costs 1 tag byte, 1 length byte and
                // 32 data bytes, 34 in total.
                size += 1 + CodedOutputStream.ComputeStringSize(SessionKey);
            }

            if (GIdFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(GId);
            }

            if (AccIdFlag_ == true)
            {
                // A negative AccId takes 10 varint bytes, so the field then costs 11.
                size += 1 + CodedOutputStream.ComputeInt32Size(AccId);
            }

            if (RecvSequenceNoFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(RecvSequenceNo);
            }
            return size;
        }

        /// <summary>
        /// Merges into the current instance. Fields missing from the input keep their earlier
        /// values and flags.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // A return of 0 from ReadTag means the input has ended.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown tags, or known field numbers with another wire type, are skipped
                    // rather than failing the parse.
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // ReadString decodes the length-prefixed UTF-8 bytes, and the setter
                            // raises the flag.
                            UserName = input.ReadString();
                            UserNameFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            Channel = input.ReadInt32();
                            ChannelFlag_ = true;
                            break;
                        }
                    case 26:
                        {
                            SessionKey = input.ReadString();
                            SessionKeyFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            GId = input.ReadInt32();
                            GIdFlag_ = true;
                            break;
                        }
                    case 40:
                        {
                            AccId = input.ReadInt32();
                            AccIdFlag_ = true;
                            break;
                        }
                    case 48:
                        {
                            RecvSequenceNo = input.ReadInt32();
                            RecvSequenceNoFlag_ = true;
                            break;
                        }
                }
            }
        }
    }
}
