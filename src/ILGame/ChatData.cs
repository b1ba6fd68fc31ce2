namespace ILGame
{
    /// <summary>
    /// One chat line in any channel. Text and voice messages share this shape, and IsVoice tells
    /// which of the Voice fields apply.
    /// </summary>
    public class ChatData
    {
        /// <summary>
        /// 频道
        /// </summary>
        /// <value>The channel.</value>
        public ChannelType Channel { get; set; }

        /// <summary>
        /// 频道权重
        /// </summary>
        /// <value>The channel weight.</value>
        public int ChannelWeight { get; set; }

        /// <summary>
        /// 聊天内容
        /// </summary>
        /// <value>The content.</value>
        public string Content { get; set; }

        /// <summary>
        /// 聊天时间
        /// </summary>
        /// <value>The chat time.</value>
        public long ChatTime { get; set; }

        /// <summary>
        /// 角色资讯
        /// </summary>
        /// <value>The role info.</value>
        public SimplePlayerInfo RoleInfo { get; set; }

        /// <summary>
        /// 语音保存的本地路径
        /// </summary>
        public string VoicePath { get; set; }

        /// <summary>
        /// 语音文件id
        /// </summary>
        public string VoiceFileId { get; set; }

        /// <summary>
        /// 语音转文字的文本
        /// </summary>
        public string VoiceText { get; set; }

        /// <summary>
        /// 语音的长度
        /// </summary>
        public string VoiceTime { get; set; }

        /// <summary>
        /// 语音是否未读
        /// </summary>
        public int VoiceUnreadPoint { get; set; }

        /// <summary>
        /// 是否为语音
        /// </summary>
        public bool IsVoice { get; set; }

        /// <summary>
        /// 是否显示当前聊天时间
        /// </summary>
        public bool IsShowTime { get; set; }

        /// <summary>
        /// 聊天接受人的id
        /// </summary>
        /// <value>The chat recv user identifier.</value>
        public int RecvId { get; set; }

        /// <summary>
        /// 当前聊天复读的总数
        /// </summary>
        public int Loop { get; set; }

        /// <summary>
        /// 审核结果
        /// </summary>
        public AuditResult auditResult { get; set; }

        /// <summary>
        /// 现实的时间
        /// </summary>
        public string DisplayTime { get; set; }

        /// <summary>
        /// 邮件id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 消息是否已读
        /// </summary>
        public bool IsRead { get; set; }
    }

}
