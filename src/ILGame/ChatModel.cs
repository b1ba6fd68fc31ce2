/*
 * Holds the client-side chat state in one hot singleton: per-channel message lists, per-friend
 * conversation lists, read-message id caches, channel shield flags and filters, voice-message
 * records, input history and customer-service group data. Server messages enter through
 * AddChatMsg(ChatInfo), which builds a ChatData and registers any voice payload.
 * AddChatMsg(ChatData) then drops shielded channels, settles read state and files the message
 * under its channel and the ALL list through AddMsg, which dedupes by Id and trims each list. LOOP
 * and HORN messages are relayed at once as scene events and then cleared. SetShield must run
 * before GetChannelFilterSetting, since the filter set is rebuilt from ShieldDic.
 */
using FairyGUI;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ProtoVO;
using Zero;
using BrinoVex;
using LitJson;
using System.IO;

namespace ILGame
{
    /// <summary>
    /// Reached through HotSingleton&lt;ChatModel&gt;.Ins, including from inside its own voice
    /// callbacks. Init and Destroy override that base class, which decides when they run.
    /// </summary>
    class ChatModel : HotSingleton<ChatModel>
    {
        /// <summary>
        /// Read only by GetBlockedTimeMillis. A positive value is treated as milliseconds and
        /// turned into minutes, zero means no block, and a negative value yields -1.
        /// </summary>
        public long RightTime { get; set; }
        /// <summary>
        /// Cap on each channel list and each friend conversation list in AddMsg and AddSystemMsg;
        /// the ALL list is capped at 200 instead.
        /// </summary>
        public const int MAX_CHAT_NUM = 100;
        public const int Extend_Window_Width = 1750;

        #region 聊天域变量
        /// <summary>
        /// Pinned friends, used as a set: key and value are both the role id. FilterTopFriendMsg
        /// consults it to keep pinned friends out of friendsUnTopMsg.
        /// </summary>
        private Dictionary<int, int> friendTopMsg = new Dictionary<int, int>();    //置顶聊天好友
        /// <summary>
        /// Derived data that FilterTopFriendMsg rebuilds from friendsOnChat minus friendTopMsg, so
        /// direct edits are lost on the next rebuild.
        /// </summary>
        private List<int> friendsUnTopMsg = new List<int>();    //非置顶聊天好友
        /// <summary>
        /// Keyed by channel, plus an aggregate ALL entry. Lists are created lazily by AddMsg and
        /// AddSystemMsg, so a channel with no traffic has no key.
        /// </summary>
        private Dictionary<ChannelType, List<ChatData>> channelMsgDic = new Dictionary<ChannelType, List<ChatData>>();  //全局聊天
        /// <summary>
        /// Keyed by the role id of the other party in the conversation, whether the local player
        /// sent or received the message (see AddMsg).
        /// </summary>
        private Dictionary<int, List<ChatData>> friendMsgDic = new Dictionary<int, List<ChatData>>();
        public Dictionary<int, int> FriendsOnChat
        {
            get
            {
                return friendsOnChat;
            }
        }
        /// <summary>
        /// At most 20 distinct strings, oldest first, kept by AddHistoryMsg.
        /// </summary>
        private List<string> historyMsgList = new List<string>();   //历史消息
        /// <summary>
        /// 1 means the channel is shielded (not received) and 0 means it is open. Init seeds only
        /// five channels, and GetShield reports 0 for any other key.
        /// </summary>
        public Dictionary<ChannelType, int> ShieldDic = new Dictionary<ChannelType, int>();
        /// <summary>
        /// 聊天有更新
        /// </summary>
        public bool IsChatUpdate { get; set; }

        /// <summary>
        /// Open friend conversations, used as a set with the role id as both key and value. Its
        /// enumeration order decides the order of friendsUnTopMsg.
        /// </summary>
        private Dictionary<int, int> friendsOnChat = new Dictionary<int, int>();
        //聊天中好友
        public int FriendPlayerId { get; set; }
        public int ChatFriendPlayerId { get; set; }
        /// <summary>
        /// 主界面聊天更新
        /// </summary>
        public bool IsMainChatUpdate { get; set; }
        //当前频道
        public ChannelType CurChannel { get; set; }
        //对已读消息的缓存
        private Dictionary<int, List<long>> channelReadMsgIds = new Dictionary<int, List<long>>();
        private Dictionary<int, List<long>> friendReadMsgIds = new Dictionary<int, List<long>>();

        /// <summary>
        /// Voice messages keyed by voice file id. The first message registered for an id is kept,
        /// and only UpdateVoiceChatData replaces it later.
        /// </summary>
        private Dictionary<string, ChatData> voiceChatDataDic = new Dictionary<string, ChatData>();
        //当前发送内容
        public string SendContent { get; set; }

        public ChatSelectType SystemId { get; set; }

        #endregion

        public Dictionary<ChannelType, List<ChatData>> ChannelMsg
        {
            get { return channelMsgDic; }
        }

        public Dictionary<int, List<ChatData>> FriendMsg
        {
            get
            {
                return friendMsgDic;
            }
        }
        public Dictionary<int, int> FriendTopMsg {
            get {
                return friendTopMsg;
            }
        }
        public List<int> FriendsUnTopMsg
        {
            get
            {
                return friendsUnTopMsg;
            }
        }
        public List<string> HistoryMsgList
        {
            get { return historyMsgList; }
        }
        /// <summary>
        /// 正在好友会话
        /// </summary>
        public bool IsFriendChat { get; set; }

        public bool HideMainUI { get; set; }

