/*
 * Shows the main city chat feed as a virtual list, fed from the chat model's ALL channel and
 * narrowed by the channel filter. Each row is built as one rich-text string of colored tags and
 * clickable links. The list is rebuilt on Show, on RefreshView, and on the chat content or filter
 * events while listeners are added. A shared flag connects the row link handler and the list click
 * handler, so tapping a link does not also open the full chat window.
 */
using FairyGUI;
using UnityEngine;
using System.Collections.Generic;
using BrinoVex;
using ILGame;
using UI_MainCity;

public class MainChatViewNew : UIViewBase
{
    /// <summary>
    /// Cast from the component given to Init; it is virtual, so only visible rows exist and
    /// RenderListItem fills them by index from mDataList.
    /// </summary>
    private GList mChatList;

    private UIBaseViewMode mParent;

    private List<ChatData> mDataList = new List<ChatData>();

    /// <summary>
    /// Set by a link click and cleared by the next list click, which it cancels.
    /// </summary>
    private bool linkShow = false;

    public MainChatViewNew(UIBaseViewMode parent)
    {
        mParent = parent;
    }

    public override void Init(GComponent ui)
    {
        mChatList = ui as GList;
        mChatList.itemRenderer = RenderListItem;
        // Virtual mode reuses row objects, so RenderListItem must fully rewrite every row it is
        // given, and numItems must match mDataList's count.
        mChatList.SetVirtual();
        mDataList.Clear();
        mChatList.onClick.Add(onListClick);
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.CHAT_UPDATE_COMMON_CONTENT, refreshView);
        EventDispatcher.AddEventListener(EventID.CHAT_FLITER_CHANGE, refreshView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.CHAT_UPDATE_COMMON_CONTENT, refreshView);
        EventDispatcher.RemoveEventListener(EventID.CHAT_FLITER_CHANGE, refreshView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        refreshView();
    }

    public void RefreshView()
    {
        refreshView();
    }

    private void refreshView()
    {
        // If the model has no ALL channel yet, nothing is rebuilt and the list keeps its previous
        // rows.
        if (HotSingleton<ILGame.ChatModel>.Ins.ChannelMsg.ContainsKey(ChannelType.ALL))
        {
            var t_list = HotSingleton<ILGame.ChatModel>.Ins.ChannelMsg[ChannelType.ALL];
            mDataList.Clear();
            // Per-player setting key passed to IsSystemTips, for example
            // SettingChatSystemTips_1001 for RoleId 1001.
            string key = string.Format("{0}_{1}", SettingType.SettingChatSystemTips.ToString(), HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleId);
            // An empty filter shows every message, system tips included. Otherwise only filtered
            // channels pass, and HORN and LOOP messages are kept even when their channel is not in
            // the filter.
            if (HotSingleton<ILGame.ChatModel>.Ins.ChannelFilter.Count > 0)
            {
                for (int i = 0; i < t_list.Count; i++)
                {
                    if (HotSingleton<ILGame.ChatModel>.Ins.ChannelFilter.Contains(t_list[i].Channel))
                    {
                        // System tips are left out of the list shown, and stay in the model's list.
                        if (!HotSingleton<ILGame.ChatModel>.Ins.IsSystemTips(t_list[i], key))
                        {
                            mDataList.Add(t_list[i]);
                        }
                    }
                    else if (t_list[i].Channel == ChannelType.HORN || t_list[i].Channel == ChannelType.LOOP)
                    {
                        mDataList.Add(t_list[i]);
                    }
                }
            }
            else
                mDataList.AddRange(t_list);

            mChatList.numItems = mDataList.Count;
            // Bounds are updated before scrolling, so ScrollBottom uses the new content height and
            // lands on the newest message.
            mChatList.EnsureBoundsCorrect();
            mChatList.scrollPane.ScrollBottom();
        }
    }

    public override void Close()
    {
        base.Close();
    }

