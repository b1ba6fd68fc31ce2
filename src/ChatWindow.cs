/*
 * Drives the chat input panel. Tab buttons switch between emoji, history, prop, pet, task and horn
 * pages; a tab click sizes its list, and the list's renderer fills the rows from the models. The
 * speaker controller decides where a pick goes: at index 0 it feeds normal chat through game
 * events, and at any other index it goes into the horn panel through SetHornContent. Show picks
 * the starting mode from its arguments, rebuilds the horn item list and plays the show transition.
 * hide clears the tap state and plays that transition backward before closing.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using FairyGUI;
using System.Linq;

using ILGame;
using Zero;
using BrinoVex;
using UI_Chat;
using UI_Public;

/// <summary>
/// Argument type for Show that opens the view straight onto the horn page. UpdateHorn matches
/// itemId against each horn entry's ConfigId to preselect that row.
/// </summary>
public class HornJump
{
    public int itemId;
}

/// <summary>
//////// 聊天界面
///// </summary>
public class ChatWindow : UIBaseViewMode
{
	private UI_ChatWindow window;
    private SimplePlayerInfo mRoleInfo = null;
    private Transition mTrans = null;

    private Controller mCtrlChat = null;
    private Controller mCtrlOp = null;
    private Controller mCtrlTips = null;

    private List<PetData> petData;
    private List<string> emojisList;

    /// <summary>
    /// These hold the last tapped prop and task rows. A second tap on the same row sends its link,
    /// while a first tap only selects the row and shows tips. hide resets all three.
    /// </summary>
    private UI_ItemPublicFrame mClickBagItem = null;
    private UI_ComChatTask mClickTaskItem = null;
    private UI_ComPetRanking mClickPetItem = null;

    /// <summary>
    /// Pending normal chat text, built from emoji taps and trimmed by the delete op. refreshContent
    /// mirrors it into the preview.
    /// </summary>
    private string mSendContent = "";

    /// <summary>
    /// OnClickBtnItem compares these values with mCtrlChat's page index, so the member order must
    /// follow that controller's page order. Horn is 5, matching the button index Show selects.
    /// </summary>
    private enum ChatBtnType
    {
        Emoji,
        History,
        Prop,
        Pet,
        Task,
        Horn
    }

    /// <summary>
    /// OnClickOpItem parses the op button's title as an int, so the titles 0, 1 and 2 map to Del,
    /// Input and Send.
    /// </summary>
    private enum OpType
    {
        Del,
        Input,
        Send
    }

    public override string name
    {
        get { return "ChatWindow"; }
    }

    public override string Package
    {
        get { return "UI_Chat"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> depends = new List<string>();

            depends.Add("UI_Common");
            depends.Add("UI_Public");
            depends.Add("UI_Pet");

            return depends;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Top; }
    }

    public override void Init()
	{
        window = getUiWindow<UI_ChatWindow>();
        
        window.m_btn_back.onClick.Add(hide);
        
        window.m_list_emojis.itemRenderer = RenderEmojiItem;
        window.m_list_tasks.itemRenderer = RenderTaskItem;
        window.m_list_props.itemRenderer = RenderPropItem;
        window.m_list_pets.itemRenderer = RenderPetItem;
        window.m_list_history.itemRenderer = RenderHistoryItem;
        window.m_list_emojis.onClickItem.Add(OnClickEmojiItem);
        window.m_list_tasks.onClickItem.Add(OnClickTaskItem);
        window.m_list_props.onClickItem.Add(OnClickPropItem);
        window.m_list_pets.onClickItem.Add(OnClickPetItem);
        window.m_list_history.onClickItem.Add(OnClickHistoryItem);
        window.m_list_btns.onClickItem.Add(OnClickBtnItem);
        window.m_list_op.onClickItem.Add(OnClickOpItem);

        mCtrlChat = window.m_ctrl_chat;
        mCtrlOp = window.m_ctrl_op;
        mCtrlTips = window.m_ctrl_tips;

        // Emoji keys are cached once here. RenderEmojiItem indexes this list, while later tab
        // clicks set numItems from EmojisDic.Count.
        emojisList = Singleton<WindowManager>.Instance.EmojisDic.Values.ToList();

        window.m_list_emojis.numItems = emojisList.Count;

        initHorn();
    }

    /// <summary>
    /// Set when Show receives a HornJump. It skips the show transition and makes the horn close
    /// button close the whole view instead of returning to chat.
    /// </summary>
    private bool IsJumpHorn;
    private HornJump jumpData;

    /// <summary>
    /// Plays the show transition unless it is already running. In horn-jump mode mTrans is not
    /// fetched here, and hide only plays it backward when it is set.
    /// </summary>
    private void show()
    {
        if (!IsJumpHorn)
        {
            mTrans = window.GetTransition("show");
            if (mTrans.playing)
                return;

            mTrans.Play();
        }
    }

    /// <summary>
    /// Clears the tap selections and hides the tips. It then plays the show transition backward and
    /// closes when that finishes. A call made while the transition is still playing is ignored.
    /// </summary>
    private void hide()
    {
        mClickBagItem = null;
        mClickTaskItem = null;
        mClickPetItem = null;

        mCtrlTips.selectedIndex = 0;
        if(mTrans != null)
        {
            if (mTrans.playing)
                return;
            
            mTrans.PlayReverse(OnClickClose);
        }
    }

    /// 界面被关闭时处理
    private void OnClose()
    {
    }

    /// <summary>
    /// Any link sent through CHAT_SEND_LINK_MSG hides this view, and bag updates re-render the horn
    /// list. RemoveListener removes the same pair before calling the base.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();

        EventDispatcher.AddEventListener<string>(EventID.CHAT_SEND_LINK_MSG, SendLinkMsg);
        EventDispatcher.AddEventListener(EventID.BagList_Update, refreshHornList);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<string>(EventID.CHAT_SEND_LINK_MSG, SendLinkMsg);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, refreshHornList);

        base.RemoveListener();
    }

    /// <summary>
    /// Accepts three argument shapes. A HornJump opens the horn page in speaker mode 2 with a
    /// preselected item. A boxed int equal to 7 opens the horn page in mode 1. Any other int leads
    /// to data[1] being read as the current chat text to preview.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data!=null && data.Length > 0)
        {
            if(data[0] is HornJump)
            {
                IsJumpHorn = true;
                jumpData = data[0] as HornJump;

                window.m_list_btns.selectedIndex = 5;
                window.m_ctrl_speaker.selectedIndex = 2;
            }
            else
            {
                IsJumpHorn = false;
                // The cast unboxes, so a first argument that is not a HornJump must be a boxed
                // int.
                if (7 == (int)data[0])
                {
                    window.m_list_btns.selectedIndex = 5;
                    window.m_ctrl_speaker.selectedIndex = 1;
                }
                else
                {
                    mSendContent = (string)data[1];
                    refreshContent(mSendContent);
                }
            }
        }
        // Runs on every Show so the horn rows reflect the current bag before the transition plays.
        UpdateHorn();
        show();
        
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// The stored key is a hex code point string. It becomes the loader icon from UI_Public and is
    /// kept as item data for the click handler to convert into a character.
    /// </summary>
    private void RenderEmojiItem(int index, GObject itemObj)
    {
        UI_ComEmoji item = itemObj as UI_ComEmoji;
        var emojiUnicode = emojisList[index];
        var emojiUrl = FGUIUtils.GetLoaderUrl("UI_Public", emojiUnicode);

        item.data = emojiUnicode;

        item.m_icon.url = emojiUrl;
    }

    /// <summary>
    /// Tasks are read by index from TaskDic, and rows past its count are left as they were. Only
    /// tasks with a nonzero GoingId get item data, so a tap on any other task returns early in
    /// OnClickTaskItem.
    /// </summary>
    private void RenderTaskItem(int index, GObject itemObj)
    {
        UI_ComChatTask item = itemObj as UI_ComChatTask;
        int task_num = TaskModel.Ins.TaskDic.Count;
        
        if (index < task_num)
        {
            MainTask task = new MainTask(TaskModel.Ins.TaskDic[index]);

            if (task.GoingId != 0)
            {
                item.m_txt_name.text = task.ColorName;
                item.m_txt_task.text = task.Desc;
                item.data = task;
            }
            else
            {
                item.m_txt_name.text = task.ColorName;
                // A task without a GoingId shows its name followed by a language string instead of
                // its description.
                item.m_txt_task.text = task.Name + FGUIUtils.GetStringByLangID(520436);
            }

            // Curly braces in the colored name are swapped for square brackets, so {x} becomes
            // [x].
            item.m_txt_name.text = item.m_txt_name.text.Replace("{", "[").Replace("}", "]");
        }
    }

    /// <summary>
    /// Item data starts as the row index and is replaced by the BagItem for filled slots. Rows past
    /// the shareable item count are drawn locked, and their data stays an int, so OnClickPropItem
    /// sees null for them. The share list is fetched again for every row.
    /// </summary>
    private void RenderPropItem(int index, GObject itemObj)
    {
        UI_ItemPublicFrame item = itemObj as UI_ItemPublicFrame;
        item.data = index;
        item.grayed = false;
        List<BagItem> items = BagModel.Ins.GetChatShareItemList();
        if (index < items.Count)
        {
            item.m_lockCon.selectedIndex = 0;
            BagItem bagItem = items[index];
            item.data = bagItem;
            item.m_qualityCon.selectedIndex = bagItem.ItemQuality;
            FGUIUtils.ShowItemIcon(item.m_itemIcon, bagItem.Icon, IconType.PropItem);
            FGUIUtils.TryShowEquipMagicIcon(item, bagItem);
            FGUIUtils.TryShowAbsorbArtifact(item, bagItem);
            item.m_artifacLevelCon.selectedIndex = bagItem.GetArtifactLevel;
            item.m_num.text = bagItem.Count.ToString();
        }
        else
        {
            item.m_lockCon.selectedIndex = 1;
            item.m_absorbCon.selectedIndex = 0;
            item.m_artifacLevelCon.selectedIndex = 0;
        }
    }

    /// <summary>
    /// petData is only filled when the pet tab is clicked in OnClickBtnItem, which also sets
    /// numItems, so it must be set before this renderer runs.
    /// </summary>
    private void RenderPetItem(int index, GObject itemObj)
    {
        UI_PetNewRanking item = itemObj as UI_PetNewRanking;
        
        if (index < petData.Count)
        {
            PetData data = petData[index];

            item.GetController("showTypeCon").selectedIndex = 1;

            item.m_petName.text = data.Name;
            item.m_level.SetVar("transmigration", data.Transmigration.ToString()).SetVar("level", data.Level.ToString()).FlushVars();
            item.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            item.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            // Quality and head icon come from the enemy base config entry for the pet's
            // EnemyBaseId.
            item.m_PetAvatar.GetController("qualityCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petQuality;
            item.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).icon_pethead);
            item.m_isStateCon.selectedIndex = data.Status;
            item.touchable = true;
            item.data = data;

            PetUtil.petPropertyShow(item.m_petNewPropertyItemList, data, true);
        }
    }

    private void RenderHistoryItem(int index, GObject itemObj)
    {
        UI_ComChatHistory item = itemObj as UI_ComChatHistory;
        string msg = ChatModel.Ins.HistoryMsgList[index];

        // The emoji table is assigned so the text field can render the emoji codes stored in the
        // message.
        item.m_txt_content.emojies = Singleton<WindowManager>.Instance.Emojis;
        item.m_txt_content.text = msg;

    }

    /// <summary>
    /// In chat mode the hex key is sent as an input event and its character is appended to
    /// mSendContent. For example, "1f600" parses to 0x1F600, and ConvertFromUtf32 yields a two-char
    /// surrogate pair that the Del op removes as a unit. In horn mode the character is appended to
    /// the horn input instead.
    /// </summary>
    private void OnClickEmojiItem(EventContext context)
    {
        var item = context.data as UI_ComEmoji;
        string data = item.data as string;

        if (window.m_ctrl_speaker.selectedIndex == 0)
        {
            EventID.CHAT_CONTENT_INPUT.gameEventNotifyAll<string>(data);
            mSendContent = mSendContent + char.ConvertFromUtf32(Convert.ToInt32(data, 16));
            refreshContent(mSendContent);
        }
        else
        {
            SetHornContent(0, char.ConvertFromUtf32(Convert.ToInt32(data, 16)));
        }
    }

    private void OnClickTaskItem(EventContext context)
    {
        var item = context.data as UI_ComChatTask;
        var data = item.data as MainTask;
        if (data == null)
            return;

        // A second tap on the already selected task hides the tips and sends the task link, either
        // to chat or into the horn text depending on speaker mode.
        if (item == mClickTaskItem)
        {
            mCtrlTips.selectedIndex = 0;

            string taskLink = FGUIUtils.MakeTaskLink(data);
            Log.Zero2("taskLink={0}", taskLink);
            if (window.m_ctrl_speaker.selectedIndex == 0)
            {
                EventID.CHAT_SEND_LINK_MSG.gameEventNotifyAll<string>(taskLink);
            }
            else
            {
                SetHornContent(1, taskLink);
            }
        }
        else
        {
            mClickTaskItem = item;
            mCtrlTips.selectedIndex = 1;
        }
    }

    /// <summary>
    /// Pet taps have no two-tap step. In chat mode a tap opens the details popup for that one pet.
    /// In horn mode it places the pet's link in the horn text.
    /// </summary>
    private void OnClickPetItem(EventContext context)
    {
        var item = context.data as UI_PetNewRanking;
        var pet = item.data as PetData;
        if (window.m_ctrl_speaker.selectedIndex == 0)
        {
            List<PetData> Pets = new List<PetData>();
            Pets.Add(pet);
            if (Pets.Count <= 0)
            {
                TipsMgr.Ins.ShowLanguageTips(750920);
                return;
            }

            Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(Pets, 0, 1);
        }
        else
        {
            string petLink = FGUIUtils.MakePetLink(pet);
            Log.Zero2("petLink={0}", petLink);
            
            SetHornContent(1, petLink);
        }
    }

    private void OnClickPropItem(EventContext context)
    {
        var item = context.data as UI_ItemPublicFrame;
        var bag_item = item.data as BagItem;
        // A second tap on the same slot hides the tips and sends the item link built with a fixed
        // color argument. A first tap on a filled slot opens its item tips and clears the list
        // selection. Either way, that first tap records the slot and shows the tips controller.
        if (item == mClickBagItem)
        {
            mCtrlTips.selectedIndex = 0;

            string itemLink = FGUIUtils.MakeItemLink(bag_item, "#000000");
            Log.Zero2("itemLink={0}", itemLink);
            if (window.m_ctrl_speaker.selectedIndex == 0)
            {
                EventID.CHAT_SEND_LINK_MSG.gameEventNotifyAll<string>(itemLink);
            }
            else
            {
                SetHornContent(1, itemLink);
            }
        }
        else
        {
            if (item.data != null)
            {
                ItemTipsMgr.Ins.ShowItemTipPanel(bag_item.ConfigId, TipsType.RestsWindowBagItem, item, bag_item);
                item.selected = false;
            }
            mClickBagItem = item;
            mCtrlTips.selectedIndex = 1;
        }
    }

    private void OnClickHistoryItem(EventContext context)
    {
    }

    /// <summary>
    /// Reads the page from mCtrlChat rather than from the clicked item. Setting numItems re-runs
    /// the matching renderer against fresh model data.
    /// </summary>
    private void OnClickBtnItem(EventContext context)
    {
        var index = mCtrlChat.selectedIndex;
        switch (index)
        {
            case (int)ChatBtnType.Emoji:
                window.m_list_emojis.numItems = Singleton<WindowManager>.Instance.EmojisDic.Count;
                break;
            case (int)ChatBtnType.History:
                window.m_list_history.numItems = ChatModel.Ins.HistoryMsgList.Count;
                break;
            case (int)ChatBtnType.Prop:
                window.m_list_props.numItems = BagModel.Ins.GetChatShareItemList().Count;
                break;
            case (int)ChatBtnType.Pet:
                petData = PetModel.Ins.getPetListData();
                window.m_list_pets.numItems = petData.Count;
                break;
            case (int)ChatBtnType.Task:
                window.m_list_tasks.numItems = TaskModel.Ins.TaskDic.Count;
                break;
            case (int)ChatBtnType.Horn:
                // Toggles between chat and horn mode. From mode 2 the expression gives 0, so a
                // horn-jump view returns to chat.
                window.m_ctrl_speaker.selectedIndex = window.m_ctrl_speaker.selectedIndex == 0 ? 1 : 0;
                break;
        }
    }

    private void OnClickOpItem(EventContext context)
    {
        var btnTitle = (context.data as GButton).title;
        var opType = int.Parse(btnTitle);
        switch (opType)
        {
            case (int)OpType.Del:
                // Splits on surrogate pairs, keeping each captured pair. If the text ends with a
                // pair, the split ends with that pair followed by an empty string, and the last
                // two chars are cut. For example, "hi" plus an emoji splits to "hi", the pair and
                // ""; text ending in a plain letter is left unchanged.
                Regex actExpress = new Regex(@"(\p{Cs}\p{Cs})");
                string[] emoji = actExpress.Split(mSendContent);
                if (emoji.Length >= 2 && emoji[emoji.Length - 1].Length == 0 && actExpress.IsMatch(emoji[emoji.Length - 2]))
                {
                    mSendContent = mSendContent.Remove(mSendContent.Length - 2, 2);
                    EventID.CHAT_Set_INPUT.gameEventNotifyAll<string>(mSendContent);
                    refreshContent(mSendContent);
                }
                break;
            case (int)OpType.Input:
                break;
            case (int)OpType.Send:
                // The send event carries no payload. This view then hides itself.
                EventID.CHAT_SEND_MSG.gameEventNotifyAll();
                hide();
                break;
        }
    }

    private void resetBagItemList(UI_ItemPublicFrame item)
    {
        item.m_itemIcon.icon = "";
        item.m_qualityCon.selectedIndex = 0;
        item.m_num.text = "";
    }
    
    /// <summary>
    /// The link text is not used here; receiving it only hides the view.
    /// </summary>
    private void SendLinkMsg(string linkContent)
    {
        hide();
    }

    #region horn

    private UI_ComHorn m_cnt_horn;
    private UI_ComHornItem clickItem;
    /// <summary>
    /// One entry per horn config item, rebuilt by UpdateHorn and indexed by RenderHornItem.
    /// </summary>
    List<BagItem> bagItems = new List<BagItem>();
    /// <summary>
    /// Maximum horn input length in chars, enforced by SetHornContent.
    /// </summary>
    const int LIMIT_HORN_MAX = 40;
    private void initHorn()
    {
        m_cnt_horn = window.m_cnt_horn;
        m_cnt_horn.m_list_horn.itemRenderer = RenderHornItem;
        m_cnt_horn.m_list_horn.onClickItem.Add(OnClickHornItem);
        m_cnt_horn.m_btn_ok.onClick.Add(OnSend);
        m_cnt_horn.m_input_content.emojies = Singleton<WindowManager>.Instance.Emojis;
        // Focusing the input switches the horn panel back to typing state 0 and appends nothing.
        m_cnt_horn.m_input_content.onFocusIn.Add(() =>
        {
            SetHornContent(0, "");
        });
        m_cnt_horn.m_btn_close.onClick.Add(() =>
        {
            if (IsJumpHorn)
            {
                OnClickClose();
            }
            else
            {
                window.m_ctrl_speaker.selectedIndex = 0;
            }
        });
    }
    
    /// <summary>
    /// Builds one zero-count BagItem per horn config item. It then copies count and bind from every
    /// bag entry whose ConfigId equals that item's Id, so the last matching stack wins. The list's
    /// numItems is set before the selection.
    /// </summary>
    private void UpdateHorn()
    {
        bagItems.Clear();

        var configItems = ConfigItemMgr.Ins.getItemsByFactionName("ITEM_shijielaba");
        for (int i = 0; i < configItems.Count; i++)
        {
            BagItem bagItem = new BagItem();
            bagItem.UpdateItem(configItems[i].id, 0, 0);
            for (int j = 0; j < BagModel.Ins.GetBagItemList().Count; j++)
            {
                BagItem item = BagModel.Ins.GetBagItemList()[j];
                if (item.ConfigId == bagItem.Id)
                {
                    bagItem.UpdateItem(item.ConfigId, item.Count, item.Bind);
                }
            }
            bagItems.Add(bagItem);
        }

        m_cnt_horn.m_list_horn.numItems = bagItems.Count;
        int index = 0;
        // In horn-jump mode the row whose ConfigId matches jumpData.itemId is preselected; if none
        // matches, row 0 stays selected.
        if (IsJumpHorn && jumpData != null)
        {
            for (int j = 0; j < bagItems.Count; j++)
            {
                if (bagItems[j].ConfigId == jumpData.itemId)
                {
                    index = j;
                    break;
                }
            }
        }
        m_cnt_horn.m_list_horn.selectedIndex = index;
        // clickItem becomes the preselected row, and OnSend sends with it unless another row is
        // tapped.
        clickItem = m_cnt_horn.m_list_horn.GetChildAt(index) as UI_ComHornItem;
    }
    private void refreshHornList()
    {
        // Only re-renders while a horn mode (1 or 2) is showing. It reuses bagItems as already
        // built.
        if (window.m_ctrl_speaker.selectedIndex == 1 || window.m_ctrl_speaker.selectedIndex == 2)
            m_cnt_horn.m_list_horn.numItems = bagItems.Count;
    }
    private void RenderHornItem(int index, GObject itemObj)
    {
        UI_ComHornItem item = itemObj as UI_ComHornItem;
        UI_ItemPublicFrame bagItem = item.m_bagItem as UI_ItemPublicFrame;
     
        bagItem.grayed = false;
        bagItem.m_lockCon.selectedIndex = 0;
        var itemData = bagItems[index];
        item.data = itemData;
        bagItem.m_qualityCon.selectedIndex = itemData.ItemQuality;
        FGUIUtils.ShowItemIcon(bagItem.m_itemIcon, itemData.Icon, IconType.PropItem);
        // The shown count is read live from BagModel, while OnSend checks the Count stored in
        // bagItems when UpdateHorn ran.
        bagItem.m_num.text = BagModel.Ins.GetBagItemCount(itemData.ConfigId).ToString();
    }
    private void OnClickHornItem(EventContext context)
    {
        var item = context.data as UI_ComHornItem;
        var data = item.data as BagItem;
        // A second tap on the selected horn row opens its item tips; any tap makes the row the one
        // to send with.
        if (item == clickItem)
        {
            ItemTipsMgr.Ins.ShowItemTipPanel(data.ConfigId, TipsType.RestsWindowBagItem,item,data);
        }
        clickItem = item;
    }

    /// <summary>
    /// State 1 shows a link in the read-only text and sets the input to a single space. State 0
    /// appends to the input only while the total stays within 40 chars. For example, 38 chars plus
    /// a two-char emoji makes 40 and is accepted, while one more char is refused with a tip.
    /// </summary>
    private void SetHornContent(int input_state,string content)
    {
        window.m_cnt_horn.m_ctrl_input_state.selectedIndex = input_state;
        if(input_state == 1)
        {
            window.m_cnt_horn.m_input_content.text = " ";
            window.m_cnt_horn.m_txt_content.text = content;
        }else
        {
            window.m_cnt_horn.m_txt_content.text = " ";
            if ( (window.m_cnt_horn.m_input_content.text + content).Length <= LIMIT_HORN_MAX)
            {
                window.m_cnt_horn.m_input_content.text = window.m_cnt_horn.m_input_content.text + content;
            }
            else
                TipsMgr.Ins.ShowLanguageTips(520398);
        }
        
    }

    private void OnSend()
    {
        // In link state the input holds a space, so this check passes and the link text is what
        // gets sent.
        if (string.IsNullOrEmpty(m_cnt_horn.m_input_content.text))
        {
            TipsMgr.Ins.ShowLanguageTips(520379);
            return;
        }

        if (clickItem == null)
        {
            TipsMgr.Ins.ShowLanguageTips(50086);
            return;
        }

        var item = clickItem;
        var itemData = item.data as BagItem;
        //如果点击的item的数量为0，则不能发送
        if (itemData.Count == 0)
        {
            TipsMgr.Ins.ShowLanguageTips(50086);
            return;
        }

        //发送确认
        TipsMgr.Ins.OpenNoticeConfirmWindow(123001, () =>
        {
            // The input state is read when the confirm callback runs, not when Send is clicked, so
            // it picks which text is sent at that moment.
            if(window.m_cnt_horn.m_ctrl_input_state.selectedIndex == 1)
            {
                ProxyMgr.Ins.commonProxy.ReqRunHorse(itemData.Id, window.m_cnt_horn.m_txt_content.text);
            }
            else
            {
                ProxyMgr.Ins.commonProxy.ReqRunHorse(itemData.Id, window.m_cnt_horn.m_input_content.text);
            }
        });
    }

    #endregion

    private void refreshContent(string content)
    {
        // The emoji table is assigned on first use only.
        if (window.m_cnt_content.m_txt_content.emojies == null)
            window.m_cnt_content.m_txt_content.emojies = Singleton<WindowManager>.Instance.Emojis;

        // Empty text hides the preview panel instead of showing a blank box.
        if (string.IsNullOrEmpty(content))
        {
            window.m_cnt_content.visible = false;
        }
        else
        {
            window.m_cnt_content.visible = true;
            window.m_cnt_content.m_txt_content.text = content;
        }
    }
}
