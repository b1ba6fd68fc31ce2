/*
 * Delivers a broadcast chat message from server to client: a nested player record, the text, a
 * type code and a camp id, encoded as protobuf fields 1 to 4. Presence flags decide which fields
 * WriteTo and CalculateSize include. Both methods must test the same flags in the same way, so the
 * computed size matches the bytes written.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ProtoVO {
	public sealed class AckTribeLeaderChat : Google.Protobuf.IMessage {
		private static readonly MessageParser<AckTribeLeaderChat> _parser = new MessageParser<AckTribeLeaderChat>(() => new AckTribeLeaderChat());
		public static MessageParser<AckTribeLeaderChat> Parser { get { return _parser; } }

	public bool PlayerInfoFlag_;  private PBSimplePlayerInfo playerInfo_  ;
	/** <summary>  玩家信息 </summary> */
	public PBSimplePlayerInfo PlayerInfo {
		get {return playerInfo_; }
		set { playerInfo_  = value;   PlayerInfoFlag_ = true;}
	}

	public bool ContentFlag_;  private string content_ = ""  ;
	/** <summary>  需要广播的消息 </summary> */
	public string Content {
		get {return content_; }
		// CheckNotNull throws ArgumentNullException on null before the assignment, so ContentFlag_
		// stays as it was and the old text is kept.
		set { content_  = ProtoPreconditions.CheckNotNull(value, "value");   ContentFlag_ = true;}
	}

	public bool TypeFlag_;  private int type_  ;
	/** <summary>  1:进攻 2：防守 3：部落对话 </summary> */
	public int Type {
		get {return type_; }
		set { type_  = value;   TypeFlag_ = true;}
	}

	public bool CampIdFlag_;  private int campId_  ;
	/** <summary>  队伍的ID，队长发给队长 </summary> */
	public int CampId {
		get {return campId_; }
		set { campId_  = value;   CampIdFlag_ = true;}
	}

		public void WriteTo(CodedOutputStream output) {
			if ( PlayerInfoFlag_ ) {
				// Tag 10 marks field 1 as length-delimited; WriteMessage writes the nested
				// message's length before its bytes.
				output.WriteRawTag(10);
				output.WriteMessage(PlayerInfo);
			}
			if ( ContentFlag_ ) {
				output.WriteRawTag(18);
				output.WriteString(Content);
			}
			if ( TypeFlag_ ) {
				output.WriteRawTag(24);
				output.WriteInt32(Type);
			}
			if ( CampIdFlag_ ) {
				output.WriteRawTag(32);
				output.WriteInt32(CampId);
			}
		}

		public int CalculateSize() {
			int num = 0;
			if ( PlayerInfoFlag_ ) {
				// ComputeMessageSize already counts the length prefix as well as the nested bytes,
				// so only 1 is added, for the tag.
				num += 1 + CodedOutputStream.ComputeMessageSize(PlayerInfo);
			}
			if ( ContentFlag_ ) {
				num += 1 + CodedOutputStream.ComputeStringSize(Content);
			}
			if ( TypeFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if ( CampIdFlag_ ) {
				num += 1 + CodedOutputStream.ComputeInt32Size(CampId);
			}
			return num;
		}

		public void MergeFrom(CodedInputStream input) {
			uint num;
			while ((num = input.ReadTag()) != 0u) {
				switch(num) {
				default: {
					input.SkipLastField();
					break;
				}
				case 10: {
					// An existing PlayerInfo object is reused and merged into, so values it
					// already held survive unless the stream overwrites them. An object passed
					// earlier to the setter is changed in place.
					if ( playerInfo_ == null ) {
						playerInfo_ = new PBSimplePlayerInfo();
					}
					input.ReadMessage(playerInfo_);
					PlayerInfoFlag_ = true;
					break;
				}
				case 18: {
					Content = input.ReadString();
					ContentFlag_ = true;
					break;
				}
				case 24: {
					Type = input.ReadInt32();
					TypeFlag_ = true;
					break;
				}
				case 32: {
					CampId = input.ReadInt32();
					CampIdFlag_ = true;
					break;
				}
				}
			}
		}
	}

} // end namespace ProtoVO
