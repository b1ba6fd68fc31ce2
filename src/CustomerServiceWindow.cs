/*
 * Shows a customer-service window with three FairyGUI lists: chats, trades and services. Each list
 * is filled from one of two sources in ChatModel. When GroupsDic has any entry, the lists use its
 * keys 2, 3 and 1. Otherwise they fall back to FriendsQQList, TradesQQList and ServicesQQList.
 * UpdateView sets each list's numItems, which makes FairyGUI call that list's renderer once per
 * index, so every renderer must read the same source that UpdateView counted. Show asks SDKManager
 * for group read state and redraws, and the two registered events trigger further redraws.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Chat;
using BrinoVex;

public class CustomerServiceWindow : UIBaseViewMode
{
    /// <summary>
    /// Set in Init. UpdateView and every renderer dereference it, so Init has to run before any of
    /// them.
    /// </summary>
    UI_CustomerServiceWindow window;

    public override string name
    {
        get
        {
            return "CustomerServiceWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Chat";
        }
    }

    /// <summary>
    /// Builds a new list on every read, so callers can't share or mutate a cached copy.
    /// </summary>
    public override System.Collections.Generic.List<string> DependPackageList
    {
        get
        {
            var packgeList = new System.Collections.Generic.List<string>();
            packgeList.Add("UI_Common");
            packgeList.Add("UI_Public");
            return packgeList;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

    public override void Init()
    {
        this.AddBlackView();
        window = this.getUiWindow<UI_CustomerServiceWindow>();

        //默认关闭按钮
        SetCloseBtn(window.m_Bg.GetChild("closeButton"));

        // Each renderer checks GroupsDic.Count on every call, so a list can switch source between
        // two redraws if GroupsDic fills in meanwhile.
        window.m_list_chats.itemRenderer = renderChatBtnsItem;
        window.m_list_trades.itemRenderer = renderTradeBtnsItem;
        window.m_list_services.itemRenderer = renderServiceBtnsItem;

        // Chat and trade clicks only show a tip; only service clicks open anything.
        window.m_list_chats.onClickItem.Add(onClickChatBtnItem);
        window.m_list_trades.onClickItem.Add(onClickTradeBtnItem);
        window.m_list_services.onClickItem.Add(onClickServiceBtnItem);
    }

    void renderChatBtnsItem(int index, GObject itemObj)
    {
        UI_ButtonCommunity item = itemObj as UI_ButtonCommunity;
        // Key 2 is read without a ContainsKey check. This holds because UpdateView sets numItems
        // to 0 when key 2 is absent, so the renderer is never called.
        if (HotSingleton<ChatModel>.Ins.GroupsDic.Count > 0)
        {
            InitButtonCommunity(item, HotSingleton<ChatModel>.Ins.GroupsDic[2][index]);
        }
        else
        {
            CustomerServiceData data = HotSingleton<ChatModel>.Ins.FriendsQQList[index];
            item.m_cnt_base.m_Label.selectedIndex = 0;
            item.title = data.Name;
            item.data = data;

            // The red point shows only when the SDK's read map has this GroupId and its value is
            // false. For example, DicGroupsUserIsRead["g1"] = false shows the dot, while a missing
            // key or an empty GroupId hides it.
            if (!string.IsNullOrEmpty(data.GroupId) && HotSingleton<SDKManager>.Ins.DicGroupsUserIsRead.ContainsKey(data.GroupId))
            {
                item.m_redpoint.visible = !HotSingleton<SDKManager>.Ins.DicGroupsUserIsRead[data.GroupId];
            }
            else
            {
                item.m_redpoint.visible = false;
            }
        }
    }

    void renderTradeBtnsItem(int index, GObject itemObj)
    {
        UI_ButtonCommunity item = itemObj as UI_ButtonCommunity;
        // Group mode reads key 3 and returns early, so none of the fallback code below runs.
        if (HotSingleton<ChatModel>.Ins.GroupsDic.Count > 0)
        {
            InitButtonCommunity(item, HotSingleton<ChatModel>.Ins.GroupsDic[3][index]);
            return;
        }
        item.m_cnt_base.m_Label.selectedIndex = 0;
        var data = HotSingleton<ChatModel>.Ins.TradesQQList[index];
        item.m_cnt_base.m_Label.selectedIndex = 0;
        item.title = data.Name;
        item.data = data;

        if (!string.IsNullOrEmpty(data.GroupId) && HotSingleton<SDKManager>.Ins.DicGroupsUserIsRead.ContainsKey(data.GroupId))
        {
            item.m_redpoint.visible = !HotSingleton<SDKManager>.Ins.DicGroupsUserIsRead[data.GroupId];
        }
        else
        {
            item.m_redpoint.visible = false;
        }
    }

    void renderServiceBtnsItem(int index, GObject itemObj)
    {
        var item = itemObj as UI_ButtonService;
        if (HotSingleton<ChatModel>.Ins.GroupsDic.Count > 0)
        {
            // Services read key 1 of GroupsDic. The red point shows for any is_read other than 1,
            // so 0 or 2 both show it.
            var data = HotSingleton<ChatModel>.Ins.GroupsDic[1][index];
            item.m_txt_time.text = "";
            item.m_cnt_base.m_Label.selectedIndex = 0;
            item.title = data.name;
            item.m_redpoint.visible = data.is_read != 1;
            item.data = data;
        }
        else
        {
            var data = HotSingleton<ChatModel>.Ins.ServicesQQList[index];
            item.m_txt_time.text = "";
            item.title = data.Name;
            // Unlike the chat and trade lists, which fix the label at 0, the fallback service
            // entries drive the label controller from State.
            item.m_cnt_base.m_Label.selectedIndex = data.State;
            item.data = data ;
            if (!string.IsNullOrEmpty(data.GroupId) && HotSingleton<SDKManager>.Ins.DicGroupsUserIsRead.ContainsKey(data.GroupId))
            {
                item.m_redpoint.visible = !HotSingleton<SDKManager>.Ins.DicGroupsUserIsRead[data.GroupId];
            }
            else
            {
                item.m_redpoint.visible = false;
            }
        }

    }

    /// <summary>
    /// Shared by the chat and trade renderers in group mode. As with services, any is_read other
    /// than 1 shows the dot.
    /// </summary>
    void InitButtonCommunity(UI_ButtonCommunity item, CustomerGroupData data)
    {
        item.m_cnt_base.m_Label.selectedIndex = 0;
        item.title = data.name;
        item.m_redpoint.visible = data.is_read != 1;
        item.data = data;
    }

    void onClickChatBtnItem(EventContext context)
    {
        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(150049);
    }

    void onClickTradeBtnItem(EventContext context)
    {
        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(150049);
    }

    /// <summary>
    /// The dot is hidden locally at once. The SDK read state is only updated inside DealData, and
    /// only for groups opened by id.
    /// </summary>
    void onClickServiceBtnItem(EventContext context)
    {
        var item = context.data as UI_ButtonService;
        item.m_redpoint.visible = false;
        var data = item.data;
        DealData(data);
    }

    /// <summary>
    /// item.data holds either a CustomerGroupData from GroupsDic or a CustomerServiceData from
    /// ServicesQQList, and the type check picks the branch.
    /// </summary>
    void DealData(object data)//这个地方来处理QQ跳转
    {
        if (data is CustomerGroupData)
        {
            var groupData = data as CustomerGroupData;
            // A closed group (is_open 0) only shows the tip. No IM is opened and SetGroupsInfo is
            // not called.
            if (groupData.is_open == 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(150049);
            }
            else
            {
                // Type 1 opens the general IM view. Any other type opens the group by id and marks
                // it read on the SDK side.
                if (groupData.group_type == 1)
                {
                    HotSingleton<SDKManager>.Ins.OpenIm();
                }
                else
                {
                    HotSingleton<SDKManager>.Ins.OpenImWithGroupId(groupData.group_id);
                    //设置已读状态
                    HotSingleton<SDKManager>.Ins.SetGroupUserRead(groupData.group_id);
                }
                // Runs for both open branches, so ChatModel is told of every open group that is
                // actually entered.
                HotSingleton<ChatModel>.Ins.SetGroupsInfo(groupData, 1);
            }
        }
        else
        {
            var item = data as CustomerServiceData;
            // Ids 0 and 1 show the tip and -1 opens the general IM. Any other positive id opens
            // its GroupId only when that GroupId is non-empty. For example, Id 5 with an empty
            // GroupId does nothing, and negative ids other than -1 also do nothing.
            switch (item.Id)
            {
                case 0:
                    {
                        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(150049);
                    }
                    break;
                case 1:
                    {
                        HotSingleton<TipsMgr>.Ins.ShowLanguageTips(150049);
                    }
                    break;
                case -1:
                    {
                        HotSingleton<SDKManager>.Ins.OpenIm();
                    }
                    break;
                default:
                    {
                        if (item.Id > 0 && !string.IsNullOrEmpty(item.GroupId))
                        {
                            HotSingleton<SDKManager>.Ins.OpenImWithGroupId(item.GroupId);
                            //设置已读状态
                            HotSingleton<SDKManager>.Ins.SetGroupUserRead(item.GroupId);
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Ignores the flag and redraws all three lists.
    /// </summary>
    void ServiceGroupsIsRead(bool isRead)
    {
        UpdateView();
    }

    //关闭按钮点击回调
    void OnClose()
    {
    }

    public override void AddListener()
    {
        base.AddListener();

        // Both events lead to the same full redraw, whichever data changed.
        EventDispatcher.AddEventListener(EventID.CHAT_CUSTOMERSERVICE_LIST_UPDATE, UpdateView);
        EventDispatcher.AddEventListener(EventID.SDK_EVENT_GROUPS_CUSTOMER, UpdateView);
    }

    public override void RemoveListener()
    {
        // Removes exactly the pair added in AddListener before calling base.
        EventDispatcher.RemoveEventListener(EventID.CHAT_CUSTOMERSERVICE_LIST_UPDATE, UpdateView);
        EventDispatcher.RemoveEventListener(EventID.SDK_EVENT_GROUPS_CUSTOMER, UpdateView);
        base.RemoveListener();
    }

    public override void Show(params object[] p)
    {
        base.Show(p);
        // The read-state request is sent before UpdateView, so the first draw uses the current
        // read map, and the registered events redraw later.
        HotSingleton<SDKManager>.Ins.GetGroupsUserIsRead();

        //每次打开界面都要刷新一次list
        UpdateView();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    //更新界面
    private void UpdateView()
    {
        // Group mode counts only the keys present. For example, GroupsDic with keys 1 and 3 gives
        // chats 0 items, trades GroupsDic[3].Count and services GroupsDic[1].Count.
        if (HotSingleton<ChatModel>.Ins.GroupsDic.Count == 0)
        {
            window.m_list_chats.numItems = HotSingleton<ChatModel>.Ins.FriendsQQList.Count;
            window.m_list_trades.numItems = HotSingleton<ChatModel>.Ins.TradesQQList.Count;
            window.m_list_services.numItems = HotSingleton<ChatModel>.Ins.ServicesQQList.Count;
        }
        else
        {
            window.m_list_chats.numItems = HotSingleton<ChatModel>.Ins.GroupsDic.ContainsKey(2) ? HotSingleton<ChatModel>.Ins.GroupsDic[2].Count : 0;
            window.m_list_trades.numItems = HotSingleton<ChatModel>.Ins.GroupsDic.ContainsKey(3) ? HotSingleton<ChatModel>.Ins.GroupsDic[3].Count : 0;
            window.m_list_services.numItems = HotSingleton<ChatModel>.Ins.GroupsDic.ContainsKey(1) ? HotSingleton<ChatModel>.Ins.GroupsDic[1].Count : 0;
        }
    }
}