        /// <summary>
        /// Inner lists are cleared before their dictionaries so that any view still holding a list
        /// reference sees it empty. ShieldDic, historyMsgList, friendTopMsg and groupsDic are not
        /// touched here.
        /// </summary>
        public override void Destroy()
        {
            channelFilter.Clear();
            foreach (var chatdatas in channelMsgDic.Values)
            {
                if (chatdatas != null)
                    chatdatas.Clear();
            }

            foreach (var fchatList in friendMsgDic.Values)
            {
                if (fchatList != null)
                    fchatList.Clear();
            }
            friendsOnChat?.Clear();
            channelMsgDic?.Clear();
            friendMsgDic?.Clear();
            friendsQQList?.Clear();
            tradesQQList?.Clear();
            servicesQQList?.Clear();
            voiceChatDataDic?.Clear();
            friendReadMsgIds?.Clear();
            channelReadMsgIds?.Clear();
        }
        /// <summary>
        /// ShieldDic is filled with Dictionary.Add, so these five keys must not already be present
        /// when Init runs.
        /// </summary>
        protected override void Init()
        {
            IsChatUpdate = false;
            IsFriendChat = false;
            ShieldDic.Add(ChannelType.CLAN, 0);
            ShieldDic.Add(ChannelType.NEARBY, 0);
            ShieldDic.Add(ChannelType.WORLD, 0);
            ShieldDic.Add(ChannelType.TEAM, 0);
            ShieldDic.Add(ChannelType.LOCAL_WORLD, 0);
        }
        /// <summary>
        /// All five shield flags are first reset to 0, then set to 1 for each channel the server
        /// lists; listed channels outside those five are ignored. For example, a ChannelList of
        /// [WORLD] leaves only WORLD at 1. The filter set is then rebuilt from the new flags, and
        /// listeners are notified.
        /// </summary>
        public void SetShield(AckChatNotReceive data)
        {
            ShieldDic[ChannelType.CLAN] = 0;
            ShieldDic[ChannelType.WORLD] = 0;
            ShieldDic[ChannelType.NEARBY] = 0;
            ShieldDic[ChannelType.TEAM] = 0;
            ShieldDic[ChannelType.LOCAL_WORLD] = 0;
            for (int i = 0; i < data.ChannelList.Count; i++)
            {
                ChannelType channel = (ChannelType)data.ChannelList[i];
                if (ShieldDic.ContainsKey(channel))
                {
                    ShieldDic[channel] = 1;
                }
            }

            GetChannelFilterSetting();
            EventID.CHAT_FLITER_CHANGE.gameEventNotifyAll();
        }
        /// <summary>
        /// Channels that are not in ShieldDic, such as FRIEND or SYSTEM, count as not shielded.
        /// </summary>
        public int GetShield(ChannelType channel)
        {
            if (ShieldDic.ContainsKey(channel))
            {
                return ShieldDic[channel];
            }
            return 0;
        }
        /// <summary>
        /// Converts the server record into a ChatData. The voice fields come from parsing the
        /// content, and VoiceTime is stored as text, so it is "0" when no duration is found. The
        /// message is registered as a voice message before the shield check in
        /// AddChatMsg(ChatData), so a shielded voice message is still recorded in voiceChatDataDic.
        /// </summary>
        public void AddChatMsg(ChatInfo data)
        {
            ChatData chat = new ChatData();
            chat.Channel = (ChannelType)data.Channel;
            chat.ChatTime = data.SendTime;
            chat.Content = data.Content;
            Zero.Log.Zero1("id={0},content={1}", data.Id, data.Content);
            chat.RecvId = data.RecvId;
            chat.Id = data.Id;
            chat.IsRead = data.IsRead;
            string voiceFileId = "";
            int voiceTime = 0;
            chat.IsVoice = AnalyseIsVoice(data.Content, out voiceFileId, out voiceTime);
            chat.VoiceFileId = voiceFileId;
            chat.VoiceTime = voiceTime.ToString();
            chat.RoleInfo = new SimplePlayerInfo(data.RoleInfo);
            AddVoiceChatData(chat);
            AddChatMsg(chat);
        }

