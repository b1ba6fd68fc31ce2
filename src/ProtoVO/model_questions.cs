/*
 * Protobuf message classes for a question-answering flow and a lucky-cash flow, each serialized
 * through Google.Protobuf's coded streams. Every scalar field has a public presence flag raised by
 * its setter. WriteTo and CalculateSize emit only flagged fields, so a field set to zero or an
 * empty string is still sent while an untouched one is left out. MergeFrom reads tags until the
 * stream ends, assigns known ones through the setters so they become flagged, and skips the rest.
 * Within a class, WriteTo, CalculateSize and the MergeFrom switch must cover the same tags to stay
 * consistent.
 */
namespace ProtoVO
{
    /// <summary>
    /// 消息体 1.请求答题信息 2.答题 3.领取奖励 10001-26000
    /// </summary>
    public sealed class ReqQuestions : Google.Protobuf.IMessage
    {
        /// <summary>
        /// The parser builds a new, unflagged ReqQuestions from this factory for each parse.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ReqQuestions> _parser = new Google.Protobuf.MessageParser<ReqQuestions>(() => new ReqQuestions());
        public ReqQuestions()
        {
        }
        //客户端下发请求
        public static Google.Protobuf.MessageParser<ReqQuestions> Parser
        {
            get { return _parser; }
        }
        /// <summary>
        /// Assigning this, even the value false, sets CheckFlag_, and that flag is what makes
        /// WriteTo include the field.
        /// </summary>
        public bool Check
        {
            get { return check_; }
            set
            {
                check_ = value;
                CheckFlag_ = true;
            }
        }
        /// <summary>
        /// This flag is public and can be changed directly. Clearing it drops the field from
        /// WriteTo and CalculateSize without touching check_. A new instance starts with it false,
        /// so an untouched message serializes to zero bytes.
        /// </summary>
        public bool CheckFlag_;
        private bool check_;
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="output"></param>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (CheckFlag_)
            {
                // Field 1 with the varint wire type gives (1 << 3) | 0 = 8, the same value
                // MergeFrom matches in case 8.
                output.WriteRawTag(8);//注意tag 是由field number << 3 再加上对应的 wire type计算得出
                output.WriteBool(Check);
            }
        }

        /// <summary>
        /// 序列化后的数据长度
        /// </summary>
		public int CalculateSize()
        {
            int tmpSize = 0;
            // One byte for tag 8 plus one byte for the bool varint, so a flagged message is always
            // 2 bytes.
            if (CheckFlag_) tmpSize += 1 + 1;
            return tmpSize;
        }

