/*
 * Holds the reply to a character-creation request as seven optional protobuf fields and converts
 * it to and from the protobuf wire format by hand. Each property setter stores its value and
 * raises a matching public flag. WriteTo and CalculateSize visit the same fields in the same order
 * and include only the flagged ones. MergeFrom reads tags until the input ends, assigns values
 * through the setters and skips tags it does not know. Presence comes from the flags, not from
 * comparing with defaults, so a field set to 0 or to an empty string is still sent, and a field
 * never set is left out.
 */
using Google.Protobuf;
using System;

namespace ProtoVO
{
    /// <summary>
    /// Code, RoleId, RoleName, Level, ServerId, ServerName and RoleCreateTime are protobuf fields 1
    /// to 7 in that order. The flags are public fields, so a caller can clear one to drop its field
    /// from output; clearing a flag does not reset the stored value.
    /// </summary>
    public sealed class AckCreatePlayer : IMessage
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public bool CodeFlag_ ;
        private int code_;
        /// <summary>
        /// 角色id
        /// </summary>
        public bool RoleIdFlag_ ;
        private int roleId_;
        /// <summary>
        /// 角色名
        /// </summary>
        public bool RoleNameFlag_ ;
        /// <summary>
        /// String fields start as empty rather than null, so reading an unset name gives an empty
        /// string.
        /// </summary>
        private string roleName_ = "";
        /// <summary>
        /// 角色等级
        /// </summary>
        public bool LevelFlag_ ;
        private int level_;
        /// <summary>
        /// 服务器id
        /// </summary>
        public bool ServerIdFlag_ ;
        private int serverId_;
        /// <summary>
        /// 所属服务器名
        /// </summary>
        public bool ServerNameFlag_ ;
        private string serverName_ = "";
        /// <summary>
        /// 角色创建时间(用于排序)
        /// </summary>
        public bool RoleCreateTimeFlag_ ;
        private int roleCreateTime_;

        /// <summary>
        /// One parser is shared by all callers. Its factory supplies a fresh instance with every
        /// flag false, so a parsed message carries only the fields found in the input.
        /// </summary>
        private static readonly MessageParser<AckCreatePlayer> _parser = new MessageParser<AckCreatePlayer>(() => new AckCreatePlayer());
        public static MessageParser<AckCreatePlayer> Parser { get { return _parser; } }

        /// <summary>
        /// 返回码
        /// </summary>
        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                // Setting the property marks the field present even when the value equals the
                // default. For example, Code = 0 is still written as tag byte 8 followed by a
                // single 0 byte.
                CodeFlag_ = true;
            }
        }
        /// <summary>
        /// 角色id
        /// </summary>
        public int RoleId
        {
            get { return roleId_; }
            set
            {
                roleId_ = value;
                RoleIdFlag_ = true;
            }
        }
        /// <summary>
        /// 角色名
        /// </summary>
        public String RoleName
        {
            get { return roleName_; }
            set
            {
                // CheckNotNull throws ArgumentNullException for null before the flag is raised, so
                // RoleName never holds null.
                roleName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                RoleNameFlag_ = true;
            }
        }
        /// <summary>
        /// 角色等级
        /// </summary>
        public int Level
        {
            get { return level_; }
            set
            {
                level_ = value;
                LevelFlag_ = true;
            }
        }
        /// <summary>
        /// 服务器id
        /// </summary>
        public int ServerId
        {
            get { return serverId_; }
            set
            {
                serverId_ = value;
                ServerIdFlag_ = true;
            }
        }
        /// <summary>
        /// 所属服务器名
        /// </summary>
        public String ServerName
        {
            get { return serverName_; }
            set
            {
                serverName_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                ServerNameFlag_ = true;
            }
        }
        /// <summary>
        /// 角色创建时间(用于排序)
        /// </summary>
        public int RoleCreateTime
        {
            get { return roleCreateTime_; }
            set
            {
                roleCreateTime_ = value;
                RoleCreateTimeFlag_ = true;
            }
        }

        public void WriteTo(CodedOutputStream output)
        {

            // Fields are written in ascending field number. A wire tag is (field << 3) | wire
            // type, so 8 is field 1 with wire type 0 (varint).
            if (CodeFlag_ == true)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Code);
            }

            if (RoleIdFlag_ == true)
            {
                output.WriteRawTag(16);
                output.WriteInt32(RoleId);
            }

            if (RoleNameFlag_ == true)
            {
                // 26 is field 3 with wire type 2: a varint length prefix followed by the UTF-8
                // bytes of the string.
                output.WriteRawTag(26);
                output.WriteString(RoleName);
            }

            if (LevelFlag_ == true)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Level);
            }

            if (ServerIdFlag_ == true)
            {
                output.WriteRawTag(40);
                output.WriteInt32(ServerId);
            }

            if (ServerNameFlag_ == true)
            {
                // 50 is field 6, length-delimited like field 3.
                output.WriteRawTag(50);
                output.WriteString(ServerName);
            }

            if (RoleCreateTimeFlag_ == true)
            {
                // 56 is field 7 as a varint. The tags 16, 32 and 40 above are fields 2, 4 and 5.
                output.WriteRawTag(56);
                output.WriteInt32(RoleCreateTime);
            }
        }

        /// <summary>
        /// Must return exactly the number of bytes WriteTo emits, decided by the same flags. The
        /// leading 1 in each term is the single tag byte, which is enough because every tag here is
        /// below 128.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;

            if (CodeFlag_ == true)
            {
                // ComputeInt32Size gives the varint length. For example, Code = 300 takes 2 bytes,
                // so the field costs 3. A negative value takes 10 bytes, so it costs 11.
                size += 1 + CodedOutputStream.ComputeInt32Size(Code);
            }

            if (RoleIdFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(RoleId);
            }

            if (RoleNameFlag_ == true)
            {
                // ComputeStringSize covers the length prefix and the UTF-8 bytes. For example,
                // "abc" gives 1 + 3, so the whole field costs 5.
                size += 1 + CodedOutputStream.ComputeStringSize(RoleName);
            }

            if (LevelFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Level);
            }

            if (ServerIdFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(ServerId);
            }

            if (ServerNameFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(ServerName);
            }

            if (RoleCreateTimeFlag_ == true)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(RoleCreateTime);
            }
            return size;
        }

        /// <summary>
        /// Merges into the existing instance. Fields absent from the input keep their current
        /// values and flags, and a field that appears twice ends with the last value read.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // An unknown tag is skipped rather than rejected, so extra fields in the input
                    // do not stop parsing. A known field number sent with a different wire type
                    // gives a different tag value and also lands here.
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Code = input.ReadInt32();
                            CodeFlag_ = true;
                            break;
                        }
                    case 16:
                        {
                            RoleId = input.ReadInt32();
                            RoleIdFlag_ = true;
                            break;
                        }
                    case 26:
                        {
                            RoleName = input.ReadString();
                            RoleNameFlag_ = true;
                            break;
                        }
                    case 32:
                        {
                            Level = input.ReadInt32();
                            LevelFlag_ = true;
                            break;
                        }
                    case 40:
                        {
                            ServerId = input.ReadInt32();
                            ServerIdFlag_ = true;
                            break;
                        }
                    case 50:
                        {
                            ServerName = input.ReadString();
                            ServerNameFlag_ = true;
                            break;
                        }
                    case 56:
                        {
                            RoleCreateTime = input.ReadInt32();
                            RoleCreateTimeFlag_ = true;
                            break;
                        }
                }
            }
        }

    }
}
