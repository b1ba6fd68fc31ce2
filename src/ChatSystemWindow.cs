/*
 * Drives the chat panel. A tab list switches between public channel feeds, a friends area
 * (sessions, contacts, applications, black list and one-to-one chat) and a mail view, and an input
 * bar sends text, emoji, links and recorded voice. Show works out the starting tab from its
 * arguments, then SetSwitchChannel, refreshInputState and RefreshCommonChatState set up the combo
 * box, the input bar and the list. Dispatcher events come back in through onClickBtns(null) or
 * UpdateChatSystemView. Messages live in the shared ChatModel, FriendModel and PlayerModel
 * singletons, and the lists read them back through item providers and renderers keyed on
 * CurChannel and mChatFriendId. Sending runs through OnSend and onClickSendMsg, which start
 * per-channel counters in pastTimes that LimitedToSpeak compares with configured gaps to lock the
 * input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using UI_Chat;
using UnityEngine;
using ILGame;
using ProtoVO;
using Zero;
using BrinoVex;
using LitJson;
using EventDispatcher = BrinoVex.EventDispatcher;

/// <summary>
/// Show and every handler read window and the controllers assigned in Init, so Init has to run
/// before any of them.
/// </summary>
public class ChatSystemWindow : UIBaseViewMode
{
    
    /// <summary>
    /// Generated view that every method reads and writes widgets through; Init assigns it and
    /// builds all widget handlers on it.
    /// </summary>
    private UI_ChatSystemWindow window;

    /// <summary>
    /// Switched between index 0 and 1 by RefreshCommonChatState, depending on whether the current
    /// public channel has messages to show.
    /// </summary>
    private Controller mCtrlChatList;
    /// <summary>
    /// Tab controller whose index doubles as a ChatSelectType value. Show and onClickBtns write
    /// ChatSelectType casts into it, and refreshInputState reads it back the same way. Index 1
    /// triggers the friend list requests and index 8 opens the mail view.
    /// </summary>
    private Controller mCtrlSystem;
    /// <summary>
    /// Sub-page of the friends tab, cast to and from FriendViewType. On index 2, refreshInputState
    /// shows the input bar and RefreshCommonChatState sizes the one-to-one chat list.
    /// </summary>
    private Controller mCtrlFriend;
    /// <summary>
    /// Snapshots rebuilt from FriendModel by UpdateApplyList, UpdateBlackFriendList and
    /// UpdateFriendList. RenerFriendItem indexes straight into them, so they must be rebuilt before
    /// the friend list's numItems is set.
    /// </summary>
    private List<FriendData> applyList = new List<FriendData>();
    private List<FriendData> blackList = new List<FriendData>();
    private List<FriendData> friendList = new List<FriendData>();

    /// <summary>
    /// 防头粗消息最近发送时间
    /// </summary>
    private Dictionary<ChannelType, int> pastTimes = new Dictionary<ChannelType, int>();

    /// <summary>
    /// Cooldown countdown started by LimitedToSpeak. Only one runs at a time: an earlier one is
    /// stopped before a new one is created.
    /// </summary>
    private FixedTimer waitTimer;
    /// <summary>
    /// Repeating timer restarted on every send. Each tick advances every pastTimes entry that is
    /// not -1.
    /// </summary>
    private FixedTimer pastTimer;
    /// <summary>
    /// While false, the next render of a list's last row marks its messages read even when the list
    /// is not at the bottom. OnScrollPanel sets it to true; a real tab click or opening a friend
    /// chat through SaveFriendChat sets it back to false.
    /// </summary>
    private bool hasNewMsg;
    /// <summary>
    /// Guards the long-press start handler so a second start before release is ignored; the release
    /// handler resets it to 0.
    /// </summary>
    private int start_record_count;

    #region 聊天

    private int mChatFriendId; //当前我聊天的好友ID
    #endregion

    #region 聊天频道

    //最后选择的下拉框索引不包含附近
    private int last_cb_channel = 2;

    //当前发送信息的频道
    private ChannelType sendChannelType = ChannelType.LOCAL_WORLD;

    #endregion

    //显示的消息列表(all频道),合并
    private List<ChatData> mDataList = new List<ChatData>();

    /// <summary>
    /// Set to 1 when the session list shows an applications entry at row 0, and 0 otherwise.
    /// RenderFriendMsgItem subtracts it to turn a row number into a session index.
    /// </summary>
    private int mBeginIndex = 0;

    /// <summary>
    /// Mail page helper built in Init over the same window. AddListener and RemoveListener add and
    /// remove its listeners alongside this class's own.
    /// </summary>
    private MailView mMailView;

    public override string name
    {
        get { return "ChatSystemWindow"; }
    }

    public override string Package
    {
        get { return "UI_Chat"; }
    }

    /// <summary>
    /// A new list is built on every read, so a caller can keep or change the result without
    /// affecting later reads.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> ret = new List<string>();
            ret.Add("UI_Common");
            ret.Add("UI_Public");
            return ret;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    /// <summary>
    /// Every channel starts at -1 in pastTimes, which both the send timer and LimitedToSpeak treat
    /// as no cooldown running. Keys that already exist are left as they are.
    /// </summary>
    public override void Init()
    {
        for (int i = 0; i < Enum.GetValues(typeof(ChannelType)).Length; i++)
        {
            ChannelType channelType = (ChannelType) Enum.GetValues(typeof(ChannelType)).GetValue(i);
            if (!pastTimes.ContainsKey(channelType))
            {
                pastTimes.Add(channelType, -1);
            }
        }

        window = getUiWindow<UI_ChatSystemWindow>();
        ScreenNotchCtrl.FixNotch(window, true);
        mCtrlSystem = window.m_ctrl_system;

        //btn
        window.m_btn_back.onClick.Add(hide);
        // Both the back and arrow buttons go through hide, so its battle, extended-window and mail
        // checks apply to both.
        window.m_btn_arrow.onClick.Add(hide);
        window.m_list_btns.onClickItem.Add(onClickBtns);
        window.m_btn_mail.onClick.Add(onClickMail);
        window.m_btn_settle.onClick.Add(onClickSettle);
        window.m_btn_clan_join.onClick.Add(onClickClanJoin);
        window.m_btn_team_join.onClick.Add(onClickTeamJoin);

        //回归按钮
        window.m_btn_msg.onClick.Add(onClickFriend);
        // The three friend sub-buttons share one handler, which branches on the clicked
        // component's name.
        window.m_btn_contact.onClick.Add(onClickFriend);
        window.m_btn_search.onClick.Add(onClickFriend);
        window.m_cnt_search_id.m_input_id.onFocusIn.Add(onClickSearchFocusIn);
        window.m_cnt_search_id.m_input_id.onFocusOut.Add(onClickSearchFocusOut);


        //好友内窗口切换
        window.m_btn_f_back.onClick.Add(OnFriendMsgBack);
        mCtrlFriend = window.m_ctrl_friend;
        mCtrlFriend.selectedIndex = 1;

        //聊天系统 -私聊
        window.m_list_friend_msg.itemProvider = GetFriendMsgListItemResource;
        window.m_list_friend_msg.itemRenderer = RenderFriendAndRobotMsgItem;
        window.m_list_friend_msg.numItems = 0;

        //聊天系统 - 好友
        window.m_list_friend.itemRenderer = RenerFriendItem;
        window.m_list_friend.numItems = 0;

        // One-to-one chat reuses the public channel provider and renderer. Both read CurChannel,
        // which is FRIEND while a friend chat is open, and then take messages from FriendMsg for
        // mChatFriendId.
        window.m_list_friend_chat.itemProvider = GetListItemResource;
        window.m_list_friend_chat.itemRenderer = RenderCommonChatItem;
        window.m_list_friend_chat.onClickItem.Add(OnClickCommonChatItem);
        window.m_list_friend_chat.scrollPane.onScroll.Add(OnScrollPanel);
        // Runs after mCtrlFriend and the friend lists are wired, because it writes that controller
        // and sets numItems on those lists.
        UpdateFriendViewState(FriendViewType.Session);

        //输入
        window.m_btn_send.onClick.Add(onClickMsg);
        // Send and emoji buttons share onClickMsg, which branches on the sender's name.
        window.m_btn_emoticon.onClick.Add(onClickMsg);
        window.m_btn_del_content.onClick.Add(onClickClearContent);
        //有新消息
        window.m_btn_newMsg.onClick.Add(OnReadNewMsg);

        window.m_cnt_input.onFocusIn.Add(onClickMsgFocusIn);
        window.m_cnt_input.onFocusOut.Add(onClickMsgFocusOut);
        window.m_cnt_input.m_input_content.onChanged.Add(onChange);
        window.m_cnt_input.m_input_content.emojies = WindowManager.Instance.Emojis;
        // Runs once so the clear button's visibility and ChatModel.SendContent match the initial
        // input text.
        onChange();


        //聊天系统 - 公共频道
        window.m_list_common_chat.itemProvider = GetListItemResource;
        window.m_list_common_chat.itemRenderer = RenderCommonChatItem;
        window.m_list_common_chat.onClickItem.Add(OnClickCommonChatItem);
        window.m_list_common_chat.scrollPane.onScroll.Add(OnScrollPanel);
        window.m_list_common_chat.numItems = 0; //设置列表条目数等于选中对象的消息数
        mCtrlChatList = window.m_ctrl_chat_list; //显示左右占位符与列表
        mCtrlChatList.selectedIndex = 0; //显示无信息
        // Built only after the lists and controllers above are wired.
        mMailView = new MailView(window, this);
        // Changing the combo box changes only the send channel and the input state, not the tab
        // being viewed; see OnSwitchChannel.
        window.m_cnt_input.m_cb_chat.onChanged.Add(OnSwitchChannel);
        InitRedDot();
        InitAudio();
    }

    /// <summary>
    /// Binds three buttons' red points to numeric ids. onClickFriend, OnFriendMsgBack and
    /// RenderCommonChatItem later clear two of these same ids directly through RedDotManager.
    /// </summary>
    private void InitRedDot()
    {
        RegisterRedDot(601, window.m_btn_msg.m_redpoint);
        RegisterRedDot(602, window.m_btn_contact.m_redpoint);
        RegisterRedDot(701, window.m_btn_mail.m_redpoint);
    }


    /// <summary>
    /// Picks one of three presentations. With the extended window setting on and no battle, it
    /// moves m_ctrl_is_pc to 1, notifies 1 and resizes the native window to 1750 by 720. In battle,
    /// a window already at that width is only notified. Otherwise, and whenever the setting is off,
    /// it uses index 0, notifies 0 and plays the show transition.
    /// </summary>
    private void show()
    {
        if (HotSingleton<SettingModel>.Ins.IsExtendWindow())
        {
            if (!HotSingleton<SettingModel>.Ins.returnIsBattle())
            {
                window.m_ctrl_is_pc.selectedIndex = 1;
                EventID.CHAT_WINDOW_STATUS.gameEventNotifyAll(1);
                SDKManager.Ins.SetWindowSize(1750, 720, 1, 1);
            }
            else
            {
                if (IsExtend())
                {
                    EventID.CHAT_WINDOW_STATUS.gameEventNotifyAll(1);
                }
                else
                {
                    window.m_ctrl_is_pc.selectedIndex = 0;
                    EventID.CHAT_WINDOW_STATUS.gameEventNotifyAll(0);
                    Transition trans = window.GetTransition("show");
                    // Returning while the transition is still playing keeps a second call from
                    // restarting the animation.
                    if (trans.playing)
                    {
                        return;
                    }

                    trans.Play();
                }
            }
        }
        else
        {
           
            window.m_ctrl_is_pc.selectedIndex = 0;
            EventID.CHAT_WINDOW_STATUS.gameEventNotifyAll(0);
            Transition trans = window.GetTransition("show");
            if (trans.playing)
            {
                return;
            }

            trans.Play();
        }
       
    }

    /// <summary>
    /// In the extended layout the window is never closed here: outside battle it only restores the
    /// native window size, and in battle it does nothing. Otherwise nothing happens while
    /// m_ctrl_mail is on index 1, and the hide transition closes the window through OnClickClose
    /// once the transition completes.
    /// </summary>
    private void hide()
    {
        if (IsExtend())
        {
            if (HotSingleton<SettingModel>.Ins.returnIsBattle())
            {
                return;
            }
            else
            {
               
                SDKManager.Ins.ResetWindowSize();
            }
            return;
        }

        if (window.m_ctrl_mail.selectedIndex == 1)
        {
            return;
        }

        Transition trans = window.GetTransition("hide");
        if (trans.playing)
        {
            return;
        }

        trans.Play(OnClickClose);
    }

    /// <summary>
    /// The three friend list events share UpdateChatSystemView, and both content updates and filter
    /// changes rebuild the public list through UpdateCommonChatContent. RemoveListener must remove
    /// each of these pairs with the same delegate.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.FRIEND_INFO_LIST, UpdateChatSystemView);
        EventDispatcher.AddEventListener(EventID.FRIEND_APPLY_LIST, UpdateChatSystemView);
        EventDispatcher.AddEventListener(EventID.FRIEND_BLACK_LIST, UpdateChatSystemView);
        EventDispatcher.AddEventListener(EventID.CHAT_SEND_MSG, OnSend);
        EventDispatcher.AddEventListener(EventID.CHAT_UPDATE_COMMON_CONTENT, UpdateCommonChatContent);
        EventDispatcher.AddEventListener<string>(EventID.CHAT_CONTENT_INPUT, RefreshInputContent);
        EventDispatcher.AddEventListener<string>(EventID.CHAT_Set_INPUT, SetInputEmojiContent);
        EventDispatcher.AddEventListener<string>(EventID.CHAT_SEND_LINK_MSG, SendLinkMsg);
        EventDispatcher.AddEventListener(EventID.CHAT_FLITER_CHANGE, UpdateCommonChatContent);
        mMailView?.AddListener();
    }

    /// <summary>
    /// Removes the same handlers in the same order and calls the base last, the reverse of
    /// AddListener.
    /// </summary>
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.FRIEND_INFO_LIST, UpdateChatSystemView);
        EventDispatcher.RemoveEventListener(EventID.FRIEND_APPLY_LIST, UpdateChatSystemView);
        EventDispatcher.RemoveEventListener(EventID.FRIEND_BLACK_LIST, UpdateChatSystemView);
        EventDispatcher.RemoveEventListener(EventID.CHAT_SEND_MSG, OnSend);
        EventDispatcher.RemoveEventListener(EventID.CHAT_UPDATE_COMMON_CONTENT, UpdateCommonChatContent);
        EventDispatcher.RemoveEventListener<string>(EventID.CHAT_CONTENT_INPUT, RefreshInputContent);
        EventDispatcher.RemoveEventListener<string>(EventID.CHAT_Set_INPUT, SetInputEmojiContent);
        EventDispatcher.RemoveEventListener<string>(EventID.CHAT_SEND_LINK_MSG, SendLinkMsg);
        EventDispatcher.RemoveEventListener(EventID.CHAT_FLITER_CHANGE,UpdateCommonChatContent);
        mMailView?.RemoveListener();
        base.RemoveListener();
    }

    /// <summary>
    /// Works out the tab from the arguments: data[0] is a channel (999 selects mail), data[1] a
    /// friend sub-page index and data[2] a player to chat with. With no arguments, the tab kept in
    /// ChatModel.SystemId from the last visit is used again. The chosen tab then drives the combo
    /// box, the input bar and the list, and the window animates in through show.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Resets the speak state and restores the combo box to the last channel picked while
        // viewing All; SetSwitchChannel may override this below.
        window.m_cnt_input.m_ctrl_speak.selectedIndex = 1;
        window.m_cnt_input.m_cb_chat.selectedIndex = last_cb_channel;

        ChannelType channelIndex = ChannelType.FRIEND;
        if (data != null && data.Length > 0)
        {
            channelIndex = (ChannelType)data[0];
            // The cast works whether the caller boxed a ChannelType or an int, since the runtime
            // allows unboxing between an enum and its underlying type.
            if ((int)data[0] == 999)
            {
                HotSingleton<ChatModel>.Ins.SystemId = ChatSelectType.Chat_Mail;
            }
            else
            {
                HotSingleton<ChatModel>.Ins.SystemId = getSystemIdByChannel(channelIndex);
            }
        }

        // The Camp tab is only kept while ChiefModel reports the player in a tribe. For example, a
        // saved Chat_Camp with no tribe becomes Chat_All, so CurChannel becomes ALL.
        HotSingleton<ChatModel>.Ins.SystemId =
            !ChiefModel.Ins.CheckInTribe() && HotSingleton<ChatModel>.Ins.SystemId == ChatSelectType.Chat_Camp
                ? ChatSelectType.Chat_All
                : HotSingleton<ChatModel>.Ins.SystemId;
        HotSingleton<ChatModel>.Ins.CurChannel = getChannelBySystemId(HotSingleton<ChatModel>.Ins.SystemId);
        ChannelType curChannel = HotSingleton<ChatModel>.Ins.CurChannel;
        // Each listed channel sets the tab index to its ChatSelectType value and syncs the tab
        // list. HORN opens the separate chat window and returns before SetSwitchChannel. Mail
        // opens the mail page and carries on. Any other channel returns right after show.
        switch (curChannel)
        {
            case ChannelType.FRIEND:
            case ChannelType.TEAM:
            case ChannelType.CLAN:
            case ChannelType.WORLD:
            case ChannelType.NEARBY:
            case ChannelType.SYSTEM:
            case ChannelType.RUMOR:
            case ChannelType.REMIND:
            case ChannelType.ALL:
            case ChannelType.LOCAL_WORLD:
            case ChannelType.CAMP:
                mCtrlSystem.selectedIndex = (int)getSystemIdByChannel(curChannel);
                window.m_list_btns.selectedIndex = mCtrlSystem.selectedIndex;
                break;
            case ChannelType.HORN:
                WindowManager.Instance.Open<ChatWindow>(ChannelType.HORN);
                show();
                return;
            case ChannelType.Mail:
                onClickMail();
                show();
                break;
            default:
                if((int)data[0] == 999)
                    onClickMail();
                show();
                return; 
        }

        SetSwitchChannel(HotSingleton<ChatModel>.Ins.SystemId);
        // The friends tab asks the friend proxy for the application, black and friend lists.
        // UpdateChatSystemView, registered for the three friend list events, redraws the current
        // sub-page when they fire.
        if (HotSingleton<ChatModel>.Ins.CurChannel == ChannelType.FRIEND)
        {
            HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendApplyList();
            HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendBlackList();
            HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendInfoList();
            mCtrlSystem.selectedIndex = 1;
            if (data != null && data.Length == 2)
            {
                int selectIndex = (int)data[1];
                // Sub-page 0 is replaced by 1, so arguments (FRIEND, 0) open the same page as
                // (FRIEND, 1).
                selectIndex = selectIndex == 0 ? 1 : selectIndex;
                mCtrlFriend.selectedIndex = selectIndex;
            }
            else if (data != null && data.Length == 3)
            {
                // Opening a chat with a given player clears that friend's stored messages,
                // requests fresh FRIEND history, saves the session and enters the chat page, in
                // the same order SaveFriendChat uses.
                UpdateFriendViewState(FriendViewType.FriendChat);
                var friend = data[2] as SimplePlayerInfo;
                if (friend != null)
                {
                    DelFriendChatMessage(friend.RoleId);
                    HotSingleton<ProxyMgr>.Ins.chatProxy.ReqChatList((int) ChannelType.FRIEND, friend.RoleId);
                    HotSingleton<ChatModel>.Ins.SaveFriendChat(friend.RoleId);
                    BeganToFriendChat(friend.RoleId, friend.RoleName);
                }
            }
            else if (mCtrlFriend.selectedIndex == 2)
            {
                // If the friends tab was left on sub-page 2 and no player is given, the session
                // list is shown instead.
                UpdateFriendViewState(FriendViewType.Session);
            }

            refreshInputState((ChatSelectType) mCtrlSystem.selectedIndex);
        }
        else
        {
            refreshInputState((ChatSelectType) mCtrlSystem.selectedIndex);
            RefreshCommonChatState(HotSingleton<ChatModel>.Ins.CurChannel);
        }
        show();
        // Hides the tab list child named campBtn each time Show reaches its end.
        window.m_list_btns.GetChild("campBtn").visible = false;
    }


    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// Stops both timers so their callbacks no longer touch pastTimes or the input field, then
    /// empties the cached lists.
    /// </summary>
    public override void OnDestroy()
    {
        if (pastTimer != null)
        {
            pastTimer.Stop();
            pastTimer = null;
        }

        if (waitTimer != null)
        {
            waitTimer.Stop();
            waitTimer = null;
        }

        applyList?.Clear();
        blackList?.Clear();
        friendList?.Clear();
        pastTimes?.Clear();
        base.OnDestroy();
    }

    //============================================好友======================================

    private void UpdateChatSystemView()
    {
        // Only the friends tab reacts to the friend list events, by redrawing its current
        // sub-page; every other channel case is empty.
        switch (HotSingleton<ChatModel>.Ins.CurChannel)
        {
            case ChannelType.FRIEND:
                UpdateFriendViewState((FriendViewType) mCtrlFriend.selectedIndex);
                break;
            case ChannelType.TEAM:
                break;
            case ChannelType.CLAN:
                break;
            case ChannelType.WORLD:
                break;
            case ChannelType.NEARBY:
                break;
            case ChannelType.SYSTEM:
                break;
            case ChannelType.RUMOR:
                break;
            case ChannelType.HORN:
                break;
            case ChannelType.LOOP:
                break;
            case ChannelType.CURRENT:
                break;
            case ChannelType.REMIND:
                break;
        }
    }

    /// <summary>
    /// Puts the friends tab on the given sub-page and refills it. Each case rebuilds its lists
    /// before setting numItems, because the renderer indexes those lists. The Friend page lists
    /// applications first and then friends: 2 applications and 3 friends give 5 rows, and row 3
    /// renders friendList[1].
    /// </summary>
    private void UpdateFriendViewState(FriendViewType selectIndex)
    {
        // A value of 0 is treated as Friend before it is written to the controller.
        selectIndex = selectIndex == 0 ? FriendViewType.Friend : selectIndex;

        mCtrlFriend.selectedIndex = (int) selectIndex;
        SetTipNoFriend();
        window.m_list_friend.numItems = 0;
        switch (selectIndex)
        {
            case FriendViewType.Session:
                RefreshFriendChat(); //聊天会话
                refreshInputState((ChatSelectType) mCtrlSystem.selectedIndex);
                break;
            case FriendViewType.Friend:
                UpdateApplyList();
                UpdateFriendList();
                window.m_list_friend.numItems = applyList.Count + friendList.Count; //列表数量
                refreshInputState((ChatSelectType) mCtrlSystem.selectedIndex);
                break;
            case FriendViewType.FriendChat:
                window.m_ctrl_input.selectedIndex = 1; //显示发送输入框
                window.m_cnt_input.m_ctrl_txt.selectedIndex = 3; //展示缺省文字
                break;
            case FriendViewType.FriendApply:
                UpdateApplyList(); //申请
                window.m_list_friend.numItems = applyList.Count; //列表数量
                break;
            case FriendViewType.FriendBlack:
                UpdateBlackFriendList(); //黑名单
                window.m_list_friend.numItems = blackList.Count; //列表数量
                break;
        }
    }

    /// <summary>
    /// Copies every friend from FriendModel and puts online players before offline ones. The
    /// comparison returns 0 for two players with the same online state, so it sets no order within
    /// each group.
    /// </summary>
    private void UpdateFriendList()
    {
        friendList.Clear();
        foreach (var friend in HotSingleton<FriendModel>.Ins.FriendDic)
        {
            FriendData data = new FriendData(friend.Value);
            friendList.Add(data);
        }

        if (friendList.Count > 1)
        {
            friendList.Sort((A, B) =>
            {
                if (A.RoleInfo.Online != B.RoleInfo.Online)
                {
                    return A.RoleInfo.Online ? -1 : 1;
                }

                return 0;
            });
        }
    }

    private void UpdateBlackFriendList()
    {
        blackList?.Clear();
        foreach (var friend in HotSingleton<FriendModel>.Ins.BlackDic)
        {
            FriendData data = new FriendData(friend.Value);
            blackList.Add(data);
        }
    }

    //打开申请列表
    private void OpenApplyList()
    {
        UpdateFriendViewState(FriendViewType.FriendApply);
    }

    /// <summary>
    /// Renders one friend list row for the current sub-page. On Friend, rows below applyList.Count
    /// are applications with accept and refuse buttons, and later rows are friends. FriendApply
    /// shows only applications, and FriendBlack shows black-listed players with a remove button.
    /// Button data carries the SimplePlayerInfo that the click handlers pass to the friend proxy.
    /// </summary>
    private void RenerFriendItem(int index, GObject itemObj)
    {
        var item = itemObj as UI_ComFriendItem;
        var txt_name = item.m_txt_name;
        var txt_level = item.m_txt_level;
        var txt_desc = item.m_txt_desc;
        var cnt_head = item.m_cnt_head;
        var btn_apply = item.m_btn_apply;
        var btn_refuse = item.m_btn_refuse;
        var btn_del = item.m_btn_del;
        var btn_more = item.m_btn_more;
        var state_ctrl = item.m_ctrl_state;

        // Tooltip, data and badge are reset first because list rows are reused; only friend rows
        // set a tooltip, which holds the role id.
        item.tooltips = "";
        item.data = null;

        FriendData data = null;
        SimplePlayerInfo playerInfo = null;
        item.m_btn_reddot.visible = false;
        switch (mCtrlFriend.selectedIndex)
        {
            case (int)FriendViewType.Friend:
                if (index < applyList.Count) //申请
                {
                    item.grayed = false;
                    data = applyList[index];
                    playerInfo = data.RoleInfo;
                    state_ctrl.selectedIndex = 0;
                    if (!string.IsNullOrEmpty(playerInfo.MarkName))
                    {
                        txt_name.text = playerInfo.MarkName;
                    }
                    else
                    {
                        txt_name.text = playerInfo.RoleName;
                    }

                    // The application's millisecond timestamp becomes a DateTime and is shown in
                    // its default string form.
                    DateTime gameTime = Utils.StampToDateTime(data.ApplyCreateTimeMillis);
                    txt_desc.text = gameTime.ToString();
                    btn_apply.data = playerInfo;
                    btn_apply.onClick.Add(onClickBtnAgree);
                    btn_refuse.data = playerInfo;
                    btn_refuse.onClick.Add(onClickBtnRefuse);
                    btn_more.visible = false;
                    item.m_ctrl_gray.selectedIndex = playerInfo.Online ? 0 : 1;
                }
                else //好友
                {
                    data = friendList[index - applyList.Count];
                    playerInfo = data.RoleInfo;
                    state_ctrl.selectedIndex = 1;
                    if (!string.IsNullOrEmpty(playerInfo.MarkName))
                    {
                        txt_name.text = playerInfo.MarkName;
                    }
                    else
                    {
                        txt_name.text = playerInfo.RoleName;
                    }

                    item.tooltips = playerInfo.RoleId.ToString();
                    item.grayed = !playerInfo.Online;
                    // Offline and online friends both open the chat when the touch area is hit;
                    // only the description text differs.
                    if (!playerInfo.Online)
                    {
                        txt_desc.text = FGUIUtils.GetStringByLangID(520160);
                        item.m_btn_touch.data = data.RoleInfo;
                        item.m_btn_touch.onClick.Add(SaveFriendChat);
                    }
                    else
                    {
                        txt_desc.text = "";
                        item.m_btn_touch.data = data.RoleInfo;
                        item.m_btn_touch.onClick.Add(SaveFriendChat);
                    }

                    btn_more.visible = true;
                    ////未读数量
                    int unReadCount = HotSingleton<ChatModel>.Ins.GetFriendUnReadMsgCount(playerInfo.RoleId);
                    // Unread counts are capped at 100 for display, so 250 unread shows 100, and a
                    // count of 0 hides the badge.
                    unReadCount = unReadCount > 100 ? 100 : unReadCount;
                    item.m_btn_reddot.visible = unReadCount == 0 ? false : true;
                    item.m_btn_reddot.text = unReadCount.ToString();
                }

                break;
            case (int)FriendViewType.FriendApply:
                data = applyList[index];
                playerInfo = data.RoleInfo;
                state_ctrl.selectedIndex = 0;
                if (!string.IsNullOrEmpty(playerInfo.MarkName))
                {
                    txt_name.text = playerInfo.MarkName;
                }
                else
                {
                    txt_name.text = playerInfo.RoleName;
                }

                DateTime gameTime2 = Utils.StampToDateTime(data.ApplyCreateTimeMillis);
                txt_desc.text = gameTime2.ToString();
                btn_apply.data = playerInfo;
                btn_apply.onClick.Add(onClickBtnAgree);
                btn_refuse.data = playerInfo;
                btn_refuse.onClick.Add(onClickBtnRefuse);
                btn_more.visible = false;
                item.m_ctrl_gray.selectedIndex = playerInfo.Online ? 0 : 1;
                break;
            case (int)FriendViewType.FriendBlack:
                data = blackList[index];
                playerInfo = data.RoleInfo;
                state_ctrl.selectedIndex = 2;
                if (!string.IsNullOrEmpty(playerInfo.MarkName))
                {
                    txt_name.text = playerInfo.MarkName;
                }
                else
                {
                    txt_name.text = playerInfo.RoleName;
                }

                if (!playerInfo.Online)
                {
                    txt_desc.text = FGUIUtils.GetStringByLangID(520160);
                }
                else
                {
                    txt_desc.text = "";
                }

                btn_del.data = playerInfo;
                btn_del.onClick.Add(onClickBtnRemove);
                btn_more.visible = false;
                item.m_ctrl_gray.selectedIndex = playerInfo.Online ? 0 : 1;
                break;
        }

        item.data = data.RoleInfo;
        // Any row that resolved a player gets the level text and a head button, and a click on its
        // head opens the role card.
        if (data != null)
        {
            txt_level.text = FGUIUtils.GetColorOnlyLevelStr(playerInfo.Level,playerInfo.Transmigration);
            HeadButton head = new HeadButton(cnt_head, playerInfo);
            cnt_head.onClick.Add(onClickRoleCardButton);
            btn_more.touchable = false;
        }
      
    }
    /// <summary>
    /// When FriendModel has pending applications, row 0 is an applications entry that shows their
    /// count and opens the apply sub-page, and mBeginIndex becomes 1 so the later rows shift down
    /// by one. With no applications, every row is a session row and mBeginIndex stays 0.
    /// </summary>
    private void RenderFriendAndRobotMsgItem(int index,GObject itemObj){
       mBeginIndex = 0;
        if(HotSingleton<FriendModel>.Ins.ApplyFriendNum()>0){
            if(index == 0){
                var item = itemObj as UI_ComFriendRobot;
                item.m_ctrl_robot.selectedIndex=0;
                item.m_btn_reddot.title = HotSingleton<FriendModel>.Ins.ApplyFriendNum().ToString();
                item.onClick.Add(OpenApplyList);
            }else{
                mBeginIndex = 1;
                RenderFriendMsgItem(index,itemObj);
            }
        } else{
            RenderFriendMsgItem(index,itemObj);
        }
    }
    //聊天系统 - 好友 - 消息
   
    private void RenderFriendRobotMsgItem(int index,GObject itemObj){
        var item = itemObj as UI_ComFriendRobot;
         item.m_ctrl_robot.selectedIndex=1;
        item.m_txt_desc.text = "";
        int robotId = 1;
        if (HotSingleton<ChatModel>.Ins.FriendMsg.ContainsKey(robotId))
        {
            List<ChatData> datas = HotSingleton<ChatModel>.Ins.FriendMsg[robotId];
            if (datas != null && datas.Count > 0 && datas[datas.Count - 1] != null)
            {
                ChatData chat = datas[datas.Count - 1];
                item.m_txt_desc.text = chat.Content;
                item.tooltips = robotId.ToString();
                item.m_txt_name.text = chat.RoleInfo.RoleName;
                new HeadButton(item.m_cnt_head, chat.RoleInfo);
                item.data = chat.RoleInfo;
                item.onClick.Add(OnClickFriendMsgItem);
            }
        }
    }
    /// <summary>
    /// Maps a session row to a friend. After the applications offset is removed, the first
    /// FriendTopMsg.Count rows are pinned friends in the dictionary's value order, and the rest
    /// index into FriendsUnTopMsg. With an applications row, 2 pinned friends and row 4, the index
    /// becomes 3, and 3 - 2 = 1 selects FriendsUnTopMsg[1]. A friend missing from FriendModel has
    /// its session deleted, which resizes the list.
    /// </summary>
    private void RenderFriendMsgItem(int index, GObject itemObj)
    {
          var item = itemObj as UI_ComFriendMsgItem;
        // Resets the row's own horizontal scroll because rows are reused.
        item.scrollPane.ScrollLeft(50, true);
        SetRedDotByItem(item.m_btn_reddot, false, 0);
        // The delete and pin buttons drop their old listeners first; without this, a recycled row
        // would stack one more onClick handler on each render.
        item.m_btn_del.RemoveEventListeners();
        item.m_btn_top.RemoveEventListeners();

        int topCount = HotSingleton<ChatModel>.Ins.FriendTopMsg.Count;
        List<int> topList = HotSingleton<ChatModel>.Ins.FriendTopMsg.Values.ToList();
         int friendId = 0;
        PBFriendInfo data = null;
        index = index - mBeginIndex;
        if (index < topCount)
        {
            friendId = topList[index];
            data = HotSingleton<FriendModel>.Ins.GetFriendByRoleId(friendId);
            if (data == null)
            {
                DelFriendChatMessage(friendId);
                return;
            }
            // Pinned rows get the 520386 title and unpinned rows get 520385.
            // SetTopFriendChatMessage compares the title with the 520385 text to decide whether a
            // click pins or unpins.
            item.m_btn_top.title = FGUIUtils.FormatStringByLangID(520386);
            item.m_btn_top.data = friendId;
            item.m_btn_top.onClick.Add(SetTopFriendChatMessage); //置顶
        }
        else
        {
            index = index - topCount;
            if (index < HotSingleton<ChatModel>.Ins.FriendsUnTopMsg.Count)
            {
                friendId = HotSingleton<ChatModel>.Ins.FriendsUnTopMsg[index];
                data = HotSingleton<FriendModel>.Ins.GetFriendByRoleId(friendId);
                if (data == null)
                {
                    DelFriendChatMessage(friendId);
                    return;
                }
                item.m_btn_top.title = FGUIUtils.FormatStringByLangID(520385);
                item.m_btn_top.data = friendId;
                item.m_btn_top.onClick.Add(SetTopFriendChatMessage); //置顶
            }
        }

        if (data != null)
        {
            // A new SimplePlayerInfo built from the friend's role info becomes the row data.
            // onClickRoleCardButton reads it through the more button's parent, and SaveFriendChat
            // reads it from the touch button.
            SimplePlayerInfo playerInfo = new SimplePlayerInfo(data.RoleInfo);
            item.data = playerInfo;
            item.tooltips = friendId.ToString();
            item.m_btn_more.onClick.Add(onClickRoleCardButton);
            SetRedDotByItem(item.m_btn_reddot, true,
                HotSingleton<ChatModel>.Ins.GetFriendUnReadMsgCount(friendId)); //未读数量
            item.m_btn_del.data = friendId;
            item.m_btn_del.onClick.Add(onClickBtnDel);
            item.grayed = !data.RoleInfo.Online;
            HeadButton head = new HeadButton(item.m_cnt_head, data.RoleInfo);
            item.m_txt_level.text = FGUIUtils.GetColorOnlyLevelStr(data.RoleInfo.Level, data.RoleInfo.Transmigration);
            if (!string.IsNullOrEmpty(data.RoleInfo.MarkName))
            {
                item.m_txt_name.text = data.RoleInfo.MarkName;
            }
            else
            {
                item.m_txt_name.text = data.RoleInfo.RoleName;
            }

            item.m_txt_desc.text = "";
            item.m_btn_touch.data = playerInfo;
            item.m_btn_touch.onClick.Add(SaveFriendChat);
            // The preview line is the content of the last stored message for this friend, or stays
            // empty when there is none.
            if (HotSingleton<ChatModel>.Ins.FriendMsg.ContainsKey(friendId))
            {
                List<ChatData> datas = HotSingleton<ChatModel>.Ins.FriendMsg[friendId];
                if (datas != null && datas.Count > 0 && datas[datas.Count - 1] != null)
                {
                    ChatData chat = datas[datas.Count - 1];
                    item.m_txt_desc.text = chat.Content; //信息
                }
            }
        }
        else
        {
            Log.Zero1("消息会话数据有误！！");
        }
    }

    private void UpdateApplyList()
    {
        applyList?.Clear();

        foreach (var item in HotSingleton<FriendModel>.Ins.ApplyDic)
        {
            FriendData data = new FriendData(item.Value);
            applyList.Add(data);
        }
    }


    /// <summary>
    /// Resets the session list to zero rows, then sets one extra row when there are pending
    /// applications plus one row per entry in FriendsOnChat. For example, 2 applications and 4
    /// sessions give 5 rows.
    /// </summary>
    private void RefreshFriendChat()
    {
        UpdateApplyList();
        int topCount = HotSingleton<ChatModel>.Ins.FriendTopMsg.Count;
        int applyFriendNum=HotSingleton<FriendModel>.Ins.ApplyFriendNum();
        window.m_list_friend_msg.numItems = 0;
        int listCount=0;
        if(applyFriendNum>0){
            listCount=1;
        }
        window.m_list_friend_msg.numItems = listCount + HotSingleton<ChatModel>.Ins.FriendsOnChat.Count; 
        SetTipNoFriend();
    }

    /// <summary>
    /// Starts a chat with the player stored on the clicked row. Unlike SaveFriendChat, it does not
    /// clear messages or request history.
    /// </summary>
    private void OnClickFriendMsgItem(EventContext context)
    {
        var item = context.sender as GComponent;
        SimplePlayerInfo player = item.data as SimplePlayerInfo;
        if (player != null)
        {
            BeganToFriendChat(player.RoleId, player.RoleName);
        }
    }


    /// <summary>
    /// Opens a one-to-one chat from a touch area: it clears local messages for that friend, asks
    /// the chat proxy for FRIEND history, saves the session in ChatModel and shows the chat page.
    /// hasNewMsg is cleared so the first render of the last message marks the conversation read.
    /// </summary>
    private void SaveFriendChat(EventContext context)
    {
        hasNewMsg = false;
        var item = context.sender as GLoader;
        SimplePlayerInfo player = item.data as SimplePlayerInfo;
        if (player == null)
            return;
        DelFriendChatMessage(player.RoleId);
        HotSingleton<ProxyMgr>.Ins.chatProxy.ReqChatList((int) ChannelType.FRIEND, player.RoleId);
        HotSingleton<ChatModel>.Ins.SaveFriendChat(player.RoleId);
        BeganToFriendChat(player.RoleId, player.RoleName);
    }

    /// <summary>
    /// Row 0 uses a separate resource only while applications are pending, matching the layout in
    /// RenderFriendAndRobotMsgItem and the extra row counted by RefreshFriendChat.
    /// </summary>
    private string GetFriendMsgListItemResource(int index)
    {
        if(HotSingleton<FriendModel>.Ins.ApplyFriendNum()>0){
               if(index == 0){
                return "ui://feg8ydt6m76v22";}
                else{
                    return "ui://feg8ydt6m76v24";
                }
        } else{
           return "ui://feg8ydt6m76v24";
        }
       
    }

    //============================================聊天功能 聊天信息 ======================================

    //子窗口切换
    private void onClickFriend(EventContext context)
    {
        // Branches on the clicked component's name. The message button shows sessions, the contact
        // button shows the friend list after requesting fresh data, and search sends the typed id
        // to the player lookup, or restores the placeholder when the field is empty. The input bar
        // is refreshed afterwards in every case.
        var item = context.sender as GComponent;
        if (item.name == "btn_msg")
        {
            //点击
            HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendApplyList();
            UpdateFriendViewState(FriendViewType.Session);
            // Red point 601 is the one InitRedDot bound to the message button.
            RedDotManager.Ins.SetRedDotValue(601, false);
        }
        else if (item.name == "btn_contact")
        {
            HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendInfoList();
            HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendApplyList();
            UpdateFriendViewState(FriendViewType.Friend);
            RedDotManager.Ins.SetRedDotValue(602, false);
        }
        else if (item.name == "btn_search")
        {
            var idStr = window.m_cnt_search_id.m_input_id.text;
            if (string.IsNullOrEmpty(idStr))
            {
                window.m_cnt_search_id.m_ctrl_txt.selectedIndex = 0;
            }
            else
            {
                HotSingleton<ProxyMgr>.Ins.thingProxy.ReqSearchPlayerInfo(idStr, 0);
            }
        }

        refreshInputState((ChatSelectType) mCtrlSystem.selectedIndex);
    }

    //搜索ID的
    private void onClickSearchFocusIn()
    {
        // Focusing switches the search box to its typing state and clears the old text; leaving it
        // with nothing typed restores the placeholder.
        window.m_cnt_search_id.m_ctrl_txt.selectedIndex = 1;
        window.m_cnt_search_id.m_input_id.text = "";
    }

    private void onClickSearchFocusOut()
    {
        if (string.IsNullOrEmpty(window.m_cnt_search_id.m_input_id.text))
        {
            window.m_cnt_search_id.m_ctrl_txt.selectedIndex = 0;
        }
    }

    //信息卡
    private void onClickRoleCardButton(EventContext context)
    {
        // Stopping propagation keeps a click on the head or more button from also firing the row's
        // own click. The player is read from the button's parent, the row whose data holds a
        // SimplePlayerInfo.
        context.StopPropagation();
        GComponent cell = context.sender as GComponent;
        SimplePlayerInfo simpleInfo = cell?.parent.data as SimplePlayerInfo;
        if (simpleInfo != null)
        {
            string roleid = simpleInfo.RoleId.ToString();
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqSearchPlayerInfo(roleid, simpleInfo.ServerId);
        }
    }

    //对方不是开聊天状态
    private void onClickBtnDel(EventContext context)
    {
        // The row stores the friend id as a boxed int, so it is unboxed directly.
        GComponent sender = context.sender as GComponent;
        int friendId = (int) sender.data;
        DelFriendChatMessage(friendId);
    }

    /// <summary>
    /// Accept, refuse and remove all read the SimplePlayerInfo that RenerFriendItem put on the
    /// button, and send a friend operation with its role and server ids.
    /// </summary>
    private void onClickBtnAgree(EventContext context)
    {
        GComponent sender = context.sender as GComponent;
        SimplePlayerInfo data = sender.data as SimplePlayerInfo;
        HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendOp(data.RoleId, data.ServerId, FriendOpType.ACCEPT, -1, "");
    }

    private void onClickBtnRefuse(EventContext context)
    {
        GComponent sender = context.sender as GComponent;
        SimplePlayerInfo data = sender.data as SimplePlayerInfo;
        HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendOp(data.RoleId, data.ServerId, FriendOpType.REJECT, -1, "");
    }

    private void onClickBtnRemove(EventContext context)
    {
        GComponent sender = context.sender as GComponent;
        SimplePlayerInfo data = sender.data as SimplePlayerInfo;
        HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendOp(data.RoleId, data.ServerId, FriendOpType.BLACK, 0, "");
    }

    /// <summary>
    /// Enters the chat page for one friend. mChatFriendId and CurChannel = FRIEND must be set
    /// before the list is sized, because the shared provider and renderer look up
    /// FriendMsg[mChatFriendId]; the send channel follows CurChannel. Unread counts for the friend
    /// are cleared, and the stored messages go through ProcessChats before the list count is set.
    /// </summary>
    private void BeganToFriendChat(int roleId, string name)
    {
        HotSingleton<ChatModel>.Ins.IsFriendChat = true;
        UpdateFriendViewState(FriendViewType.FriendChat);
        HotSingleton<ChatModel>.Ins.FriendPlayerId = roleId;
        HotSingleton<ChatModel>.Ins.ChatFriendPlayerId = roleId;
        this.mChatFriendId = roleId;
        window.m_txt_f_name.text = name; //头部用户名
        HotSingleton<ChatModel>.Ins.DelUnReadMsgNum(ChannelType.FRIEND, roleId);
        HotSingleton<ChatModel>.Ins.CurChannel = ChannelType.FRIEND;
        sendChannelType = HotSingleton<ChatModel>.Ins.CurChannel;

        if (HotSingleton<ChatModel>.Ins.FriendMsg.ContainsKey(roleId))
        {
            HotSingleton<ChatModel>.Ins.ProcessChats(HotSingleton<ChatModel>.Ins.FriendMsg[roleId]);
            window.m_list_friend_chat.numItems = HotSingleton<ChatModel>.Ins.FriendMsg[roleId].Count;
        }
        else
        {
            window.m_list_friend_chat.numItems = 0;
        }
    }


    /// <summary>
    /// Going back from a chat deletes that friend's session messages through FriendPlayerId,
    /// returns to the Friend sub-page and clears red point 601.
    /// </summary>
    private void OnFriendMsgBack()
    {
        DelFriendChatMessage(HotSingleton<ChatModel>.Ins.FriendPlayerId);
        UpdateFriendViewState(FriendViewType.Friend);
        RedDotManager.Ins.SetRedDotValue(601, false);
    }

    //删除消息
    private void DelFriendChatMessage(int roleId)
    {
        // Id 0 is logged and ignored, so no ChatModel deletion or list refresh happens.
        if (roleId == 0)
        {
            Log.Zero2("删除好友id为0");
            return;
        }
        // Deletes the stored messages and unread counts for the friend, then resizes the session
        // list from the updated model.
        HotSingleton<ChatModel>.Ins.DelFriendMessage(roleId);
        HotSingleton<ChatModel>.Ins.DelUnReadMsgNum(ChannelType.FRIEND, roleId);
        RefreshFriendChat();
        SetTipRedPoint();
    }

    //设置小红点
    private void SetTipRedPoint()
    {
    }

    //设置置顶消息
    private void SetTopFriendChatMessage(EventContext context)
    {
        // The button's title picks the action: if it equals the 520385 text the friend is pinned,
        // otherwise unpinned. The session list is then rebuilt from the new pinned and unpinned
        // lists.
        GButton sender = (GButton)context.sender;
        int friendId = (int) sender.data;
        if (sender.title.Equals(FGUIUtils.FormatStringByLangID(520385)))
        {
            HotSingleton<ChatModel>.Ins.SetTopFriendMsg(friendId);
        }
        else
        {
            HotSingleton<ChatModel>.Ins.DelTopFriendMsg(friendId);
        }

        RefreshFriendChat();
    }
    /// <summary>
    /// Shows the empty tip when the list for the current friend sub-page has no rows: sub-page 0
    /// checks the session list and sub-page 1 the friend list. Other sub-pages leave the tip as it
    /// is.
    /// </summary>
    private void SetTipNoFriend()
    {
        if (mCtrlFriend.selectedIndex == 0)
        {
            if (window.m_list_friend_msg.numItems > 0)
            {
                window.m_txt_tips.visible = false;
            }
            else
            {
                window.m_txt_tips.visible = true;
            }
        }
        else if (mCtrlFriend.selectedIndex == 1)
        {
            if (window.m_list_friend.numItems > 0)
            {
                window.m_txt_tips.visible = false;
            }
            else
            {
                window.m_txt_tips.visible = true;
            }
        }
    }

    /// <summary>
    /// Keeps ChatModel.SendContent equal to the input text on every change, because sending reads
    /// SendContent rather than the field. The clear button shows only when there is text.
    /// </summary>
    private void onChange()
    {
        string content = window.m_cnt_input.m_input_content.text;
        HotSingleton<ChatModel>.Ins.SendContent = content;
        if (string.IsNullOrEmpty(content))
        {
            window.m_btn_del_content.visible = false;
        }
        else
        {
            window.m_btn_del_content.visible = true;
        }
    }

    private void onClickClearContent()
    {
        window.m_cnt_input.m_ctrl_speak.selectedIndex = 1;
        // Clears the field and SendContent in one chained assignment, then reruns onChange to hide
        // the clear button.
        HotSingleton<ChatModel>.Ins.SendContent = window.m_cnt_input.m_input_content.text = "";
        onChange();
    }

    /// <summary>
    /// World messages first need confirmation in a notice window that receives a cost value from
    /// ConfigAllControlVO. The callback reads the sendChannelType field when it runs, not when the
    /// window opens.
    /// </summary>
    private void OnSend()
    {
        if (sendChannelType == ChannelType.WORLD)
        {
            TipsMgr.Ins.OpenNoticeConfirmWindow(400011, () => { onClickSendMsg(sendChannelType); }, null,
                ConfigAllControlVO.WorldCharCostSton[1]);
        }
        else
        {
            onClickSendMsg(sendChannelType);
        }
    }

    /// <summary>
    /// Checks and sends SendContent on the given channel. Empty text only shows a tip. On success,
    /// the channel's counter is reset and LimitedToSpeak runs at once, which starts the cooldown
    /// lock for that channel.
    /// </summary>
    private void onClickSendMsg(ChannelType channelType)
    {
        string msg = HotSingleton<ChatModel>.Ins.SendContent;
        if (string.IsNullOrEmpty(msg))
        {
            TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(750405), TipsViewType.WordTips);
            return;
        }

        //规则1：没带表情符就限定字数
        if (HotSingleton<ChatModel>.Ins.SendContent.IndexOf("<a href=") == -1 &&
            HotSingleton<ChatModel>.Ins.SendContent.IndexOf("/a>") == -1)
        {
            // Text without link markup is limited: 39 characters pass and 40 are refused. Text
            // containing link markup skips this limit.
            if (HotSingleton<ChatModel>.Ins.SendContent.Length >= 40)
            {
                TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(520398), TipsViewType.WordTips);
                return;
            }
        }

        //发送（扣费等判断--频率）
        if (pastTimer != null)
        {
            pastTimer.Stop();
            pastTimer = null;
        }

        // 0 marks the channel as just sent. LimitedToSpeak compares this count of elapsed ticks
        // with the configured gap.
        if (pastTimes.ContainsKey(channelType))
        {
            pastTimes[channelType] = 0;
        }

        //更新计时器
        pastTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1f,
            delegate(FixedTimer timer)
            {
                // One shared timer serves all channels. Each tick adds 1 to every counter not at
                // -1, so several channels in cooldown keep counting together even though each send
                // restarts the timer.
                for (int i = 0; i < Enum.GetValues(typeof(ChannelType)).Length; i++)
                {
                    ChannelType channel = (ChannelType) Enum.GetValues(typeof(ChannelType)).GetValue(i);
                    if (pastTimes.ContainsKey(channel) && pastTimes[channel] != -1)
                    {
                        pastTimes[channel]++;
                    }
                }
            });
        pastTimer.Start();

        //私聊屏蔽的输入
        LimitedToSpeak(channelType);
      
        //记录上次发的信息
        if (channelType == ChannelType.FRIEND)
        {
            // Private messages go only to the friend in ChatFriendPlayerId and only while that
            // friend is online. An offline friend gets a tip and nothing is sent, and a friend
            // missing from FriendModel is skipped without a tip. Only non-friend messages are
            // added to the send history.
            var friendInfo = HotSingleton<FriendModel>.Ins.GetFriendByRoleId(HotSingleton<ChatModel>.Ins.ChatFriendPlayerId);
            if (friendInfo != null)
            {
                if (friendInfo.RoleInfo.Online)
                    HotSingleton<ProxyMgr>.Ins.chatProxy.ReqChat((int) channelType, msg,HotSingleton<ChatModel>.Ins.ChatFriendPlayerId);
                else
                {
                    TipsMgr.Ins.ShowLanguageTips(751862);
                }
            }
        }
        else
        {
            HotSingleton<ProxyMgr>.Ins.chatProxy.ReqChat((int) channelType, msg);
            //缓存发送历史记录
            HotSingleton<ChatModel>.Ins.AddHistoryMsg(msg);
        }
        
        window.m_btn_del_content.visible = false;
    }

    private void onClickMsg(EventContext context)
    {
        var item = context.sender as GComponent;
        if (item.name == "btn_send")
        {
            OnSend();
        }
        else if (item.name == "btn_emoticon")
        {
            WindowManager.Instance.Open<ChatWindow>(ChannelType.ALL, window.m_cnt_input.m_input_content.text);
        }
    }

    private void onClickMsgFocusIn()
    {
        window.m_cnt_input.m_ctrl_speak.selectedIndex = 1;
    }

    /// <summary>
    /// On blur with an empty field, LimitedToSpeak reapplies the level, cooldown or membership
    /// prompt for the current send channel.
    /// </summary>
    private void onClickMsgFocusOut()
    {
        if (string.IsNullOrEmpty(window.m_cnt_input.m_input_content.text))
        {
            LimitedToSpeak(sendChannelType);
        }
    }

    //系统
    private void onClickMail()
    {
        // 8 is the tab index that onClickBtns and showNewMsg also treat as mail. SystemId is set
        // last, so a later Show with no arguments reopens mail.
        mCtrlSystem.selectedIndex = 8;
        mMailView?.Show();
        refreshInputState((ChatSelectType) mCtrlSystem.selectedIndex);
        HotSingleton<ChatModel>.Ins.SystemId = ChatSelectType.Chat_Mail;
    }

    //从频道进设置
    private void onClickSettle()
    {
        EventID.CHAT_OPEN_SETTING.gameEventNotifyAll();
    }

    //从联盟频道打开联盟界面
    private void onClickClanJoin()
    {
        // A player with FamilyId 0 gets the full family list request; otherwise their own family's
        // info is requested.
        if (HotSingleton<PlayerModel>.Ins.PlayerData.FamilyId == 0)
        {
            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqAllFamilyList();
        }
        else
        {
            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqMyFamilyInfo();
        }
    }

    //从队伍频道栏
    private void onClickTeamJoin()
    {
        WindowManager.Instance.Open<TeamListWindow>();
    }

    //刷新聊天窗口的输入状态
    private void refreshInputState(ChatSelectType chatSelectType)
    {
        // Sets up the input bar for a tab in three steps. First it picks the input panel: friends
        // show it only on sub-page 2, System and Mail use panel 2, and other tabs use panel 1.
        // Second it picks the placeholder style. Last, LimitedToSpeak applies the tab's channel
        // rules, and the clan and team tabs switch to their join prompt and clear the input when
        // the player has no family or team.
        switch (chatSelectType)
        {
            case ChatSelectType.Chat_Friend:
                if (mCtrlFriend.selectedIndex != 2)
                {
                    window.m_ctrl_input.selectedIndex = 0;
                }
                else
                {
                    window.m_ctrl_input.selectedIndex = 1;
                }

                break;
            case ChatSelectType.Chat_System:
            case ChatSelectType.Chat_Mail:
                window.m_ctrl_input.selectedIndex = 2;
                break;
            default:
                window.m_ctrl_input.selectedIndex = 1;
                break;
        }

        switch (chatSelectType)
        {
            case ChatSelectType.Chat_Team:
                window.m_cnt_input.m_ctrl_txt.selectedIndex = 0;
                break;
            case ChatSelectType.Chat_Family:
                window.m_cnt_input.m_ctrl_txt.selectedIndex = 1;
                break;
            case ChatSelectType.Chat_Local:
                window.m_cnt_input.m_ctrl_txt.selectedIndex = 2;
                break;
            default:
                window.m_cnt_input.m_ctrl_txt.selectedIndex = 3;
                break;
        }

        ChannelType channelType = getChannelBySystemId(chatSelectType);
        LimitedToSpeak(channelType);
        switch (channelType)
        {
            case ChannelType.CLAN:
                window.m_ctrl_clan.selectedIndex = HotSingleton<PlayerModel>.Ins.PlayerData.FamilyId == 0 ? 0 : 1;
                window.m_ctrl_chat_list.selectedIndex = HotSingleton<PlayerModel>.Ins.PlayerData.FamilyId == 0 ? 0 : 1;
                if (window.m_ctrl_clan.selectedIndex == 0)
                {
                    onClickClearContent();
                }
                // While IsIosJudge is true, the clan join button is hidden.
                if(ConfigServiceMgr.Ins.IsIosJudge()){
                    window.m_btn_clan_join.visible=false;
                }
                break;
            case ChannelType.TEAM:
                window.m_ctrl_team.selectedIndex = HotSingleton<TeamModel>.Ins.GetInTeamState() ? 1 : 0;
                window.m_ctrl_chat_list.selectedIndex = HotSingleton<TeamModel>.Ins.GetInTeamState() ? 1 : 0;
                if (window.m_ctrl_team.selectedIndex == 0)
                {
                    onClickClearContent();
                }

                break;
        }
    }

    //聊天系统 - 公共频道 - 消息
    private void RenderCommonChatItem(int index, GObject itemObj)
    {
        // Renders one chat row for the current channel. The messages come from GetMsgByChannel,
        // except on ALL, where they come from the filtered mDataList built by
        // RefreshCommonChatState, so this must match the numItems set there. GetListItemResource
        // chose the row's component type, and the type checks below route on it: time rows and
        // system rows return early, while player rows fill name, level, head and content.
        ChannelType curChannel = HotSingleton<ChatModel>.Ins.CurChannel;  
        List<ChatData> chatMsgs = GetMsgByChannel(curChannel);
        int type = 0;
        if (curChannel == ChannelType.ALL)
        {
            chatMsgs = mDataList;
        }

        if (chatMsgs == null || chatMsgs.Count == 0)
        {
            Log.error("找不到聊天数据！！");
            return;
        }

        ChatData chatData = chatMsgs[index];
        
        SimplePlayerInfo player = chatData.RoleInfo;
        string name = "";
        // Friend chats prefer the remark name, and other channels use the role name. A message
        // with no player is first passed to SetChatMsgContent.
        if (curChannel == ChannelType.FRIEND)
        {
            if (string.IsNullOrEmpty(player.MarkName))
            {
                name = player.RoleName;
            }
            else
            {
                name = player.MarkName;
            }
        }
        else if (player != null)
        {
            name = player.RoleName;
        }
        else
        {
           HotSingleton<ChatModel>.Ins.SetChatMsgContent(chatData);
        }

        GTextField txt_name = null;
        GRichTextField txt_content = null;
        GTextField txt_level = null;
        GComponent cnt_head = null;
        GTextField txt_sec = null; //语音长度

        if (itemObj is UI_ComChatLeft)
        {
            UI_ComChatLeft item = itemObj as UI_ComChatLeft;
            txt_name = item.m_txt_name;
            txt_content = item.m_txt_content;
            cnt_head = item.m_cnt_head;
            txt_level = item.m_txt_level;
            type = (int) ChatShowType.LEFT_VIEW;
            txt_content.onClickLink.Add(FGUIUtils.ClickLink);
        }
        else if (itemObj is UI_ComChatRight)
        {
            UI_ComChatRight item = itemObj as UI_ComChatRight;
            txt_name = item.m_txt_name;
            txt_content = item.m_txt_content;
            cnt_head = item.m_cnt_head;
            txt_level = item.m_txt_level;
            txt_content.onClickLink.Add(FGUIUtils.ClickLink);
            type = (int) ChatShowType.RIGHT_VIEW;
        }
        else if (itemObj is UI_ComVoiceChatLeft)
        {
            UI_ComVoiceChatLeft item = itemObj as UI_ComVoiceChatLeft;
            txt_name = item.m_txt_name;
            txt_content = item.m_txt_content;
            cnt_head = item.m_cnt_head;
            txt_level = item.m_txt_level;
            txt_sec = item.m_txt_sec;
            item.m_btn_voice.data = chatData;
            item.m_btn_voice.onClick.Add(OnClickPlayVoice);
            type = (int) ChatShowType.LEFT_VIEW;
        }
        else if (itemObj is UI_ComVoiceChatRight)
        {
            UI_ComVoiceChatRight item = itemObj as UI_ComVoiceChatRight;
            txt_name = item.m_txt_name;
            txt_content = item.m_txt_content;
            cnt_head = item.m_cnt_head;
            txt_level = item.m_txt_level;
            txt_sec = item.m_txt_sec;
            item.m_btn_voice.data = chatData;
            item.m_btn_voice.onClick.Add(OnClickPlayVoice);
            type = (int) ChatShowType.RIGHT_VIEW;
        }
        else if (itemObj is UI_ComChatTime)
        {
            var item = itemObj as UI_ComChatTime;
            item.m_txt_content.text = ConfigColorMgr.Ins.StrFilter(chatData.Content);
            return;
        }
        else if (itemObj is UI_ComChatCommon)
        {
            UI_ComChatCommon item = itemObj as UI_ComChatCommon;
            item.m_txt_content.emojies = WindowManager.Instance.Emojis;
            chatData.Content = ConfigColorMgr.Ins.StrFilter(chatData.Content);
            // The channel tag is written back into chatData.Content. The check for an existing
            // image tag stops later renders of the same message from adding the tag again.
            if (chatData.Content.IndexOf("<img src=") == -1)
            {
                chatData.Content = ConfigColorMgr.Ins.GetUrlByChannel(chatData.Channel, null, 1f) +
                                    ConfigColorMgr.Ins.StrFilter(chatData.Content);               
            }

            item.m_txt_content.text = chatData.Content;
            item.m_txt_content.data = chatData.Content;
            item.m_txt_content.onClickLink.Add(FGUIUtils.ClickLink);
            // The last row drives read marking. At the bottom of the list its messages are marked
            // read. Otherwise they are marked once while hasNewMsg is false, and the new message
            // button shows when the list is scrolled up and this message is unread.
            if (index == chatMsgs.Count - 1)
            {
                if (curChannel == ChannelType.FRIEND &&
                         window.m_list_friend_chat.scrollPane.isBottomMost)
                {
                    MarFriendMsgRead();
                }
                else if (curChannel != ChannelType.FRIEND &&
                         window.m_list_common_chat.scrollPane.isBottomMost)
                {
                    MarChannelMsgRead();
                }
                else
                {
                    //进入聊天窗口的时候处理一次
                    if (!hasNewMsg)
                    {
                        if (curChannel == ChannelType.FRIEND)
                        {
                            MarFriendMsgRead();
                        }
                        else
                        {
                            MarChannelMsgRead();
                        }

                        hasNewMsg = true;
                    }

                    window.m_btn_newMsg.visible = showNewMsg() && !chatData.IsRead;
                }
            }

            return;
        }

        bool isSelf = false; //是自己不显示点击到查看
        string serverName = "";
        if (player != null)
        {
            // Server names prefix player names only on WORLD, CAMP and ALL, and on ALL only for
            // messages whose own channel is WORLD. For example, player Bob on server S1 shows as
            // [S1]Bob.
            if (curChannel == ChannelType.WORLD || curChannel == ChannelType.CAMP || curChannel == ChannelType.ALL)

            {
                if (!string.IsNullOrEmpty(player.ServerName))
                {
                    if (curChannel == ChannelType.ALL)
                    {
                        if (chatData.Channel == ChannelType.WORLD)
                        {
                            serverName = "[" + player.ServerName + "]";
                        }
                    }
                    else
                    {
                        serverName = "[" + player.ServerName + "]";
                    }
                }
            }


            // The local player's rows get no head click, so the chat pop menu opens only for other
            // players.
            if (player.RoleId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
            {
                isSelf = true;
            }

            if (txt_name != null)
            {
                name = serverName + name;
                string colorStr = FGUIUtils.GetColorNameStr(name, player.Transmigration);
                if (curChannel == ChannelType.ALL || curChannel == ChannelType.LOCAL_WORLD)
                {
                    // On ALL and LOCAL_WORLD, HORN and LOOP messages get a fixed inline image
                    // before the name.
                    if (chatData.Channel == ChannelType.HORN || chatData.Channel == ChannelType.LOOP)
                    {
                        colorStr = "<img src=\'ui://feg8ydt6mdnk171\' width='22'height='21'/>" +
                                   colorStr;
                    }
                }
                // On ALL, the channel tag from ConfigColorMgr goes before the name unless the
                // content already holds an image tag.
                if (curChannel == ChannelType.ALL && chatData.Content.IndexOf("<img src=") == -1)
                {
                    colorStr = ConfigColorMgr.Ins.GetUrlByChannel(chatData.Channel, chatData, 0.8f) + colorStr;
                }

                // Friend chats add the message time in grey: after the name on left rows, as Bob
                // [time], and before it on right rows, as [time] Bob.
                if (curChannel == ChannelType.FRIEND)
                {
                    string curTime = "[color=#78756a]" + chatData.DisplayTime + "[/color]";
                    if (type == (int) ChatShowType.LEFT_VIEW)
                    {
                        colorStr = colorStr + " " + curTime;
                    }
                    else
                    {
                        colorStr = curTime + " " + colorStr;
                    }

                    txt_name.text = colorStr;
                    // Rendering any friend chat row with a name field clears red point 601.
                    RedDotManager.Ins.SetRedDotValue(601, false);
                }
                else
                {
                    txt_name.text = colorStr;
                }
            }

            if (txt_level != null)
            {
                txt_level.visible = false;
                // A level of 0 keeps the level text hidden.
                if (player.Level != 0)
                {
                    txt_level.text = FGUIUtils.GetColorLevelStr(player.Level,player.Transmigration, true);
                    txt_level.visible = true;
                }
            }

            if (!isSelf && cnt_head != null)
            {
                cnt_head.data = player;
                cnt_head.onClick.Add(onShowChatPopMenu);
            }
        }

        // Voice rows always build a head. They show the cached transcription when ChatModel has
        // one; otherwise they show a prompt that converts to text on click. The duration is shown
        // with a trailing double quote.
        if (chatData.IsVoice) //语音
        {
            if (cnt_head != null)
            {
                //语音部分角色信息永远出来
                new HeadButton(cnt_head, player);
            }

            ChatData voiceChatData = HotSingleton<ChatModel>.Ins.GetVoiceChatData(chatData.VoiceFileId);
            if (voiceChatData != null)
            {
                if (string.IsNullOrEmpty(voiceChatData.VoiceText))
                {
                    txt_content.text = FGUIUtils.GetStringByLangID(10032);
                    txt_content.data = chatData;
                    txt_content.onClick.Add(OnClickConvertToText);
                }
                else
                {
                    txt_content.text = voiceChatData.VoiceText;
                }

                if (txt_sec != null)
                {
                    txt_sec.text = voiceChatData.VoiceTime + "\"";
                }
            }
        }
        else
        {
            if (txt_content != null)
            {
                txt_content.emojies = WindowManager.Instance.Emojis;
                string str=chatData.Content;
                txt_content.data = chatData.Content;
                txt_content.text = str;
            }

            if (cnt_head != null)
            {
                HeadButton head = new HeadButton(cnt_head, player);
            }
        }

        // Same read marking as for system rows above, applied to player rows.
        if (index == chatMsgs.Count - 1)
        {
            if (curChannel == ChannelType.FRIEND && window.m_list_friend_chat.scrollPane.isBottomMost)
            {
                MarFriendMsgRead();
            }
            else if (curChannel != ChannelType.FRIEND && window.m_list_common_chat.scrollPane.isBottomMost)
            {
                MarChannelMsgRead();
            }
            else
            {
                //进入聊天窗口的时候处理一次
                if (!hasNewMsg)
                {
                    if (curChannel == ChannelType.FRIEND)
                    {
                        MarFriendMsgRead();
                    }
                    else
                    {
                        MarChannelMsgRead();
                    }

                    hasNewMsg = true;
                }

                window.m_btn_newMsg.visible = showNewMsg() && !chatData.IsRead;
            }
        }
    }

    /// <summary>
    /// Registered on both chat lists but empty, so clicks on chat rows do nothing beyond their
    /// inner buttons.
    /// </summary>
    private void OnClickCommonChatItem(EventContext context)
    {
    }

    /// <summary>
    /// Chooses a row resource from the same messages RenderCommonChatItem uses, testing in order. A
    /// missing list or entry gives the left chat row, and time markers give the time row. Messages
    /// with no player or a role id below 1 give the system row. The local player's messages give
    /// the right row and other players' the left row, and voice messages on either side return
    /// their own resources.
    /// </summary>
    private string GetListItemResource(int index)
    {
        ChannelType curChannel = HotSingleton<ChatModel>.Ins.CurChannel;
        List<ChatData> chatMsgs = GetMsgByChannel(curChannel);
        if (curChannel == ChannelType.ALL)
        {
            chatMsgs = mDataList;
        }

        if (chatMsgs == null || chatMsgs.Count == 0)
        {
            return UI_ComChatLeft.URL;
        }
        else
        {
            if (chatMsgs[index] == null)
            {
                return UI_ComChatLeft.URL;
            }

            if (chatMsgs[index].IsShowTime)
            {
                return UI_ComChatTime.URL;
            }

            if (chatMsgs[index].RoleInfo == null || chatMsgs[index].RoleInfo.RoleId < 1)
            {
                return UI_ComChatCommon.URL;
            }

            if (chatMsgs[index].RoleInfo.RoleId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
            {
                if (chatMsgs[index].IsVoice)
                {
                    return "ui://feg8ydt6e53k10j";
                }

                return UI_ComChatRight.URL;
            }
            else
            {
                if (chatMsgs[index].IsVoice)
                {
                    return "ui://feg8ydt6e53k10i";
                }

                return UI_ComChatLeft.URL;
            }
        }
    }

    /// <summary>
    /// Sizes the list for a channel. Public channels show the placeholder unless the model has
    /// messages, and ALL copies the model list into mDataList through the channel filter. FRIEND
    /// only sizes the chat list when the friend sub-page is 2. Clan and team then set the list
    /// controller by membership and empty the list when the player has neither.
    /// </summary>
    private void RefreshCommonChatState(ChannelType curChannel)
    {
        mCtrlChatList.selectedIndex = 0;
        List<ChatData> chatMsgs = GetMsgByChannel(curChannel);
        window.m_list_common_chat.numItems = 0;
        if (curChannel != ChannelType.FRIEND)
        {
            if (chatMsgs != null && chatMsgs.Count > 0)
            {
                mCtrlChatList.selectedIndex = 1;
                window.m_list_common_chat.numItems = 0;
                if (curChannel == ChannelType.ALL)
                {
                    List<ChatData> oldData = chatMsgs;
                    mDataList.Clear();
                    // When a filter is active, messages from channels in the filter are kept,
                    // except for system tips, which stay in the model's list. HORN and LOOP
                    // messages are always kept. With no filter, every message is shown.
                    if (HotSingleton<ChatModel>.Ins.ChannelFilter.Count > 0)
                    {
                        // For example, with the filter holding only WORLD: a WORLD chat is kept, a
                        // WORLD system tip is dropped, a CLAN chat is dropped and a HORN message
                        // is kept.
                        for (int i = 0; i < oldData.Count; i++)
                        {
                            if (HotSingleton<ChatModel>.Ins.ChannelFilter.Contains(oldData[i].Channel))
                            {
                                if (!HotSingleton<ChatModel>.Ins.IsSystemTips(oldData[i]))
                                {
                                    mDataList.Add(oldData[i]);
                                }
                            }
                            else
                            {
                                if (oldData[i].Channel == ChannelType.HORN || oldData[i].Channel == ChannelType.LOOP)
                                {
                                    mDataList.Add(oldData[i]);
                                }
                            }
                        }
                    }
                    else
                    {
                        mDataList.AddRange( oldData);

                    }

                    // The count must come from mDataList, because the renderer and provider read
                    // mDataList on ALL.
                    window.m_list_common_chat.numItems = mDataList.Count;
                }
                else
                {
                    window.m_list_common_chat.numItems = chatMsgs.Count;
                }
            }
        }
        else
        {
            if (mCtrlFriend.selectedIndex == 2)
            {
                if (chatMsgs != null && chatMsgs.Count > 0)
                {
                    HotSingleton<ChatModel>.Ins.ProcessChats(chatMsgs);
                    window.m_list_friend_chat.numItems = chatMsgs.Count;
                }
            }
        }


        //判断信息数大于0就显示信息，小于0就显示无信息标志
        switch (curChannel)
        {
            case ChannelType.CLAN:
                window.m_ctrl_clan.selectedIndex = HotSingleton<PlayerModel>.Ins.PlayerData.FamilyId == 0 ? 0 : 1;
                window.m_ctrl_chat_list.selectedIndex = HotSingleton<PlayerModel>.Ins.PlayerData.FamilyId == 0 ? 0 : 1;
                if (window.m_ctrl_clan.selectedIndex == 0)
                {
                    onClickClearContent();
                    window.m_list_common_chat.numItems = 0;
                }
                if(ConfigServiceMgr.Ins.IsIosJudge()){
                    window.m_btn_clan_join.visible=false;
                }
                break;

            case ChannelType.TEAM:
                window.m_ctrl_team.selectedIndex = HotSingleton<TeamModel>.Ins.GetInTeamState() ? 1 : 0;
                window.m_ctrl_chat_list.selectedIndex = HotSingleton<TeamModel>.Ins.GetInTeamState() ? 1 : 0;
                if (window.m_ctrl_team.selectedIndex == 0)
                {
                    onClickClearContent();
                    window.m_list_common_chat.numItems = 0;
                }

                break;
        }
    }

    //获取当前频道消息
    private List<ChatData> GetMsgByChannel(ChannelType channel)
    {
        // Friend messages come from FriendMsg under mChatFriendId, and every other channel from
        // ChannelMsg. A missing key returns null, which callers treat as no messages. The list
        // returned is the one held in ChatModel's dictionary, not a copy.
        ChannelType curChannel = channel;
        List<ChatData> chatMsgs = null;
        if (curChannel == ChannelType.FRIEND)
        {
            if (HotSingleton<ChatModel>.Ins.FriendMsg.ContainsKey(mChatFriendId))
            {
                chatMsgs = HotSingleton<ChatModel>.Ins.FriendMsg[mChatFriendId];
            }
        }
        else
        {
            if (HotSingleton<ChatModel>.Ins.ChannelMsg.ContainsKey(curChannel))
            {
                chatMsgs = HotSingleton<ChatModel>.Ins.ChannelMsg[curChannel];
            }
        }

        return chatMsgs;
    }

    private void onShowChatPopMenu(EventContext context)
    {
        // Looks up the clicked player by role id and server id; RenderCommonChatItem set the
        // head's data to that SimplePlayerInfo.
        SimplePlayerInfo data = (SimplePlayerInfo) (context.sender as GComponent).data;
        HotSingleton<ProxyMgr>.Ins.thingProxy.ReqSearchPlayerInfo(data.RoleId.ToString(), data.ServerId);
    }

    /// <summary>
    /// Handles tab clicks, and also handles refreshes from UpdateCommonChatContent, which pass a
    /// null context. A refresh while the mail tab is selected skips the tab logic and only rebuilds
    /// the list for CurChannel. Tab 1 requests the friend lists, tab 8 shows mail, and any other
    /// tab resets m_ctrl_mail to 0. Only real clicks reset hasNewMsg and work out the send channel
    /// again.
    /// </summary>
    private void onClickBtns(EventContext context)
    {
        if (context != null || HotSingleton<ChatModel>.Ins.SystemId != ChatSelectType.Chat_Mail)
        {
            int selectIndex = window.m_list_btns.selectedIndex;
            mCtrlSystem.selectedIndex = selectIndex;
            HotSingleton<ChatModel>.Ins.CurChannel = getChannelBySystemId((ChatSelectType) selectIndex);
            if (mCtrlSystem.selectedIndex == 1)
            {
                HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendApplyList();
                HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendBlackList();
                HotSingleton<ProxyMgr>.Ins.friendProxy.ReqFriendInfoList();
            }
            else if (mCtrlSystem.selectedIndex == 8)
            {
                mMailView?.Show();
            }
            else
            {
                window.m_ctrl_mail.selectedIndex = 0;
            }

            HotSingleton<ChatModel>.Ins.SystemId = (ChatSelectType) mCtrlSystem.selectedIndex;
            if (context != null)
            {
                hasNewMsg = false;
                ////规则 （切换 系统 和 邮箱 的时候，返回的是世界上次选择的信息）
                SetSwitchChannel(HotSingleton<ChatModel>.Ins.SystemId);
                if (HotSingleton<ChatModel>.Ins.SystemId == ChatSelectType.Chat_All ||
                    HotSingleton<ChatModel>.Ins.SystemId == ChatSelectType.Chat_System ||
                    HotSingleton<ChatModel>.Ins.SystemId == ChatSelectType.Chat_Mail)
                {
                    // The All, System and Mail tabs send on the channel remembered in the combo
                    // box: the value string at last_cb_channel is parsed as a ChatSelectType id
                    // and mapped to a channel. A value that fails to parse gives id 0.
                    string systemStr = window.m_cnt_input.m_cb_chat.values[last_cb_channel];
                    int tempId = 0;
                    int.TryParse(systemStr, out tempId);
                    sendChannelType = getChannelBySystemId((ChatSelectType) tempId);
                }
                else
                {
                    sendChannelType = HotSingleton<ChatModel>.Ins.CurChannel;
                }
                refreshInputState((ChatSelectType) mCtrlSystem.selectedIndex);
            }
        }
        window.m_btn_mail.selected = false;
        RefreshCommonChatState(HotSingleton<ChatModel>.Ins.CurChannel);
    }

    //更新
    private void UpdateCommonChatContent()
    {
        // Events pass a null context, which onClickBtns treats as a refresh rather than a user
        // click.
        onClickBtns(null);
    }

    //聊天输入状态
    private void ChatInputTouchState(bool canTouch)
    {
        // Locks or unlocks the input field, send button and emoji button together; locked buttons
        // are also greyed.
        var txt_input = window.m_cnt_input.m_input_content;
        var btn_send = window.m_btn_send;
        var btn_emoticon = window.m_btn_emoticon;
        if (txt_input == null)
        {
            return;
        }

        txt_input.touchable = canTouch;
        btn_send.touchable = canTouch;
        btn_send.grayed = !canTouch;
        btn_emoticon.touchable = canTouch;
        btn_emoticon.grayed = !canTouch;
    }

    /// <summary>
    /// 根据ID 判断可以说话的
    /// </summary>
    /// <param name="channelType"></param>
    private void LimitedToSpeak(ChannelType channelType)
    {
        // Applies the chat config for a channel; with no config or an empty talk_gap, nothing
        // changes. The input is locked first. It stays locked with a level prompt if the player is
        // below grade_limit, or with a countdown while the channel's counter is below its gap.
        // Otherwise the counter returns to -1 and the input opens, except on team and clan when
        // the player has no team or family.
        var vo = ConfigChatMgr.Ins.getVO((int) channelType);
        int playerLevel = HotSingleton<PlayerModel>.Ins.GetPlayerLevel();
        int sendMsgPast = 1; //默认按规则1
        var txt_input = window.m_cnt_input.m_input_content;
        if (vo != null && vo.talk_gap.Count > 0)
        {
            // Each talk_gap row holds a level and a gap, and the last row whose level is below the
            // player's wins. With rows [10,5] and [30,3], level 40 gives 3, level 20 gives 5, and
            // level 5 keeps the default of 1.
            for (int i = 0; i < vo.talk_gap.Count; i++)
            {
                if (vo.talk_gap[i][0] < playerLevel)
                {
                    sendMsgPast = vo.talk_gap[i][1];
                }
            }

            //控制输入
            ChatInputTouchState(false);

            int past = 1;
            if (pastTimes.ContainsKey(channelType))
            {
                past = pastTimes[channelType];
            }

            if (playerLevel < vo.grade_limit)
            {
                //比级别限制
                HotSingleton<ChatModel>.Ins.SendContent = txt_input.text = "";
                txt_input.promptText = string.Format(FGUIUtils.GetStringByLangID(520375), vo.grade_limit);
                return;
            }

            // A counter of -1 means no recent send and skips the wait. For example, gap 5 and
            // counter 2 give a wait of 3 ticks. waitTimer counts them down, clears the input on
            // each tick, and at 0 reopens the input and sets the counter back to -1.
            if (past >= 0 && past < sendMsgPast)
            {
                //发送高频

                int waitTime = sendMsgPast - past;
                if (waitTimer != null)
                {
                    waitTimer.Stop();
                    waitTimer = null;
                }

                waitTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(waitTime, 1f,
                    delegate(FixedTimer timer)
                    {
                        waitTime--;
                        HotSingleton<ChatModel>.Ins.SendContent = txt_input.text = "";
                        txt_input.promptText = string.Format(FGUIUtils.GetStringByLangID(520377), waitTime);
                        if (waitTime <= 0)
                        {
                            ChatInputTouchState(true);
                            if (pastTimes.ContainsKey(channelType))
                            {
                                pastTimes[channelType] = -1;
                            }

                            txt_input.promptText = FGUIUtils.GetStringByLangID(520379);
                            if (waitTimer != null)
                            {
                                waitTimer.Stop();
                                waitTimer = null;
                            }
                        }
                    });
                waitTimer.Start();
                return;
            }

            if (waitTimer != null)
            {
                waitTimer.Stop();
                waitTimer = null;
            }

            ChatInputTouchState(true);
            if (pastTimes.ContainsKey(channelType))
            {
                pastTimes[channelType] = -1;
            }


            switch (channelType)
            {
                    case ChannelType.TEAM:
                        if (HotSingleton<TeamModel>.Ins.TeamId > 0)
                        {
                            txt_input.promptText = FGUIUtils.GetStringByLangID(520379);
                        }
                        else
                        {
                            txt_input.promptText = FGUIUtils.GetStringByLangID(520364);
                            ChatInputTouchState(false);
                        }
                        break;
                    case ChannelType.CLAN:
                        if (HotSingleton<PlayerModel>.Ins.PlayerData.FamilyId != 0)
                        {
                            txt_input.promptText = FGUIUtils.GetStringByLangID(520379);
                        }
                        else
                        {
                            txt_input.promptText = FGUIUtils.GetStringByLangID(520365);
                            ChatInputTouchState(false);
                        }
                        break;
                    default:
                        txt_input.promptText = FGUIUtils.GetStringByLangID(520379);
                        break;
            }
        }
    }

    //聊天
    private void RefreshInputContent(string content)
    {
        // content is a hex code point string: "1F600" parses to 0x1F600 and is appended as one
        // character, stored as a surrogate pair, to both the field and SendContent.
        var ime = window.m_cnt_input.m_input_content;
        HotSingleton<ChatModel>.Ins.SendContent = ime.text = ime.text +
                                               Char.ConvertFromUtf32(Convert.ToInt32(content, 16));
    }

    private void SetInputEmojiContent(string content)
    {
        var ime = window.m_cnt_input.m_input_content;
        // Replaces the whole input with the given text and keeps SendContent in step.
        HotSingleton<ChatModel>.Ins.SendContent = ime.text = content;
    }

    private void SendLinkMsg(string linkContent)
    {
        // Link messages skip the input field and go straight through OnSend, so the World
        // confirmation and the send checks still apply.
        HotSingleton<ChatModel>.Ins.SendContent = linkContent;
        OnSend();
    }

    /// <summary>
    /// Maps a channel to its tab. CAMP maps to Camp only while in a tribe, and any channel without
    /// a case, such as HORN, maps to All.
    /// </summary>
    private ChatSelectType getSystemIdByChannel(ChannelType channelType)
    {
        switch (channelType)
        {
            case ChannelType.FRIEND:
                return ChatSelectType.Chat_Friend;
            case ChannelType.TEAM:
                return ChatSelectType.Chat_Team;
            case ChannelType.CLAN:
                return ChatSelectType.Chat_Family;
            case ChannelType.NEARBY:
                return ChatSelectType.Chat_Arround;
            case ChannelType.SYSTEM:
                return ChatSelectType.Chat_System;
            case ChannelType.LOCAL_WORLD:
                return ChatSelectType.Chat_Local;
            case ChannelType.WORLD:
                return ChatSelectType.Chat_Global;
            case ChannelType.CAMP:
                if (ChiefModel.Ins.CheckInTribe())
                {
                    return ChatSelectType.Chat_Camp;
                }

                return ChatSelectType.Chat_All;
            case ChannelType.ALL:
                return ChatSelectType.Chat_All;
            case ChannelType.Mail:
                return ChatSelectType.Chat_Mail;
            default:
                return ChatSelectType.Chat_All;
        }
    }

    /// <summary>
    /// Reverse mapping from tab to channel; ids without a case fall back to ALL.
    /// </summary>
    private ChannelType getChannelBySystemId(ChatSelectType systemId)
    {
        switch (systemId)
        {
            case ChatSelectType.Chat_All:
                return ChannelType.ALL;
            case ChatSelectType.Chat_Friend:
                return ChannelType.FRIEND;
            case ChatSelectType.Chat_Family:
                return ChannelType.CLAN;
            case ChatSelectType.Chat_Team:
                return ChannelType.TEAM;
            case ChatSelectType.Chat_Global:
                return ChannelType.WORLD;
            case ChatSelectType.Chat_Local:
                return ChannelType.LOCAL_WORLD;
            case ChatSelectType.Chat_System:
                return ChannelType.SYSTEM;
            case ChatSelectType.Chat_Arround:
                return ChannelType.NEARBY;
            case ChatSelectType.Chat_Camp:
                return ChannelType.CAMP;
            case ChatSelectType.Chat_Mail:
                return ChannelType.Mail;
            default:
                return ChannelType.ALL;
        }
    }

    private bool IsExtend()
    {
        // The window counts as extended only on the Windows player with a stage width of exactly
        // 1750, the width show requests through SDKManager.
        if (UnityEngine.Application.platform == RuntimePlatform.WindowsPlayer && (int)Stage.inst.width==1750)
        {
            return true;
        }
        return false;
    }

    private void OnSwitchChannel(EventContext context)
    {
        // The combo box value string is parsed as a ChatSelectType id. It changes the send channel
        // and the input bar, but the list shown still follows CurChannel. The chosen index is
        // remembered only while viewing ALL.
        GComboBox sender = context.sender as GComboBox;

        int idx = sender.selectedIndex;
        int selectId = 0;
        int.TryParse(sender.value, out selectId);
        ChatSelectType chatSelectType = (ChatSelectType) (selectId);
        sendChannelType = getChannelBySystemId(chatSelectType);
        refreshInputState((ChatSelectType) selectId);
        RefreshCommonChatState(HotSingleton<ChatModel>.Ins.CurChannel);
        if (HotSingleton<ChatModel>.Ins.CurChannel == ChannelType.ALL)
        {
            last_cb_channel = idx;
        }
    }

    /// <summary>
    /// Sets the combo box for a tab. FairyGUI does not raise onChanged when selectedIndex is set in
    /// code, so the channel tabs call it directly to run OnSwitchChannel. Team ends on index 0,
    /// Family on 1, Local on 2, Arround on 3 and Global on 4. All and System restore
    /// last_cb_channel without firing, and Friend and other tabs hide the box, with Friend sending
    /// on FRIEND.
    /// </summary>
    private void SetSwitchChannel(ChatSelectType selectType)
    {
        var com_box = window.m_cnt_input.m_cb_chat as GComboBox;
        com_box.visible = true;
        switch (selectType)
        {
            case ChatSelectType.Chat_Team:
                com_box.selectedIndex = 2;
                com_box.selectedIndex = 0;
                window.m_cnt_input.m_cb_chat.onChanged.Call();
                break;
            case ChatSelectType.Chat_Family:
                com_box.selectedIndex = 1;
                window.m_cnt_input.m_cb_chat.onChanged.Call();
                break;
            case ChatSelectType.Chat_Local:
                com_box.selectedIndex = 2;
                window.m_cnt_input.m_cb_chat.onChanged.Call();
                break;
            case ChatSelectType.Chat_Arround:
                com_box.selectedIndex = 3;
                window.m_cnt_input.m_cb_chat.onChanged.Call();
                break;
            case ChatSelectType.Chat_Global:
                com_box.selectedIndex = 4;
                window.m_cnt_input.m_cb_chat.onChanged.Call();
                break;
            case ChatSelectType.Chat_All:
            case ChatSelectType.Chat_System:
                com_box.selectedIndex = last_cb_channel;
                break;
            case ChatSelectType.Chat_Friend:
                com_box.selectedIndex = 2;
                com_box.visible = false;
                sendChannelType = ChannelType.FRIEND;
                break;
            default:
                com_box.selectedIndex = 2;
                com_box.visible = false;
                break;
        }
    }

    /// <summary>
    /// 语音
    /// </summary>
    private void InitAudio()
    {
        // The keyboard and voice buttons flip both voice controllers together. Holding the speak
        // button starts one recording, and release stops it and resets the counter and animation.
        // The recording callback checks the duration, uploads the file and sends a voice link
        // through OnSend.
        window.m_cnt_input.m_btn_keyboard_input.onClick.Add(delegate
        {
            window.m_cnt_input.m_ctrl_voice.selectedIndex = 0;
            window.m_ctrl_voice.selectedIndex = 0;
        });
        window.m_cnt_input.m_btn_voice_input.onClick.Add(delegate
        {
            window.m_cnt_input.m_ctrl_voice.selectedIndex = 1;
            window.m_ctrl_voice.selectedIndex = 1;
        });
        window.m_cnt_input.m_group_voice_ani.visible = false;
        window.m_cnt_input.m_ctrl_voice_input.selectedIndex = 0;
        LongPressAdd(window.m_cnt_input.m_btn_speak, true,0.2f, 0.2f,
            context =>
            {
                if (start_record_count > 0)
                {
                    return;
                }

                start_record_count++;
                window.m_cnt_input.m_group_voice_ani.visible = true;
                window.m_cnt_input.m_ctrl_voice_input.selectedIndex = 1;
                HotSingleton<HotAudioSdkMgr>.Ins.StartRecord("testaudio", (code, filePath, fileId, msg) =>
                {
                    Log.Zero1("StartRecord.complite=>code={0},filePath={1}", code, filePath);
                    if (code == 0)
                    {
                        //时间判断
                        int timeLong = HotSingleton<HotAudioSdkMgr>.Ins.GetVoiceFileDuration(filePath);

                        // Durations under 1000 are refused, and so are those whose whole thousands
                        // exceed 180: 180999 gives 180 and is sent, while 181000 gives 181 and is
                        // refused. The same division gives the length put in the voice link.
                        if (timeLong < 1000)
                        {
                            TipsMgr.Ins.ShowTips("时间太短", TipsViewType.WordTips);
                            return;
                        }
                        if (timeLong / 1000 > 180)
                        {
                            TipsMgr.Ins.ShowTips("时间太长", TipsViewType.WordTips);
                            return;
                        }

                        HotSingleton<HotAudioSdkMgr>.Ins.Upload(filePath, (uploadCode, uploadFilePath, uploadFileId) =>
                        {
                            if (uploadCode == 0)
                            {
                                HotSingleton<ChatModel>.Ins.SendContent =
                                    FGUIUtils.MakeVoiceLink(uploadFileId, timeLong / 1000);
                                OnSend();
                            }
                            Log.Zero1("Upload.complite=>code={0},filePath={1},fileId={2}", uploadCode,
                                uploadFilePath, uploadFileId);
                        });
                    }
                });
            },
            context =>
            {
                HotSingleton<HotAudioSdkMgr>.Ins.StopRecord();
                this.start_record_count = 0;
                window.m_cnt_input.m_group_voice_ani.visible = false;
                window.m_cnt_input.m_ctrl_voice_input.selectedIndex = 0;
            });
    }

    private void OnClickPlayVoice(EventContext data)
    {
        // The text field passed to PlayVoice comes from the button's parent row, left or right;
        // any other parent passes null.
        GButton btn = data.sender as GButton;
        ChatData chatData = btn.data as ChatData;
        GRichTextField item = null;
        if (btn.parent is UI_ComVoiceChatLeft)
        {
            item = (btn.parent as UI_ComVoiceChatLeft).m_txt_content;
        }
        else if (btn.parent is UI_ComVoiceChatRight)
        {
            item = (btn.parent as UI_ComVoiceChatRight).m_txt_content;
        }

        HotSingleton<ChatModel>.Ins.PlayVoice(chatData.VoiceFileId, item);
    }

    /// <summary>
    /// Shows the cached transcription when ChatModel already has one. Otherwise it asks the audio
    /// SDK to convert and parses the audit JSON; the listed labels or illegal words set HitFlag.
    /// For audit_res 1, 3 and 4 it shows the text, or a replacement string when flagged, and stores
    /// it back in ChatModel. For 2 it only shows a tip.
    /// </summary>
    private void OnClickConvertToText(EventContext data)
    {
        GRichTextField item = data.sender as GRichTextField;
        ChatData chatData = item.data as ChatData;

        //写死对应的翻译
        ChatData voiceChatDataCache = HotSingleton<ChatModel>.Ins.GetVoiceChatData(chatData.VoiceFileId);
        if (voiceChatDataCache != null && !string.IsNullOrEmpty(voiceChatDataCache.VoiceText))
        {
            item.text = voiceChatDataCache.VoiceText;
            return;
        }

        HotSingleton<HotAudioSdkMgr>.Ins.ConvertToText(chatData.VoiceFileId, (code, fileId, result, auditResult1) =>
        {
            if (code == 0)
            {
                AuditResult auditResult = JsonMapper.ToObject<AuditResult>(auditResult1);
                if (auditResult != null)
                {
                    if (auditResult.Label.Equals("porn") || auditResult.Label.Equals("abuse") ||
                        auditResult.Label.Equals("moan") || auditResult.Label.Equals("illegal"))
                    {
                        auditResult.HitFlag = true;
                    }
                    else if (IllegalWordsDetection.IsExistIllegalWords(auditResult.AsrText))
                    {
                        auditResult.HitFlag = true;
                    }

                    voiceChatDataCache.auditResult = auditResult;
                    switch (auditResult.audit_res)
                    {
                        case 1:
                        case 3: //不合规
                        case 4: //疑似
                            if (!auditResult.HitFlag)
                            {
                                // An empty conversion result is replaced by the 10033 string
                                // before it is shown and cached.
                                result = string.IsNullOrEmpty(result)
                                    ? FGUIUtils.GetStringByLangID(10033)
                                    : result;
                                item.text = result;
                                voiceChatDataCache.VoiceText = result;
                                HotSingleton<ChatModel>.Ins.UpdateVoiceChatData(voiceChatDataCache);
                            }
                            else
                            {
                                voiceChatDataCache.VoiceText = FGUIUtils.GetStringByLangID(72001);
                                item.text = voiceChatDataCache.VoiceText;
                                HotSingleton<ChatModel>.Ins.UpdateVoiceChatData(voiceChatDataCache);
                            }

                            break;

                        case 2: //审核
                            TipsMgr.Ins.ShowLanguageTips(72002);
                            break;
                    }
                }
            }
        });
    }


    /// <summary>
    /// 是否出现最新信息按钮
    /// </summary>
    /// <returns></returns>
    private bool showNewMsg()
    {
        // False on the mail tab. True when the open friend chat, or the visible public list, is
        // not scrolled to the bottom.
        if (window.m_ctrl_system.selectedIndex == 8)
        {
            return false;
        }

        if (window.m_ctrl_system.selectedIndex == 1 && window.m_ctrl_friend.selectedIndex == 2 &&
            !window.m_list_friend_chat.scrollPane.isBottomMost)
        {
            return true;
        }


        if (window.m_ctrl_chat_list.selectedIndex == 1 && !window.m_list_common_chat.scrollPane.isBottomMost)
        {
            return true;
        }

        return false;
    }

    private void OnFriendMsgScrollEnd(EventContext context)
    {
    }

    private void OnScrollPanel(EventContext context)
    {
        // Any scroll marks the entry handling as done, so renders of the last row stop marking
        // messages read until a tab click or SaveFriendChat clears the flag.
        this.hasNewMsg = true;
    }

    private void OnReadNewMsg(EventContext context)
    {
        if (HotSingleton<ChatModel>.Ins.CurChannel == ChannelType.FRIEND)
        {
            MarFriendMsgRead();
        }
        else
        {
            MarChannelMsgRead();
        }
    }

    /// <summary>
    /// Scrolls to the bottom, hides the new message button and tells ChatModel the current channel
    /// is read. On ALL this passes the model's ALL list, not the filtered mDataList.
    /// </summary>
    private void MarChannelMsgRead()
    {
        window.m_list_common_chat.scrollPane.ScrollBottom();
        window.m_btn_newMsg.visible = false;

        ChannelType curChannel = HotSingleton<ChatModel>.Ins.CurChannel;
        List<ChatData> chatMsgs = GetMsgByChannel(curChannel);
        HotSingleton<ChatModel>.Ins.UpdateChannelReadMsg(curChannel, chatMsgs);
    }

    /// <summary>
    /// Marks every stored message of the open friend chat as read, both in ChatModel by message id
    /// and on the ChatData itself.
    /// </summary>
    private void MarFriendMsgRead()
    {
        window.m_list_friend_chat.scrollPane.ScrollBottom();
        window.m_btn_newMsg.visible = false;
        if (HotSingleton<ChatModel>.Ins.FriendMsg.ContainsKey(mChatFriendId))
        {
            List<ChatData> chatMsgs = HotSingleton<ChatModel>.Ins.FriendMsg[mChatFriendId];
            for (int i = 0; i < chatMsgs.Count; i++)
            {
                HotSingleton<ChatModel>.Ins.SetFriendReadMsg(mChatFriendId, chatMsgs[i].Id);
                chatMsgs[i].IsRead = true;
            }
        }
    }
}