    private void RenderListItem(int index, GObject itemObj)
    {
        var itemCs = itemObj as UI_ComChatContent;
        // Emojis are assigned once per row object, and recycled rows keep them.
        if (itemCs.m_txt_content.emojies == null)
        {
            itemCs.m_txt_content.emojies = Singleton<WindowManager>.Instance.Emojis;
        }
        var data = mDataList[index];
        string channelColor = "";
        // Channels without a case get no opening color tag. SYSTEM content is run through
        // StrFilter, and the result is written back into the shared ChatData.
        switch (data.Channel)
        {
            case ChannelType.WORLD:
                channelColor = "[color=#B87755]";
                break;
            case ChannelType.LOCAL_WORLD:
                channelColor = "[color=#B877E9]";
                break;
            case ChannelType.NEARBY:
                channelColor = "[color=#FFFFFF]";
                break;
            case ChannelType.TEAM:
                channelColor = "[color=#E2852A]";
                break;
            case ChannelType.CLAN:
                channelColor = "[color=#27D0DB]";
                break;
            case ChannelType.SYSTEM:
                {
                    channelColor = "[color=#FFFFFF]";
                    data.Content = HotSingleton<ConfigColorMgr>.Ins.StrFilter(data.Content);
                }
                break;
        }
        string chatText = "";
        string nameText = "";
        string contentText = "";
        string serverName = "";
        // A sender counts as a player only with RoleInfo and a positive RoleId. The name becomes a
        // link carrying the PLAYER_NAME code and the RoleId, such as code@1001, and WORLD messages
        // get a bracketed server name in front.
        if (data.RoleInfo != null && data.RoleInfo.RoleId > 0)
        {
            if (data.Channel == ChannelType.WORLD && !string.IsNullOrEmpty(data.RoleInfo.ServerName))
                serverName = "[" + data.RoleInfo.ServerName + "]";
            nameText = serverName + "<a href=" + ((int)EChatMessageData.PLAYER_NAME).ToString() + "@" + data.RoleInfo.RoleId.ToString() + ">" + "[" + data.RoleInfo.RoleName + "]" + "</a>";
        }
        else
        {
            data.Content = HotSingleton<ConfigColorMgr>.Ins.StrFilter(data.Content);
        }
        // Content that already holds an anchor is left as it is, so links are not nested. Plain
        // content is wrapped in a TEXT_CLICK link carrying the channel number.
        if (!string.IsNullOrEmpty(data.Content) && data.Content.IndexOf("<a href") == -1)
        {
            contentText = "<a href=" + ((int)EChatMessageData.TEXT_CLICK).ToString() + "@" + ((int)data.Channel).ToString() + ">" + data.Content + "</a>";
        }
        else
        {
            contentText = data.Content;
        }
        if (data.RoleInfo != null && data.RoleInfo.RoleId > 0)
        {
            chatText = "[color=#FFECB1]" + nameText + "[/color]" + channelColor + contentText + "[/color]";
        
            // System messages with a sender drop the name and keep only the colored content.
            if(data.Channel == ChannelType.SYSTEM)
            {
                chatText =  channelColor + contentText + "[/color]";
            }
        }
        else
        {
            chatText = channelColor + contentText + "[/color]";
            // For messages without a sender, the stored click data is the raw content, not the
            // wrapped link.
            contentText =  data.Content;
        }
        // The channel prefix from GetUrlByChannel is left out when the content carries an image
        // tag.
        if(contentText.IndexOf("<img src=") == -1)
        {
            chatText = HotSingleton<ConfigColorMgr>.Ins.GetUrlByChannel(data.Channel , data , 1f) + chatText;
        }
        itemCs.m_txt_content.text = chatText;

        //显示语音按钮
        if (data.IsVoice)
        {
            // The voice link carries the CHAT_VOICE code and the VoiceFileId, so the link handler
            // receives that file id.
            itemCs.m_txt_content.text += "<a href=" + ((int)EChatMessageData.CHAT_VOICE).ToString() + "@" + data.VoiceFileId + "><img src='ui://zd864f1gqn5rbcr'" + "width='48'" + "height='26'" + "/></a>";
        }

        // Without a parent, rows keep whatever data and handlers they had. Clear before Add stops
        // handlers piling up on recycled rows.
        if (mParent != null)
        {
            itemCs.m_txt_content.data = contentText;
            itemCs.m_txt_content.onClickLink.Clear();
            itemCs.m_txt_content.onClickLink.Add(ClickLink);
        }
    }

    private void ClickLink(EventContext data)
    {
        // The flag is set before the event goes to FGUIUtils, so the list click that follows is
        // swallowed.
        linkShow = true;
        FGUIUtils.ClickLink(data);
    }

    private void onListClick()
    {
        // A click right after a link click only clears the flag; any other click opens
        // ChatSystemWindow.
        if (linkShow)
        {
            linkShow = false;
            return;
        }
        Singleton<WindowManager>.Instance.Open<ChatSystemWindow>();
    }
}