        /// <summary>  
        /// 反序列化
        /// </summary>  
        /// <param name="input">  编码流(Protobuf类型的数据流) </param> 
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tmpFie;
            // ReadTag returns 0 once the input is used up, which ends the loop. Fields absent from
            // the input keep whatever value this instance already had.
            while ((tmpFie = input.ReadTag()) != 0)
            {
                switch (tmpFie)
                {
                    default:
                        // Tags not listed below are skipped, so the rest of the stream still
                        // parses.
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            // Going through the setter raises CheckFlag_, so the parsed value is
                            // kept if the message is written out again.
                            Check = input.ReadBool();
                            break;
                        }
                }
            }
        }
    } //end class ReqQuestions 

    //服务器响应结果
    public sealed class AckQuestions : Google.Protobuf.IMessage
    {
        private static readonly Google.Protobuf.MessageParser<AckQuestions> _parser = new Google.Protobuf.MessageParser<AckQuestions>(() => new AckQuestions());
        /// <summary>
        /// Tag 42 is field 5 with the length-delimited wire type, (5 &lt;&lt; 3) | 2. The question
        /// list is therefore written packed: one tag, a byte length, then the varints.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_questionList_codec
            = Google.Protobuf.FieldCodec.ForInt32(42);
        /// <summary>
        /// This list is readonly and never reassigned. MergeFrom appends to it, so parsing into an
        /// instance that already has entries joins the two lists.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<int> questionList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        public AckQuestions()
        {
        }
        //正确个数
        public static Google.Protobuf.MessageParser<AckQuestions> Parser
        {
            get { return _parser; }
        }
        public int RightCount
        {
            get { return rightCount_; }
            set
            {
                rightCount_ = value;
                RightCountFlag_ = true;
            }
        }
        /// <summary>
        /// The Flag_ fields are public, so callers can force a field into the output or suppress
        /// it, whatever its value.
        /// </summary>
        public bool RightCountFlag_;

        private int rightCount_;
        //总数
        public int TotalCount
        {
            get { return totalCount_; }
            set
            {
                totalCount_ = value;
                TotalCountFlag_ = true;
            }
        }
        public bool TotalCountFlag_;
        private int totalCount_;
        //当前索引
        public int CurrentIndex
        {
            get { return currentIndex_; }
            set
            {
                currentIndex_ = value;
                CurrentIndexFlag_ = true;
            }
        }
        public bool CurrentIndexFlag_;
        private int currentIndex_;
        //是否领取标记 1奖励可以领取
        public int GiftState
        {
            get { return giftState_; }
            set
            {
                giftState_ = value;
                GiftStateFlag_ = true;
            }
        }
        public bool GiftStateFlag_;
        private int giftState_;
        //题目列表
        public Google.Protobuf.Collections.RepeatedField<int> QuestionList
        {
            // Reading this property, not only changing the list, raises QuestionListFlag_. Any
            // access therefore marks the list as present for WriteTo and CalculateSize.
            get
            {
                QuestionListFlag_ = true;
                return questionList_;
            }
        }
        public bool QuestionListFlag_;
        /// <param name="output"></param>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Fields are written in ascending field-number order, 1 to 5.
            if (RightCountFlag_)
            {
                output.WriteRawTag(8);
                output.WriteInt32(RightCount);
            }
            if (TotalCountFlag_)
            {
                // (2 << 3) | 0 = 16. Tags 24 and 32 below follow the same rule for fields 3 and 4.
                output.WriteRawTag(16);//注意tag 是由field number << 3 再加上对应的 wire type计算得出
                output.WriteInt32(TotalCount);
            }
            if (CurrentIndexFlag_)
            {
                output.WriteRawTag(24);
                output.WriteInt32(CurrentIndex);
            }
            if (GiftStateFlag_)
            {
                output.WriteRawTag(32);
                output.WriteInt32(GiftState);
            }
            if (QuestionListFlag_)
            {
                // Packed output: for a list {3, 7} this writes tag 42, length 2, then 3 and 7,
                // four bytes in all. An empty list writes nothing even when flagged.
                questionList_.WriteTo(output, _repeated_questionList_codec);
            }
        }

        /// <summary>
        /// 序列化后的数据长度
        /// </summary>
		public int CalculateSize()
        {
            int tmpSize = 0;
            // Each scalar costs one tag byte plus its varint. RightCount 5 gives 1 + 1 = 2 bytes,
            // while a negative int32 is sign-extended to a 10-byte varint, giving 11.
            if (RightCountFlag_) tmpSize += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RightCount);
            if (TotalCountFlag_) tmpSize += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TotalCount);
            if (CurrentIndexFlag_) tmpSize += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(CurrentIndex);
            if (GiftStateFlag_) tmpSize += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GiftState);
            if (QuestionListFlag_)
            {
                // The codec-based size already includes the tag and the length prefix, so nothing
                // is added here. {3, 7} contributes 4 bytes, matching WriteTo.
                tmpSize += questionList_.CalculateSize(_repeated_questionList_codec);
            }
            return tmpSize;
        }

        /// <summary>  
        /// 反序列化
        /// </summary>  
        /// <param name="input">编码流(Protobuf类型的数据流) </param> 
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tmpFie;
            while ((tmpFie = input.ReadTag()) != 0)
            {
                switch (tmpFie)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            RightCount = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            TotalCount = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            CurrentIndex = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            GiftState = input.ReadInt32();
                            break;
                        }
                    // 42 is the packed form of field 5 and 40 its unpacked varint form, (5 << 3) |
                    // 0. AddEntriesFrom reads either one based on the tag just read, so both
                    // encodings of the list are accepted.
                    case 42:
                    case 40:
                        {
                            questionList_.AddEntriesFrom(input, _repeated_questionList_codec);
                            // AddEntriesFrom works on the backing list without going through the
                            // getter, so the flag is raised here explicitly.
                            QuestionListFlag_ = true;
                            break;
                        }
                }
            }
        }
    } //end class AckQuestions 

    /// <summary>
    /// 请求答题
    /// </summary>
    public sealed class ReqAnswer : Google.Protobuf.IMessage
    {
        private static readonly Google.Protobuf.MessageParser<ReqAnswer> _parser = new Google.Protobuf.MessageParser<ReqAnswer>(() => new ReqAnswer());
        /// <summary>
        /// answer_ starts as the empty string rather than null, so Answer is always safe to hand to
        /// WriteString.
        /// </summary>
        private string answer_ = "";
        public ReqAnswer()
        {
        }
        //题目统一id
        public static Google.Protobuf.MessageParser<ReqAnswer> Parser
        {
            get { return _parser; }
        }
        public int Id
        {
            get { return id_; }
            set
            {
                id_ = value;
                IdFlag_ = true;
            }
        }
        public bool IdFlag_;

        private int id_;
        //答案 多个使用,隔开
        public string Answer
        {
            get { return answer_; }
            set
            {
                // CheckNotNull throws ArgumentNullException for null, so answer_ never becomes
                // null and the flag is not raised on a rejected value.
                answer_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                AnswerFlag_ = true;
            }
        }
        public bool AnswerFlag_;
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="output"></param>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (IdFlag_)
            {
                output.WriteRawTag(8);//注意tag 是由field number << 3 再加上对应的 wire type计算得出
                output.WriteInt32(Id);
            }
            if (AnswerFlag_)
            {
                // (2 << 3) | 2 = 18: field 2 with the length-delimited wire type, which strings
                // use.
                output.WriteRawTag(18);
                output.WriteString(Answer);
            }
        }

        /// <summary>
        /// 序列化后的数据长度
        /// </summary>
		public int CalculateSize()
        {
            int tmpSize = 0;
            if (IdFlag_) tmpSize += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Id);
            // ComputeStringSize counts the length prefix plus the UTF-8 bytes. Answer "1,2" gives
            // 1 + 3 = 4, plus the tag byte, for 5 bytes.
            if (AnswerFlag_) tmpSize += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Answer);
            return tmpSize;
        }

        /// <summary>  
        /// 反序列化
        /// </summary>  
        /// <param name="input">编码流(Protobuf类型的数据流) </param> 
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tmpFie;
            while ((tmpFie = input.ReadTag()) != 0)
            {
                switch (tmpFie)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Id = input.ReadInt32();
                            break;
                        }
                    case 18:
                        {
                            // ReadString decodes the UTF-8 bytes, and the setter then raises
                            // AnswerFlag_.
                            Answer = input.ReadString();
                            break;
                        }
                }
            }
        }
    } //end class ReqAnswer 

    /// <summary>
    /// Same layout as ReqAnswer: an int32 at field 1 (tag 8) and a string at field 2 (tag 18), each
    /// sent only when flagged.
    /// </summary>
    public sealed class AckAnswer : Google.Protobuf.IMessage
    {
        private static readonly Google.Protobuf.MessageParser<AckAnswer> _parser = new Google.Protobuf.MessageParser<AckAnswer>(() => new AckAnswer());
        private string rightAnswer_ = "";
        public AckAnswer()
        {
        }
        //答题结果
        public static Google.Protobuf.MessageParser<AckAnswer> Parser
        {
            get { return _parser; }
        }
        public int Result
        {
            get { return result_; }
            set
            {
                result_ = value;
                ResultFlag_ = true;
            }
        }
        public bool ResultFlag_;

        private int result_;
        //正确答案
        public string RightAnswer
        {
            get { return rightAnswer_; }
            set
            {
                // Rejects null the same way ReqAnswer.Answer does, so rightAnswer_ always holds a
                // string WriteString can encode.
                rightAnswer_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
                RightAnswerFlag_ = true;
            }
        }
        public bool RightAnswerFlag_;
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="output"></param>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (ResultFlag_)
            {
                output.WriteRawTag(8);//注意tag 是由field number << 3 再加上对应的 wire type计算得出
                output.WriteInt32(Result);
            }
            if (RightAnswerFlag_)
            {
                output.WriteRawTag(18);
                output.WriteString(RightAnswer);
            }
        }

        /// <summary>
        /// 序列化后的数据长度
        /// </summary>
		public int CalculateSize()
        {
            int tmpSize = 0;
            // Result 0 still costs 2 bytes once flagged, because presence depends on the flag, not
            // the value.
            if (ResultFlag_) tmpSize += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Result);
            if (RightAnswerFlag_) tmpSize += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(RightAnswer);
            return tmpSize;
        }

        /// <summary>  
        /// 反序列化
        /// </summary>  
        /// <param name="input">编码流(Protobuf类型的数据流) </param> 
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tmpFie;
            while ((tmpFie = input.ReadTag()) != 0)
            {
                switch (tmpFie)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Result = input.ReadInt32();
                            break;
                        }
                    case 18:
                        {
                            RightAnswer = input.ReadString();
                            break;
                        }
                }
            }
        }
    } //end class AckAnswer 

    /// <summary>
    /// Has no fields: WriteTo writes nothing and CalculateSize returns 0. MergeFrom reads and
    /// discards every tag in the input.
    /// </summary>
    public sealed class ReqGetAnswerReward : Google.Protobuf.IMessage
    {
        private static readonly Google.Protobuf.MessageParser<ReqGetAnswerReward> _parser = new Google.Protobuf.MessageParser<ReqGetAnswerReward>(() => new ReqGetAnswerReward());
        public ReqGetAnswerReward()
        {
        }
        public static Google.Protobuf.MessageParser<ReqGetAnswerReward> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="output"></param>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }

        /// <summary>
        /// 序列化后的数据长度
        /// </summary>
		public int CalculateSize()
        {
            int tmpSize = 0;
            return tmpSize;
        }

        /// <summary>  
        /// 反序列化
        /// </summary>  
        /// <param name="input">编码流(Protobuf类型的数据流) </param> 
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tmpFie;
            while ((tmpFie = input.ReadTag()) != 0)
            {
                switch (tmpFie)
                {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    } //end class ReqGetAnswerReward 

    /// <summary>
    /// Holds two int64 fields, StartTime at field 1 and EndTime at field 2, both written as varints
    /// and only when flagged.
    /// </summary>
    public sealed class AckAnswerTime : Google.Protobuf.IMessage
    {
        private static readonly Google.Protobuf.MessageParser<AckAnswerTime> _parser = new Google.Protobuf.MessageParser<AckAnswerTime>(() => new AckAnswerTime());
        public AckAnswerTime()
        {
        }
        //开始时间戳
        public static Google.Protobuf.MessageParser<AckAnswerTime> Parser
        {
            get { return _parser; }
        }
        public long StartTime
        {
            get { return startTime_; }
            set
            {
                startTime_ = value;
                StartTimeFlag_ = true;
            }
        }
        public bool StartTimeFlag_;

        private long startTime_;
        //结束时间戳
        public long EndTime
        {
            get { return endTime_; }
            set
            {
                endTime_ = value;
                EndTimeFlag_ = true;
            }
        }
        public bool EndTimeFlag_;
        private long endTime_;
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="output"></param>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (StartTimeFlag_)
            {
                output.WriteRawTag(8);//注意tag 是由field number << 3 再加上对应的 wire type计算得出
                // WriteInt64 writes a plain varint, so larger values take more bytes, up to 10 for
                // a negative value.
                output.WriteInt64(StartTime);
            }
            if (EndTimeFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt64(EndTime);
            }
        }

        /// <summary>
        /// 序列化后的数据长度
        /// </summary>
		public int CalculateSize()
        {
            int tmpSize = 0;
            // One tag byte plus ComputeInt64Size. A value of 0 takes 1 + 1 = 2 bytes, and
            // 1,000,000,000, which needs 30 bits, takes 1 + 5 = 6.
            if (StartTimeFlag_) tmpSize += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(StartTime);
            if (EndTimeFlag_) tmpSize += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(EndTime);
            return tmpSize;
        }

        /// <summary>  
        /// 反序列化
        /// </summary>  
        /// <param name="input">编码流(Protobuf类型的数据流) </param> 
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tmpFie;
            while ((tmpFie = input.ReadTag()) != 0)
            {
                switch (tmpFie)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            // Both tags go through the setters, so parsed times are flagged and
                            // written again on re-serialization.
                            StartTime = input.ReadInt64();
                            break;
                        }
                    case 16:
                        {
                            EndTime = input.ReadInt64();
                            break;
                        }
                }
            }
        }
    } //end class AckAnswerTime 


    /// <summary>
    /// 消息体 27.进入幸运红包界面 28.抢红包 10001-26000
    /// </summary>
    public sealed class AckLuckyCashInfo : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Carries one repeated int32 field, Ids, at field number 1.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<AckLuckyCashInfo> _parser = new Google.Protobuf.MessageParser<AckLuckyCashInfo>(() => new AckLuckyCashInfo());
        /// <summary>
        /// Tag 10 is field 1 with the length-delimited wire type, (1 &lt;&lt; 3) | 2, so Ids are
        /// written packed.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_ids_codec
            = Google.Protobuf.FieldCodec.ForInt32(10);
        /// <summary>
        /// This list only grows, through MergeFrom or callers adding to Ids. Parsing twice into the
        /// same instance appends the second batch.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<int> ids_ = new Google.Protobuf.Collections.RepeatedField<int>();
        public AckLuckyCashInfo()
        {
        }
        //红包id
        public static Google.Protobuf.MessageParser<AckLuckyCashInfo> Parser
        {
            get { return _parser; }
        }
        public Google.Protobuf.Collections.RepeatedField<int> Ids
        {
            get
            {
                // As with AckQuestions.QuestionList, merely reading Ids marks the field present.
                IdsFlag_ = true;
                return ids_;
            }
        }
        public bool IdsFlag_;

        /// <param name="output"></param>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (IdsFlag_)
            {
                // Writes tag 10, the packed byte length, then the ids. For {1, 2} that is 10, 2,
                // 1, 2.
                ids_.WriteTo(output, _repeated_ids_codec);
            }
        }

        /// <summary>
        /// 序列化后的数据长度
        /// </summary>
		public int CalculateSize()
        {
            int tmpSize = 0;
            if (IdsFlag_)
            {
                tmpSize += ids_.CalculateSize(_repeated_ids_codec);
            }
            return tmpSize;
        }

        /// <summary>  
        /// 反序列化
        /// </summary>  
        /// <param name="input">编码流(Protobuf类型的数据流) </param> 
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tmpFie;
            while ((tmpFie = input.ReadTag()) != 0)
            {
                switch (tmpFie)
                {
                    default:
                        input.SkipLastField();
                        break;
                    // Accepts both the packed form (10) and the unpacked varint form (8) of field
                    // 1.
                    case 10:
                    case 8:
                        {
                            ids_.AddEntriesFrom(input, _repeated_ids_codec);
                            // The flag is set here because AddEntriesFrom fills ids_ directly
                            // rather than through the getter.
                            IdsFlag_ = true;
                            break;
                        }
                }
            }
        }
    } //end class AckLuckyCashInfo 

    /// <summary>
    /// 请求答案 红包
    /// </summary>
    public sealed class ReqLuckyCashResult : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Like ReqGetAnswerReward, this message has no fields. It writes nothing, reports size 0
        /// and skips any input tags.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ReqLuckyCashResult> _parser = new Google.Protobuf.MessageParser<ReqLuckyCashResult>(() => new ReqLuckyCashResult());
        public ReqLuckyCashResult()
        {
        }
        public static Google.Protobuf.MessageParser<ReqLuckyCashResult> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="output"></param>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }

        /// <summary>
        /// 序列化后的数据长度
        /// </summary>
		public int CalculateSize()
        {
            int tmpSize = 0;
            return tmpSize;
        }

        /// <summary>  
        /// 反序列化
        /// </summary>  
        /// <param name="input">编码流(Protobuf类型的数据流) </param> 
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tmpFie;
            while ((tmpFie = input.ReadTag()) != 0)
            {
                switch (tmpFie)
                {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    } //end class ReqLuckyCashResult 

    /// <summary>
    /// Holds two int32 fields: Code at field 1 (tag 8) and Id at field 2 (tag 16), each present
    /// only once set.
    /// </summary>
    public sealed class AckLuckyCashResult : Google.Protobuf.IMessage
    {
        private static readonly Google.Protobuf.MessageParser<AckLuckyCashResult> _parser = new Google.Protobuf.MessageParser<AckLuckyCashResult>(() => new AckLuckyCashResult());
        public AckLuckyCashResult()
        {
        }
        //响应错误码 0成功（填ID）
        public static Google.Protobuf.MessageParser<AckLuckyCashResult> Parser
        {
            get { return _parser; }
        }
        public int Code
        {
            get { return code_; }
            set
            {
                code_ = value;
                CodeFlag_ = true;
            }
        }
        public bool CodeFlag_;

        private int code_;
        //ID号
        public int Id
        {
            get { return id_; }
            set
            {
                id_ = value;
                IdFlag_ = true;
            }
        }
        public bool IdFlag_;
        private int id_;
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="output"></param>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (CodeFlag_)
            {
                output.WriteRawTag(8);//注意tag 是由field number << 3 再加上对应的 wire type计算得出
                output.WriteInt32(Code);
            }
            if (IdFlag_)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Id);
            }
        }

        /// <summary>
        /// 序列化后的数据长度
        /// </summary>
		public int CalculateSize()
        {
            int tmpSize = 0;
            // Code 0 still counts 2 bytes when flagged, since the flag, not the value, decides
            // whether the field is emitted.
            if (CodeFlag_) tmpSize += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Code);
            if (IdFlag_) tmpSize += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Id);
            return tmpSize;
        }

        /// <summary>  
        /// 反序列化
        /// </summary>  
        /// <param name="input">编码流(Protobuf类型的数据流) </param> 
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tmpFie;
            while ((tmpFie = input.ReadTag()) != 0)
            {
                switch (tmpFie)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Code = input.ReadInt32();
                            break;
                        }
                    case 16:
                        {
                            // The setter raises IdFlag_, so an Id read from the stream is kept
                            // when the message is written again.
                            Id = input.ReadInt32();
                            break;
                        }
                }
            }
        }
    } //end class AckLuckyCashResult 

    /// <summary>
    /// Another message with no fields: it serializes to zero bytes and skips every input tag.
    /// </summary>
    public sealed class ReqLuckyCashReward : Google.Protobuf.IMessage
    {
        private static readonly Google.Protobuf.MessageParser<ReqLuckyCashReward> _parser = new Google.Protobuf.MessageParser<ReqLuckyCashReward>(() => new ReqLuckyCashReward());
        public ReqLuckyCashReward()
        {
        }
        public static Google.Protobuf.MessageParser<ReqLuckyCashReward> Parser
        {
            get { return _parser; }
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="output"></param>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
        }

        /// <summary>
        /// 序列化后的数据长度
        /// </summary>
		public int CalculateSize()
        {
            int tmpSize = 0;
            return tmpSize;
        }

        /// <summary>  
        /// 反序列化
        /// </summary>  
        /// <param name="input">编码流(Protobuf类型的数据流) </param> 
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tmpFie;
            while ((tmpFie = input.ReadTag()) != 0)
            {
                switch (tmpFie)
                {
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    } //end class ReqLuckyCashReward 
} //end namespace ProtoVO