        public void AddChatMsg(ChatData chat)
        {
            // Only these five channels can be shielded. FRIEND, SYSTEM, LOOP, HORN, RUMOR and any
            // other channel always pass this check.
            switch (chat.Channel)
            {
                case ChannelType.TEAM:
                case ChannelType.CLAN:
                case ChannelType.WORLD:
                case ChannelType.NEARBY:
                case ChannelType.LOCAL_WORLD:
                    {
                        if (GetShield(chat.Channel) == 1)
                        {
                            return;
                        }
                    }
                    break;
            }
            // AddUnReadMsgNum reads RoleInfo.RoleId, so messages without a sender, such as
            // announcements from AddLoopInfo without player info, skip read tracking.
            if (chat.RoleInfo != null)
                AddUnReadMsgNum(chat);
            // The message is stored in its channel and ALL lists here, before the channel-specific
            // handling below.
            AddChatMsgNum(chat);
            switch (chat.Channel)
            {
                // LOOP and HORN both go into the LOOP system list. Every queued item is then sent
                // as a scene loop event and the list is emptied, so the LOOP list only buffers
                // items between arrival and dispatch.
                case ChannelType.LOOP:
                case ChannelType.HORN:
                    {
                        AddSystemMsg(ChannelType.LOOP, chat);
                        if (channelMsgDic[ChannelType.LOOP].Count > 0)
                        {
                            for (int i = 0; i < channelMsgDic[ChannelType.LOOP].Count; i++)
                            {
                                var chatitem = channelMsgDic[ChannelType.LOOP][i];

                                EventID.SCENE_LOOP_INFO_UPDATE.gameEventNotifyAll(chatitem);
                            }
                            channelMsgDic[ChannelType.LOOP].Clear();
                        }
                    }
                    break;
                case ChannelType.RUMOR:
                    {
                        // The same ChatData object was already stored by AddChatMsgNum, so
                        // removing image tags here also changes it in the RUMOR and ALL lists. The
                        // Id check in AddSystemMsg keeps it from being added a second time.
                        chat.Content = FGUIUtils.FilterImgSrcContent(chat.Content);
                        AddSystemMsg(ChannelType.RUMOR, chat);
                    }
                    break;
                case ChannelType.NEARBY:
                    {
                        // Nearby and team text is shown as a bubble over the sender, each channel
                        // with its own color wrap. Voice messages get no bubble, and both cases
                        // need RoleInfo to be set.
                        if (!chat.IsVoice)
                        {
                            EventID.CHAT_SHOW_BUBBLE.gameEventNotifyAll(chat.RoleInfo.RoleId, "[color=#3E1700]" + chat.Content + "[/color]");
                        }
                    }
                    break;
                case ChannelType.TEAM:
                    {
                        if (!chat.IsVoice) //语音为音频播报
                        {
                            EventID.CHAT_SHOW_BUBBLE.gameEventNotifyAll(chat.RoleInfo.RoleId, "[color=#E2852A]" + chat.Content + "[/color]");
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets IsChatUpdate for every message, and IsMainChatUpdate only for the public channels
        /// below. LOOP and HORN messages are stored only when they have a sender: they are mirrored
        /// into LOCAL_WORLD and ALL. Channels without a case here are not stored at all.
        /// </summary>
        public void AddChatMsgNum(ChatData data)
        {
            IsChatUpdate = true;
            switch (data.Channel)
            {
                case ChannelType.TEAM:
                case ChannelType.WORLD:
                case ChannelType.NEARBY:
                case ChannelType.SYSTEM:
                case ChannelType.RUMOR:
                case ChannelType.REMIND:
                case ChannelType.CAMP:
                case ChannelType.LOCAL_WORLD:
                    {
                        IsMainChatUpdate = true;
                        AddMsg(data.Channel, data);
                        AddMsg(ChannelType.ALL, data);
                    }
                    break;
                case ChannelType.CLAN:
                    {
                        IsMainChatUpdate = true;
                        AddMsg(data.Channel, data);
                        AddMsg(ChannelType.ALL, data);
                    }
                    break;
                case ChannelType.LOOP:
                case ChannelType.HORN:
                    {
                        if (data.RoleInfo != null)
                        {
                            AddMsg(ChannelType.LOCAL_WORLD, data);
                            AddMsg(ChannelType.ALL, data);
                        }
                    }
                    break;
                case ChannelType.FRIEND:
                    {
                        // FRIEND messages go into friendMsgDic through AddMsg in either case;
                        // AddMsg itself picks the conversation key from RecvId.
                        if (data.RoleInfo.RoleId != PlayerModel.Ins.PlayerData.RoleId)
                        {
                            AddMsg(ChannelType.FRIEND, data);
                        }
                        else
                        {
                            AddMsg(ChannelType.FRIEND, data);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens a conversation entry once per role id, then rebuilds the unpinned list so the new
        /// friend shows up there unless pinned.
        /// </summary>
        public void SaveFriendChat(int roleId)
        {
            if (!friendsOnChat.ContainsKey(roleId))
            {
                friendsOnChat.Add(roleId, roleId);
            }
            FilterTopFriendMsg();
        }

        /// <summary>
        /// A simpler form of AddMsg: it dedupes by Id and trims to MAX_CHAT_NUM, with no time
        /// markers. For example, a 101st entry causes the oldest single entry to be removed.
        /// </summary>
        public void AddSystemMsg(ChannelType channel, ChatData data)
        {
            List<ChatData> msgList = null;
            if (channelMsgDic.ContainsKey(channel))
            {
                msgList = channelMsgDic[channel];
            }
            else
            {
                msgList = new List<ChatData>();
                channelMsgDic.Add(channel, msgList);
            }

            if (!IsContainsId(data.Id, msgList))
                msgList.Add(data);
            if (msgList.Count > MAX_CHAT_NUM)
            {
                msgList.RemoveRange(0, msgList.Count - MAX_CHAT_NUM);
            }
        }
        public void AddMsg(ChannelType channel, ChatData data, bool isShowTime = false)
        {
            List<ChatData> msgList = null;
            // When the local player is the receiver, the conversation is keyed by the sender;
            // otherwise it is keyed by the receiver. With local id 500 and friend 700, both an
            // incoming message (RecvId 500, sender 700) and an outgoing one (RecvId 700) land
            // under key 700.
            if (channel == ChannelType.FRIEND)
            {
                if (data.RecvId == PlayerModel.Ins.PlayerData.RoleId)
                {
                    if (friendMsgDic.ContainsKey(data.RoleInfo.RoleId))
                    {
                        msgList = friendMsgDic[data.RoleInfo.RoleId];
                    }
                    else
                    {
                        msgList = new List<ChatData>();
                        friendMsgDic.Add(data.RoleInfo.RoleId, msgList);
                    }
                }
                else
                {
                    if (friendMsgDic.ContainsKey(data.RecvId))
                    {
                        msgList = friendMsgDic[data.RecvId];
                    }
                    else
                    {
                        msgList = new List<ChatData>();
                        friendMsgDic.Add(data.RecvId, msgList);
                    }
                }
            }
            else
            {
                if (channelMsgDic.ContainsKey(channel))
                {
                    msgList = channelMsgDic[channel];
                }
                else
                {
                    msgList = new List<ChatData>();
                    channelMsgDic.Add(channel, msgList);
                }
            }
            // A message whose Id is already present is not added again, but the time-marker and
            // trimming steps below still run.
            if (!IsContainsId(data.Id, msgList))
                msgList.Add(data);
            // ChatTime is in milliseconds. A gap of 120 seconds or more from the previous entry
            // triggers a marker, for example 1,000,000 ms followed by 1,130,000 ms is 130 s.
            // Otherwise the oldest existing marker is looked up, and a marker is added when 300 s
            // or more have passed since it.
            if (isShowTime && data.ChatTime > 0 && msgList.Count >= 2)
            {
                var msgFrom = msgList[msgList.Count - 2];
                if ((data.ChatTime - msgFrom.ChatTime) / 1000 >= 120)
                {
                    SetShowTime(msgList);
                }
                else
                {
                    var lastTimeShow = 0L;
                    foreach (var msg in msgList)
                    {
                        if (msg.IsShowTime)
                        {
                            lastTimeShow = msg.ChatTime;
                            break;
                        }
                    }
                    // For example, with the oldest marker at 600,000 ms and a new message at
                    // 960,000 ms, 960 − 600 = 360 ≥ 300, so another marker is inserted.
                    if (lastTimeShow > 0 && data.ChatTime / 1000 - lastTimeShow / 1000 >= 300)
                    {
                        SetShowTime(msgList);
                    }
                }
            }
            // Marker text is relative to today (see GetTimeText), so every marker is reformatted
            // on each add, not only the new one.
            UpdateShowTime(msgList);
            int maxCount = MAX_CHAT_NUM;
            // The ALL list aggregates several channels, so it keeps 200 entries instead of
            // MAX_CHAT_NUM. RemoveRange drops the oldest entries from the front.
            if (channel == ChannelType.ALL)
            {
                maxCount = 200;
            }
            if (msgList.Count > maxCount)
            {
                msgList.RemoveRange(0, msgList.Count - maxCount);
            }
        }
        /// <summary>
        /// Inserts a marker entry at index 1, ahead of the second item and carrying that item's
        /// time. Lists with fewer than two items are left unchanged.
        /// </summary>
        public void SetShowTime(List<ChatData> datas)
        {
            if (datas.Count < 2) return;
            var text = GetTimeText(datas[1].ChatTime);
            var chatData = new ChatData();
            chatData.Content = text;
            chatData.IsShowTime = true;
            chatData.ChatTime = datas[1].ChatTime;
            datas.Insert(1, chatData);
        }
        /// <summary>
        /// Rewrites the text of each marker entry from its stored ChatTime; ordinary messages are
        /// skipped.
        /// </summary>
        public void UpdateShowTime(List<ChatData> datas)
        {
            for (int i = 0; i < datas.Count; i++)
            {
                var msg = datas[i];
                if (msg.IsShowTime)
                {
                    msg.Content = GetTimeText(msg.ChatTime);
                }
            }
        }
        /// <summary>
        /// Friend messages: a server read flag is cached, a message already in the cache is marked
        /// read, and a still-unread message from someone other than the local player raises the
        /// chat red dot. Public-channel messages take IsRead only from the local cache, replacing
        /// the server flag.
        /// </summary>
        public void AddUnReadMsgNum(ChatData chatData)
        {
            ChannelType channel = chatData.Channel;
            int roleId = chatData.RoleInfo.RoleId;
            switch (channel)
            {
                case ChannelType.FRIEND:
                    {
                        if (chatData.IsRead)
                        {
                            SetFriendReadMsg(roleId, chatData.Id);
                        }
                        else
                        {
                            if (!IsReadFriendMsg(roleId, chatData.Id))
                            {
                                if (roleId != PlayerModel.Ins.PlayerData.RoleId)
                                {
                                    RedDotManager.Ins.SetRedDotValue((int)RedTypeEnum.ChatType, true);
                                }
                            }
                            else
                            {
                                chatData.IsRead = true;
                            }
                        }
                    }
                    break;
                case ChannelType.TEAM:
                case ChannelType.CLAN:
                case ChannelType.WORLD:
                case ChannelType.NEARBY:
                case ChannelType.SYSTEM:
                case ChannelType.RUMOR:
                case ChannelType.REMIND:
                case ChannelType.LOCAL_WORLD:
                case ChannelType.CAMP:
                    chatData.IsRead = IsReadChannelMsg((int)chatData.Channel, chatData.Id);
                    break;
            }
        }
        /// <summary>
        /// Only FRIEND has an effect: it clears both the chat and friends-chat red dots.
        /// </summary>
        public void DelUnReadMsgNum(ChannelType channel, int roleId)
        {
            switch (channel)
            {
                case ChannelType.FRIEND:
                    {
                        RedDotManager.Ins.SetRedDotValue((int)RedTypeEnum.ChatType, false);
                        RedDotManager.Ins.SetRedDotValue((int)RedTypeEnum.FriendsChatType, false);

                    }
                    break;
            }
        }

        /// <summary>
        /// Converts a millisecond Unix timestamp to local time and compares its year, month and day
        /// text with today. A different year shows the date. The same year but a different month
        /// shows the time if less than two whole days have passed, and the date otherwise. The same
        /// month but a different day shows the time if less than one whole day has passed,
        /// otherwise the date. The same day shows the time. For example, a message at 23:50 viewed
        /// at 00:30 the next day is 40 minutes old, so Days is 0 and only the time is shown.
        /// </summary>
        public string GetTimeText(long timeStamp)
        {
            string curText = "";
            DateTime time = DateTimeOffset.FromUnixTimeMilliseconds(timeStamp).LocalDateTime;
            var timeText = time.ToString("yyyy-MM-dd");
            string[] timeStr1 = timeText.Split('-');

            DateTime curTime = DateTime.Now;
            string[] curTimeStr1 = curTime.ToString("yyyy-MM-dd").Split('-');
            // TimeSpan.Days counts whole days only, and a timestamp in the future gives a negative
            // value, which falls into the time-only branch.
            var sp = curTime - time;
            if (!curTimeStr1[0].Equals(timeStr1[0]))
            {
                curText = timeText;
            }
            else
            {
                if (!curTimeStr1[1].Equals(timeStr1[1]))
                {
                    if (sp.Days < 2)
                    {
                        // The "T" format is the current culture's long time pattern.
                        curText = String.Format("{0:T}", time);
                    }
                    else
                    {
                        curText = timeText;
                    }
                }
                else
                {
                    if (!curTimeStr1[2].Equals(timeStr1[2]))
                    {
                        if (sp.Days < 1)
                        {
                            curText = String.Format("{0:T}", time);
                        }
                        else
                        {
                            curText = timeText;
                        }
                    }
                    else
                    {
                        curText = String.Format("{0:T}", time);
                    }
                }
            }
            return curText;
        }

        /// <summary>
        /// Despite the name, the result is in minutes: for example, RightTime 180000 gives 180000 /
        /// 1000 / 60 = 3. Integer division truncates, so 59999 gives 0.
        /// </summary>
        public long GetBlockedTimeMillis()
        {
            if (RightTime > 0)
                return RightTime / 1000 / 60;
            if (RightTime == 0)
                return 0;
            return -1;
        }

        /// <summary>
        /// 好友界面移除消息
        /// </summary>
        /// <param name="roleId"></param>
        public void DelFriendMessage(int roleId)
        {
            // Removes the conversation from the open list and empties its messages, but the
            // friendMsgDic key stays, holding an empty list.
            DelFriendView(roleId);
            if (friendMsgDic.ContainsKey(roleId))
            {
                friendMsgDic[roleId].Clear();
            }
        }
        /// <summary>
        /// Pins a friend once, then rebuilds the unpinned list so the friend leaves it.
        /// </summary>
        public void SetTopFriendMsg(int roleId)
        {
            if (!friendTopMsg.ContainsKey(roleId))
            {
                friendTopMsg.Add(roleId, roleId);
            }
            FilterTopFriendMsg();
        }
        /// <summary>
        /// Unpins a friend, then rebuilds the unpinned list so the friend returns to it if their
        /// conversation is still open.
        /// </summary>
        public void DelTopFriendMsg(int roleId)
        {
            if (friendTopMsg.ContainsKey(roleId))
            {
                friendTopMsg.Remove(roleId);
            }
            FilterTopFriendMsg();
        }
        /// <summary>
        /// Rebuilt from scratch each time: every open conversation not in friendTopMsg is appended
        /// in friendsOnChat order.
        /// </summary>
        public void FilterTopFriendMsg()
        {
            friendsUnTopMsg.Clear();
            foreach (var friendid in friendsOnChat.Values)
            {
                if (!friendTopMsg.ContainsKey(friendid))
                {
                    friendsUnTopMsg.Add(friendid);
                }
            }
        }
        public void InitFriendChatMsg()
        {
        }
        /// <summary>
        /// Closing a conversation also rebuilds the unpinned list, so the friend drops out of it.
        /// </summary>
        public void DelFriendView(int roleId)
        {
            if (friendsOnChat.ContainsKey(roleId))
            {
                friendsOnChat.Remove(roleId);
            }
            FilterTopFriendMsg();
        }
        /// <summary>
        /// 基础设置
        /// </summary>
        /// <param name="data"></param>
        public void SetChatMsgContent(ChatData data)
        {
            // 内容
            string color = "";
            // The color key follows CurChannel, the channel currently selected, not data.Channel.
            // Channels without a case leave color empty, so only the filtered content is prefixed.
            switch (CurChannel)
            {
                case ChannelType.WORLD:
                    {
                        color = "#209008";
                    }
                    break;
                case ChannelType.LOCAL_WORLD:
                    {
                        color = "#209011";
                    }
                    break;
                case ChannelType.TEAM:
                    {
                        color = "#209004";
                    }
                    break;
                case ChannelType.SYSTEM:
                    {
                        color = "#209007";
                    }
                    break;
                case ChannelType.NEARBY:
                    {
                        color = "#209005";
                    }
                    break;
                case ChannelType.RUMOR:
                    {
                        color = "#209006";
                    }
                    break;
                case ChannelType.CLAN:
                    {
                        color = "#209010";
                    }
                    break;
            }

            data.Content = HotSingleton<ConfigColorMgr>.Ins.StrFilter(data.Content);
            // Content that contains an image tag or the "#209009" key keeps no color prefix; all
            // other content gets the filtered color key placed in front.
            if (data.Content.IndexOf("<img src=") < 0 && data.Content.IndexOf("#209009") < 0)
                data.Content = HotSingleton<ConfigColorMgr>.Ins.StrFilter(color) + HotSingleton<ConfigColorMgr>.Ins.StrFilter(data.Content);
        }

        #region 历史聊天
        /// <summary>
        /// A repeated string is ignored and keeps its existing position. The list holds 20 entries,
        /// so a 21st distinct entry pushes out the one at index 0.
        /// </summary>
        public void AddHistoryMsg(string content)
        {
            if (historyMsgList.Contains(content))
            {
                return;
            }
            historyMsgList.Add(content);
            if (historyMsgList.Count > 20)
            {
                historyMsgList.RemoveAt(0);
            }
        }
        #endregion

        #region 客服聊天
        /// <summary>
        /// Three customer-service contact lists. SetCustomerService rebuilds them, and GetGroupIds
        /// reads them in the order friends, trades, services.
        /// </summary>
        private List<CustomerServiceData> friendsQQList = new List<CustomerServiceData>();

        public List<CustomerServiceData> FriendsQQList
        {
            get { return friendsQQList; }
        }
        private List<CustomerServiceData> tradesQQList = new List<CustomerServiceData>();

        public List<CustomerServiceData> TradesQQList
        {
            get { return tradesQQList; }
        }
        private List<CustomerServiceData> servicesQQList = new List<CustomerServiceData>();

        public List<CustomerServiceData> ServicesQQList
        {
            get { return servicesQQList; }
        }

        /// <summary>
        /// Each list is cleared and refilled from the server reply, so removed entries disappear.
        /// The first entry of the friends list has its GroupId overwritten with the fixed value
        /// below after Init. The list-update event fires only while groupsDic is still empty.
        /// </summary>
        public void SetCustomerService(AckCustomerService data)
        {
            friendsQQList.Clear();
            tradesQQList.Clear();
            servicesQQList.Clear();
            for (int i = 0; i < data.FriendsQQList.Count; i++)
            {
                CustomerServiceData saveData = new CustomerServiceData();
                saveData.Init(data.FriendsQQList[i]);
                if (i == 0)
                    saveData.GroupId = "GB4383";
                friendsQQList.Add(saveData);
            }
            for (int i = 0; i < data.TradesQQList.Count; i++)
            {
                CustomerServiceData saveData = new CustomerServiceData();
                saveData.Init(data.TradesQQList[i]);
                tradesQQList.Add(saveData);
            }
            for (int i = 0; i < data.ServicesQQList.Count; i++)
            {
                CustomerServiceData saveData = new CustomerServiceData();
                saveData.Init(data.ServicesQQList[i]);
                servicesQQList.Add(saveData);
            }
            if (groupsDic.Count == 0)
                EventID.CHAT_CUSTOMERSERVICE_LIST_UPDATE.gameEventNotifyAll();
        }

        #endregion

        #region 客服群
        /// <summary>
        /// Groups keyed by group_type. AddGroupsInfo appends without checking group_id, so the same
        /// group can appear twice under one type.
        /// </summary>
        private Dictionary<int, List<CustomerGroupData>> groupsDic = new Dictionary<int, List<CustomerGroupData>>();
        public Dictionary<int, List<CustomerGroupData>> GroupsDic { get { return groupsDic; } }
        public void AddGroupsInfo(CustomerGroupData data)
        {
            if (groupsDic.ContainsKey(data.group_type))
            {
                groupsDic[data.group_type].Add(data);
            }
            else
            {
                List<CustomerGroupData> temp = new List<CustomerGroupData>();
                temp.Add(data);
                groupsDic.Add(data.group_type, temp);
            }
        }
        /// <summary>
        /// Updates is_read on the first group with a matching group_id. A missing group_type or
        /// group_id leaves everything unchanged.
        /// </summary>
        public void SetGroupsInfo(CustomerGroupData data, int is_read)
        {
            if (groupsDic.ContainsKey(data.group_type))
            {
                for (int i = 0; i < groupsDic[data.group_type].Count; i++)
                {
                    if (groupsDic[data.group_type][i].group_id == data.group_id)
                    {
                        groupsDic[data.group_type][i].is_read = is_read;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Joins the non-empty GroupIds of the three lists with commas, in the order friends,
        /// trades, services. For example, "A", "" and "B" give "A,B".
        /// </summary>
        public string GetGroupIds()
        {
            var result = "";
            for (int i = 0; i < friendsQQList.Count; i++)
            {
                var group = friendsQQList[i];
                if (!string.IsNullOrEmpty(group.GroupId))
                {
                    if (string.IsNullOrEmpty(result))
                    {
                        result += group.GroupId;
                    }
                    else
                    {
                        result = result + "," + group.GroupId;
                    }
                }
            }
            for (int i = 0; i < TradesQQList.Count; i++)
            {
                var group = TradesQQList[i];
                if (!string.IsNullOrEmpty(group.GroupId))
                {
                    if (string.IsNullOrEmpty(result))
                    {
                        result += group.GroupId;
                    }
                    else
                    {
                        result = result + "," + group.GroupId;
                    }
                }
            }
            for (int i = 0; i < ServicesQQList.Count; i++)
            {
                var group = ServicesQQList[i];
                if (!string.IsNullOrEmpty(group.GroupId))
                {
                    if (string.IsNullOrEmpty(result))
                    {
                        result += group.GroupId;
                    }
                    else
                    {
                        result = result + "," + group.GroupId;
                    }
                }
            }
            return result;

        }
        #endregion

        /// <summary>
        /// Builds an announcement. It becomes HORN only when player info is present and ItemId
        /// equals the specific item id checked below; otherwise it is LOOP. Without player info,
        /// RoleInfo stays null, so the message skips read tracking, is not stored in LOCAL_WORLD or
        /// ALL, and only reaches the scene loop event.
        /// </summary>
        public void AddLoopInfo(AckRunHorse result)
        {
            ChatData temp = new ChatData();
            if (result.PlayerInfo != null)
            {
                if (result.ItemId > 0 && result.ItemId == 1014054)
                {
                    temp.Channel = ChannelType.HORN;
                }
                else
                {
                    temp.Channel = ChannelType.LOOP;
                }
            }
            else
            {
                temp.Channel = ChannelType.LOOP;
            }
            temp.Content = result.Content;
            temp.Loop = result.RunTimes;
            temp.ChannelWeight = result.Weight;
            temp.RoleInfo = result.PlayerInfo == null ? null : new SimplePlayerInfo(result.PlayerInfo);

            AddChatMsg(temp);
        }

        /// <summary>
        /// 解析消息是否为语音
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public bool AnalyseIsVoice(string content, out string voiceFileId, out int time)
        {
            // Looks at the first <a> tag only and accepts an href in double quotes, single quotes
            // or unquoted. The href is split on '@': the first part must parse to
            // MixUrlType.MIX_A_AUDIO, the second is the voice file id, and the optional third is
            // the duration. For example, href "<MIX_A_AUDIO value>@abc@7" gives voiceFileId "abc"
            // and time 7. A non-numeric first part parses as 0.
            Regex reg = new Regex(@"<a[^>]*href=(""(?<href>[^""]*)""|'(?<href>[^']*)'|(?<href>[^\s>]*))[^>]*>(?<text>.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match match = reg.Match(content);
            string href = "";
            time = 0;
            if (match.Success)
            {
                href = match.Groups["href"].Value;
            }
            voiceFileId = "";
            if (string.IsNullOrEmpty(href))
            {
                return false;
            }
            string[] strArray = href.Split('@');
            int lenArray = 0;
            if (strArray.Length < 1)
            {
                return false;
            }
            int.TryParse(strArray[0], out lenArray);
            if (lenArray == (int)MixUrlType.MIX_A_AUDIO)//语音
            {
                if (strArray.Length < 2)
                {
                    return false;
                }
                voiceFileId = strArray[1];
                if (strArray.Length >= 3)
                {
                    // A missing or non-numeric duration leaves time at 0, and the message still
                    // counts as voice.
                    int.TryParse(strArray[2], out time);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only voice messages are registered, and only the first message per file id. Later ones
        /// with the same id are not stored.
        /// </summary>
        public void AddVoiceChatData(ChatData data)
        {
            if (data != null && data.IsVoice && !voiceChatDataDic.ContainsKey(data.VoiceFileId))
            {
                voiceChatDataDic.Add(data.VoiceFileId, data);
            }
        }
        /// <summary>
        /// Replaces only an existing entry; an unknown file id is not added.
        /// </summary>
        public void UpdateVoiceChatData(ChatData data)
        {
            if (voiceChatDataDic.ContainsKey(data.VoiceFileId))
            {
                voiceChatDataDic[data.VoiceFileId] = data;
            }
        }
        public ChatData GetVoiceChatData(string fileId)
        {
            if (voiceChatDataDic.ContainsKey(fileId))
            {
                return voiceChatDataDic[fileId];
            }
            return null;
        }
        /// <summary>
        /// Does nothing for a file id that was never registered. Without VoiceText, the clip's
        /// audit result is requested first. Flagged clips are replaced by a notice text, shown as a
        /// tip when no textField is given. Clips that are not flagged are played, and the played
        /// path is cached. When VoiceText is already set, the audit request is skipped and the clip
        /// is played directly.
        /// </summary>
        public void PlayVoice(string fileId, GRichTextField textField = null)
        {
            ChatData voiceChatDataCache = null;
            if (voiceChatDataDic.ContainsKey(fileId))
            {
                voiceChatDataCache = voiceChatDataDic[fileId];
            }
            else
            {
                return;
            }
            if (string.IsNullOrEmpty(voiceChatDataCache.VoiceText))
            {
                // Local clip path made from the asset data path, the language folder and the file
                // id with a .vic extension. The same format is built again in the branch further
                // down.
                var path = string.Format("{0}/{1}/Voice/{2}.vic", Loxodon.Framework.Asset.AssetBundles.AssetBundleManager.DataPath, ExternRes.RES_LANGUAGE_STR, fileId);
                HotSingleton<HotAudioSdkMgr>.Ins.GetAudioResultText(path, fileId,
                        (code, filePath, downFileId, result) =>
                        {
                            if (code == (int)ZhituErrorCode.SUCCESS)
                            {
                                AuditResult audioResult = LitJson.JsonMapper.ToObject<AuditResult>(result);
                                if (audioResult != null)
                                {
                                    // Any of these four audit labels, or an illegal word found in
                                    // the recognised text, marks the clip as a hit.
                                    if (audioResult.Label.Equals("porn") || audioResult.Label.Equals("abuse") || audioResult.Label.Equals("moan") || audioResult.Label.Equals("illegal"))
                                    {
                                        audioResult.HitFlag = true;
                                    }
                                    else if (IllegalWordsDetection.IsExistIllegalWords(audioResult.AsrText))
                                    {
                                        audioResult.HitFlag = true;
                                    }
                                    voiceChatDataCache.auditResult = audioResult;
                                    // PASS, REVIEW and BLOCK are all handled by HitFlag alone.
                                    // DELETE only shows a tip, and any other audit_res value does
                                    // nothing after the result has been stored.
                                    switch (audioResult.audit_res)
                                    {
                                        case (int)AuditResultType.AUDIT_PASS:
                                        case (int)AuditResultType.AUDIT_REVIEW:
                                        case (int)AuditResultType.AUDIT_BLOCK:
                                            {
                                                if (audioResult.HitFlag)
                                                {
                                                    voiceChatDataCache.VoiceText = FGUIUtils.GetStringByLangID((int)PlatReportErrorCode.ERROR_AUDIT_PROCESSING, true);
                                                    HotSingleton<ChatModel>.Ins.UpdateVoiceChatData(voiceChatDataCache);
                                                    if (textField == null)
                                                    {
                                                        TipsMgr.Ins.ShowLanguageTips((int)PlatReportErrorCode.ERROR_AUDIT_HIT);
                                                    }
                                                    else
                                                    {
                                                        textField.text = voiceChatDataCache.VoiceText;
                                                    }
                                                }
                                                else
                                                {
                                                    // On success the played file path is cached in
                                                    // VoicePath, so the later branch can play it again
                                                    // without building the path.
                                                    HotSingleton<HotAudioSdkMgr>.Ins.Play(filePath, (codePlay, filePathPlay) =>
                                                    {
                                                        if (codePlay == (int)ZhituErrorCode.SUCCESS)
                                                        {
                                                            voiceChatDataCache.VoicePath = filePathPlay;
                                                            HotSingleton<ChatModel>.Ins.UpdateVoiceChatData(voiceChatDataCache);
                                                        }
                                                    });
                                                }
                                            }
                                            break;
                                        case (int)AuditResultType.AUDIT_DELETE:
                                            TipsMgr.Ins.ShowLanguageTips((int)PlatReportErrorCode.ERROR_AUDIT_IN_BLACKLIST);
                                            break;
                                    }
                                }
                                else
                                {
                                    TipsMgr.Ins.ShowLanguageTips((int)PlatReportErrorCode.ERROR_AUDIT_FAILED);
                                }
                            }
                            else
                            {
                                TipsMgr.Ins.ShowLanguageTips((int)PlatReportErrorCode.ERROR_AUDIT_NOT_CONFIGED);
                            }
                        });
            }
            else // 被审核删除，已有文字记录
            {
                // The cached path is reused only when its folder name ends with "voice". EndsWith
                // with a string argument is case-sensitive here, so a folder ending in "Voice"
                // falls through to the rebuilt .vic path.
                var di = string.IsNullOrEmpty(voiceChatDataCache.VoicePath) ? null : Path.GetDirectoryName(voiceChatDataCache.VoicePath);
                if (di != null && di.EndsWith("voice"))
                {
                    HotSingleton<HotAudioSdkMgr>.Ins.Play(voiceChatDataCache.VoicePath, (codePlay, filePathPlay) => { });
                }
                else
                {
                    var path = string.Format("{0}/{1}/Voice/{2}.vic", Loxodon.Framework.Asset.AssetBundles.AssetBundleManager.DataPath, ExternRes.RES_LANGUAGE_STR, fileId);
                    HotSingleton<HotAudioSdkMgr>.Ins.Play(path, (codePlay, filePathPlay) =>
                    {
                        if (codePlay == (int)ZhituErrorCode.SUCCESS)
                        {
                            voiceChatDataCache.VoicePath = filePathPlay;
                            HotSingleton<ChatModel>.Ins.UpdateVoiceChatData(voiceChatDataCache);
                        }
                    });
                }
            }
        }
        /// <summary>
        /// Starts a repeating timer that builds one synthetic message per tick. Every third tick
        /// the channel is NEARBY, otherwise WORLD. Ticks with a sender also feed FriendModel's
        /// friend and apply lists and FriendMsg. Each tick then stores the message through
        /// AddChatMsgNum and raises the common content update event.
        /// </summary>
        public void testChat()
        {
            int index = 0;
            var friendList = new ProtoVO.AckFriendInfoList();
            var applyList = new ProtoVO.AckFriendApplyList();
            var blackList = new ProtoVO.AckFriendBlackList();
            HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, (x) =>
            {
                index++;
                ChatData renwu = new ChatData();
                if (index % 3 == 0)
                {
                    renwu.Channel = ChannelType.NEARBY;
                }
                else
                {
                    renwu.Channel = ChannelType.WORLD;
                }
                string[] arr = new string[5]
                {
                "我是测试{0}号", "我是测试{0}号,望庐山瀑布,李白",
                   "我是测试{0}号,日照香炉生紫烟,遥看瀑布挂前川。飞流直下三千尺,疑是银河落九天。",
                    "[color=#DE3635]机器人{0}号[/color]找到了[color=#0161D8]尼斯探险家[/color]记录的宝藏地点，挖到了[color=#DE3635]国庆鞭炮[/color]。",
                    "<a href=2@{\"Id\":1,\"EnemyBaseId\":1632,\"Name\":\"\\u65B0\\u624B\\u683C\\u9C81\\u897F\\u65AF\",\"Level\":1,\"Transmigration\":0,\"Exp\":0,\"Status\":0,\"AttriButes\":{\"5\":0,\"229\":100,\"6\":0,\"7\":80,\"8\":20,\"9\":25,\"10\":25,\"13\":4,\"15\":3,\"17\":4},\"BaseAttrs\":{\"17\":4,\"9\":25,\"10\":25,\"13\":4,\"15\":3},\"Position\":0,\"Loyal\":100,\"Binding\":0,\"Blood\":0,\"Equips\":{},\"Skills\":[1,2],\"SkillSize\":4,\"AttackShows\":[],\"WearShow\":0,\"CreatePlayerId\":9993612,\"CreatePlayerName\":\"\\u6D4B\\u8BD5\\u73A9\\u5BB6\",\"MasterName\":\"\\u6D4B\\u8BD5\\u73A9\\u5BB6\",\"EquipInfos\":[]}@>[新手格鲁西斯]</a>"
                };

                // index % 3 selects only the first three templates. When index % 5 == 4, the link
                // template replaces the content, and when index % 5 == 0 outside NEARBY, the
                // fourth template does.
                renwu.Content = string.Format(arr[index % 3], index);
                if (index % 5 == 4)
                {
                    renwu.Content = arr[4];
                }
                renwu.ChatTime = Utils.UnixNowTicks();
                renwu.IsVoice = false;
                renwu.VoicePath = "";
                renwu.VoiceTime = "";
                renwu.VoiceUnreadPoint = 0;
                renwu.IsShowTime = false;
                if (index % 5 == 0 && renwu.Channel != ChannelType.NEARBY)
                {
                    renwu.Content = string.Format(arr[3], index);
                }
                else
                {

                    var playerInfo = new ProtoVO.PBSimplePlayerInfo();
                    renwu.RoleInfo = new SimplePlayerInfo(playerInfo);
                    playerInfo.RoleName = "机器人循环" + index + "次第" + index + "号";
                    // Every fifth tick the sender is the local player, so that message is kept out
                    // of FriendMsg by the IsMyself check below. Other ticks use the id 10200 +
                    // index, which differs on each tick.
                    playerInfo.RoleId = index % 5 == 0 ? PlayerModel.Ins.PlayerData.RoleId : 10200 + index;
                    playerInfo.Transmigration = index % 4;
                    playerInfo.ServerId = index;
                    playerInfo.Ani = 100180;
                    playerInfo.Nose = "nose_100180_1";
                    playerInfo.Mouth = "mouth_100180_1";
                    playerInfo.Eye = "eye_100180_1";
                    playerInfo.Level = index;
                    playerInfo.ClanId = 0;
                    playerInfo.Career = 0;
                    playerInfo.MarkName = "tester" + index;
                    playerInfo.Online = index % 2 == 0 ? false : true;
                    var friInfo = new ProtoVO.PBFriendInfo();
                    friInfo.Status = 2;
                    friInfo.RoleInfo = playerInfo;
                    friendList.FriendInfos.Add(friInfo);
                    FriendModel.Ins.SetFriendInfo(friendList); //建议加好友列表
                    var applyInfo = new ProtoVO.PBApplyFriendInfo();
                    applyInfo.ApplyStatus = 2;
                    applyInfo.CreateTimeMillis = Utils.UnixNowTicks();
                    applyInfo.RoleInfo = playerInfo;
                    applyList.ApplyFriendInfos.Add(applyInfo);//申请好友列表
                    FriendModel.Ins.SetApplyPlayerInfo(applyList);
                    ProtoVO.PBSimplePlayerInfo simplePlayer = new ProtoVO.PBSimplePlayerInfo();
                    simplePlayer = playerInfo;
                    blackList.BlackList.Add(simplePlayer);

                    if (!PlayerModel.Ins.IsMyself(playerInfo.RoleId))
                    {
                        if (index == 1)
                        {
                            var chatData = new ChatData();
                            chatData.Content = "有什么问题都可以咨询我哟~！";
                            var otherPlayerInfo = new ProtoVO.PBSimplePlayerInfo();
                            chatData.RoleInfo = new SimplePlayerInfo(otherPlayerInfo);
                            otherPlayerInfo.RoleName = "机器人客服";
                            otherPlayerInfo.RoleId = 1;
                            otherPlayerInfo.Transmigration = index % 4;
                            otherPlayerInfo.ServerId = index;
                            otherPlayerInfo.Ani = 100180;
                            otherPlayerInfo.Nose = "nose_100180_1";
                            otherPlayerInfo.Mouth = "mouth_100180_1";
                            otherPlayerInfo.Eye = "eye_100180_1";
                            otherPlayerInfo.Level = index;
                            otherPlayerInfo.ClanId = 0;
                            otherPlayerInfo.Career = 0;
                            otherPlayerInfo.MarkName = "tester" + index;
                            otherPlayerInfo.Online = index % 2 == 0 ? false : true;
                            var otherChatData = new List<ChatData>();
                            otherChatData.Add(chatData);
                            // Dictionary.Add is used for FriendMsg, so key 1 and each tick's role
                            // id must not already be present.
                            FriendMsg.Add(1, otherChatData);
                        }

                        var chatDatas = new List<ChatData>();
                        chatDatas.Add(renwu);
                        FriendMsg.Add(playerInfo.RoleId, chatDatas);
                    }
                }
                // Going straight to AddChatMsgNum skips the shield check, read tracking and chat
                // bubbles done by AddChatMsg.
                AddChatMsgNum(renwu);
                EventID.CHAT_UPDATE_COMMON_CONTENT.gameEventNotifyAll();
            }).Start();
        }

        #region 聊天室频道过滤数据处理
        /// <summary>
        /// Channels currently shown in the chat room. GetChannelFilterSetting rebuilds it from
        /// ShieldDic and the saved SYSTEM preference.
        /// </summary>
        private HashSet<ChannelType> channelFilter = new HashSet<ChannelType>();
        public HashSet<ChannelType> ChannelFilter
        {
            get { return channelFilter; }
        }
        public void AddChannelFilter(ChannelType channel)
        {
            if (!channelFilter.Contains(channel))
            {
                channelFilter.Add(channel);
            }
        }
        public void AddChannelFilter(List<ChannelType> channels)
        {
            foreach (var channel in channels)
            {
                if (!channelFilter.Contains(channel))
                {
                    channelFilter.Add(channel);
                }
            }
        }
        public void AddChannelFilter(HashSet<ChannelType> channels)
        {
            foreach (var channel in channels)
            {
                if (!channelFilter.Contains(channel))
                {
                    channelFilter.Add(channel);
                }
            }
        }
        public void RemoveChannel(ChannelType channel)
        {
            if (channelFilter.Contains(channel))
            {
                channelFilter.Remove(channel);
            }
        }
        public void RemoveAllChannel()
        {
            channelFilter.Clear();
        }
        /// <summary>
        /// The six channels that the filter settings read and save; SYSTEM is handled on its own
        /// through a per-role preference.
        /// </summary>
        private ChannelType[] channelTypes = new ChannelType[] { ChannelType.LOCAL_WORLD, ChannelType.CLAN, ChannelType.NEARBY, ChannelType.WORLD, ChannelType.TEAM, ChannelType.SYSTEM };
        /// <summary>
        /// Each non-SYSTEM channel is shown unless its ShieldDic value is exactly 1. SYSTEM is
        /// shown when the saved per-role value, which defaults to 1, is 1. For example, WORLD = 1
        /// with all others 0 leaves WORLD out of the filter.
        /// </summary>
        public void GetChannelFilterSetting()
        {
            for (int i = 0; i < channelTypes.Length; i++)
            {
                var channel = channelTypes[i];
                if (channel != ChannelType.SYSTEM)
                {
                    if (ShieldDic.ContainsKey(channel))
                    {
                        if (ShieldDic[channel] == 1)
                        {
                            RemoveChannel(channel);
                        }
                        else
                        {
                            AddChannelFilter(channel);
                        }
                    }
                    else
                    {
                        AddChannelFilter(channel);
                    }
                }
            }
            if (PlayerPrefsTool.GetRoleInt(ChannelType.SYSTEM.ToString(), 1, "") == 1)
            {
                AddChannelFilter(ChannelType.SYSTEM);
            }
            else
            {
                RemoveChannel(ChannelType.SYSTEM);
            }
        }
        /// <summary>
        /// Sends one not-receive request for each channel flagged 1 in ShieldDic, then stores 1 for
        /// the SYSTEM preference.
        /// </summary>
        public void SaveChannelFilterSetting()
        {
            for (int i = 0; i < channelTypes.Length; i++)
            {
                var channel = channelTypes[i];
                if (ShieldDic.ContainsKey(channel))
                {
                    if (ShieldDic[channel] == 1)
                    {
                        HotSingleton<ProxyMgr>.Ins.chatProxy.ReqChatNotReceive((int)channel);
                    }
                }
            }
            PlayerPrefsTool.SetRoleInt(ChannelType.SYSTEM.ToString(), 1);
        }

        /// <summary>
        /// 记录公共频道聊天的已读信息，避免查看公共频道聊天记录时，消息一直显示为未读
        /// </summary>

        public void UpdateChannelReadMsg(ChannelType channelType, List<ChatData> chatDatas)
        {
            // A null list is ignored. Every message in it is cached as read under the given
            // channel and flagged read at once.
            if (chatDatas == null) return;
            for (var i = 0; i < chatDatas.Count; i++)
            {
                SetChannelReadMsg((int)channelType, chatDatas[i].Id);
                chatDatas[i].IsRead = true;
            }
        }

        private void SetChannelReadMsg(int chanel, long chatId)
        {
            // The list for a channel is created on first use, and an id that is already cached is
            // not added twice.
            if (!channelReadMsgIds.ContainsKey(chanel)) channelReadMsgIds[chanel] = new List<long>();
            if (!channelReadMsgIds[chanel].Contains(chatId))
            {
                channelReadMsgIds[chanel].Add(chatId);
            }
        }

        /// <summary>
        /// 记录私聊的已读信息，避免查看私聊聊天记录时，消息一直显示为未读
        /// </summary>
        /// <param name="pbData"></param>
        public void UpdateFriendReadMsg(AckFriendChatMardRead pbData)
        {
            // Caches the acknowledged ids, then recomputes IsRead for every message in that
            // friend's conversation from the cache keyed by FriendId. Messages whose ids are not
            // cached there end up unread.
            for (var i = 0; i < pbData.Ids.Count; i++)
            {
                SetFriendReadMsg(pbData.FriendId, pbData.Ids[i]);
            }
            if (FriendMsg.ContainsKey(pbData.FriendId))
            {
                var chatDatas = FriendMsg[pbData.FriendId];
                for (var i = 0; i < chatDatas.Count; i++)
                {
                    chatDatas[i].IsRead = IsReadFriendMsg(pbData.FriendId, chatDatas[i].Id);
                }
            }
        }

        public void SetFriendReadMsg(int roleId, long chatId)
        {
            // Same lazy per-role list and duplicate check as SetChannelReadMsg.
            if (!friendReadMsgIds.ContainsKey(roleId)) friendReadMsgIds[roleId] = new List<long>();
            if (!friendReadMsgIds[roleId].Contains(chatId))
            {
                friendReadMsgIds[roleId].Add(chatId);
            }
        }

        /// <summary>
        /// Counts messages in one conversation whose IsRead is false; an unknown role id gives 0.
        /// </summary>
        public int GetFriendUnReadMsgCount(int roleId)
        {
            List<ChatData> chatDatas = null;
            int count = 0;
            if (FriendMsg.ContainsKey(roleId))
            {
                chatDatas = FriendMsg[roleId];
                if (chatDatas != null)
                {
                    for (int i = 0; i < chatDatas.Count; i++)
                    {
                        if (!chatDatas[i].IsRead)
                            count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Linear scan by Id, used by AddMsg and AddSystemMsg to keep duplicates out.
        /// </summary>
        private bool IsContainsId(long id, List<ChatData> msg)
        {
            for (int i = 0; i < msg.Count; i++)
            {
                if (id == msg[i].Id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// False when the channel has no cached list.
        /// </summary>
        public bool IsReadChannelMsg(int channel, long chatId)
        {
            return channelReadMsgIds.ContainsKey(channel) && channelReadMsgIds[channel].Contains(chatId);
        }
        /// <summary>
        /// False when the role id has no cached list.
        /// </summary>
        public bool IsReadFriendMsg(int roleId, long chatId)
        {
            return friendReadMsgIds.ContainsKey(roleId) && friendReadMsgIds[roleId].Contains(chatId);
        }

        /// <summary>
        /// The setting key depends on str: an empty str reads the SettingChatSystemTips key,
        /// otherwise key "12" is read with str passed along. Both default to 1. The result is true
        /// only when the setting is 0 and the content contains either marker string below.
        /// </summary>
        public bool IsSystemTips(ChatData info, string str = "")
        {
            int i = 0;
            if (str.Length == 0)
            {
                i = PlayerPrefsTool.GetRoleInt(SettingType.SettingChatSystemTips.ToString(), 1, str);
            }
            else
            {
                i = PlayerPrefsTool.GetRoleInt("12", 1, str);
            }
            if (i == 0)
            {
                if (info.Content.IndexOf("language_rests_88") != -1 || info.Content.IndexOf("#209009") != -1)
                {
                    return true;
                }
            }
            return false;
        }

        // 重新排序 (这里必须排序，否则聊天内容合并后，时间会错乱)
        public void ProcessChats(List<ChatData> chats)
        {
            // Sorts by ChatTime in ascending order, then sets DisplayTime on the first message and
            // on each message 60 s or more after the last one that showed a time. For example,
            // messages at 0 s, 50 s and 100 s get a time, a blank and a time, since 100 − 0 ≥ 60.
            // List.Sort is not stable, so messages with equal times may swap places.
            if (chats == null || chats.Count == 0)
                return;

            var now = DateTime.Now;
            chats.Sort((a, b) => a.ChatTime.CompareTo(b.ChatTime));

            long lastUnixSeconds = -1; //  上一条消息的 Unix 时间
            foreach (var chat in chats)
            {
                try
                {
                    long unixSeconds = chat.ChatTime / 1000; // 毫秒转秒
                    var dt = DateTimeOffset.FromUnixTimeSeconds(unixSeconds).LocalDateTime;

                    if (lastUnixSeconds < 0 || unixSeconds - lastUnixSeconds >= 60)
                    {
                        // A different year shows year, month, day and time. Today shows only the
                        // time. Any other day this year shows month, day and time.
                        if (dt.Year != now.Year)
                            chat.DisplayTime = dt.ToString("yyyy/M/d HH:mm");
                        else if (dt.Date == now.Date)
                            chat.DisplayTime = dt.ToString("HH:mm");
                        else
                            chat.DisplayTime = dt.ToString("M/d HH:mm");
                        lastUnixSeconds = unixSeconds;
                    }
                    else
                    {
                        chat.DisplayTime = string.Empty;
                    }
                }
                catch (Exception)
                {
                    // FromUnixTimeSeconds throws for values outside its range. Such a message gets
                    // a blank time, and lastUnixSeconds stays where it was.
                    chat.DisplayTime = string.Empty;
                }

            }
        }
        #endregion
    }
}
