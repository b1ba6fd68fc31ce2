/*
 * Shows the cards from one draw and lets the player flip them. Show takes a list of card config
 * ids from data[0], and m_count follows its length. A single card uses view page 0 with touch off
 * on the list; several cards use page 1. Each rendered card is filled from its config, paired with
 * a TurnCardItem kept by list index in m_rewardCards, and animated with a staggered delay. The
 * one-key button and the mask both trigger every card's event, and the mask closes the window only
 * when every card reports open.
 */
using System.Collections.Generic;
using ILGame;
using FairyGUI;
using BrinoVex;
public class RewardCardWindow : UIWindowBase
{
    UI_LuckCard.UI_RewardCardWindow window;
    /// <summary>
    /// This is reset on every Show that receives data.
    /// </summary>
    bool isOpenReward = false;
    int m_count = 1;//数量

    List<TurnCardItem> m_rewardCards;
    TurnCardItem m_oneRewardCard;
    List<int> m_rewardIds;
    #region Property

    public override string name { get { return "RewardCardWindow"; } }

    public override string Package { get { return "UI_LuckCard"; } }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> dependlist = new List<string>();
            dependlist.Add("UI_Public");
            return dependlist;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.HideDispose;
        }
    }

    #endregion

    public override void Init()
    {
        window = getUiWindow<UI_LuckCard.UI_RewardCardWindow>();
        window.m_mask.onClick.Add(closeBtnClick);
        window.m_cardList.itemRenderer = renderItemList;
        window.m_cardList.SetVirtual();
        window.m_moreBtn.onClick.Add(onClickOneKeyBtn);
        m_rewardCards = new List<TurnCardItem>();
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length != 0)
        {
            m_rewardIds = data[0] as List<int>;
            // If Show gets no data, the previous ids and count are kept, and m_count starts at 1.
            m_count = m_rewardIds.Count;
            isOpenReward = false;
        }
        updateView();
    }

    void updateView()
    {
        window.m_cardList.numItems = m_count;
        window.m_viewCtrl.selectedIndex = m_count == 1 ? 0 : 1;
        window.m_cardList.touchable = m_count == 1 ? false : true;
    }

    void renderItemList(int index, GObject cell)
    {
        UI_LuckCard.UI_CardItem item = cell as UI_LuckCard.UI_CardItem;
        int configId = m_rewardIds[index];
        setRewardItem(item, configId);
        TurnCardItem cardItem = null;
        // Flip helpers are reused by index across renders and across Shows, so index i always uses
        // the helper created when cell i was first rendered.
        if (m_rewardCards.Count > index)
        {
            cardItem = m_rewardCards[index];
        }
        else
        {
            cardItem = new TurnCardItem(item);
            m_rewardCards.Add(cardItem);
        }
        // Cards flip one after another. Index 0 waits 0.02s, index 1 waits 0.15s, and index 3
        // waits 0.45s.
        float delay = index == 0 ? 0.02f : index * 0.15f;
        cardItem.PlayAnimation(delay);
    }

    void setRewardItem(UI_LuckCard.UI_CardItem item, int configId)
    {
        item.m_openCtrl.selectedIndex = 0;
        ConfigLaijiItemListVO config = HotSingleton<ConfigLaijiItemListMgr>.Ins.getVO(configId);
        item.data = config;
        // rarityId starts at 1 in the config while controller pages start at 0, so rarity 1 shows
        // page 0.
        item.m_cardLevel.selectedIndex = config.rarityId - 1;
        Item itemData = FGUIUtils.CreateItemData(config.itemId, config.count, config.condition);
        FGUIUtils.SetPublicItem(item.m_item as UI_Public.UI_PublicItem, itemData);
        // The name label holds name and count template variables, and FlushVars applies them
        // together.
        item.m_name.SetVar("name", FGUIUtils.GetItemName(config.itemId, false)).SetVar("count", config.count.ToString()).FlushVars();
    }

    void onClickOneKeyBtn()
    {
        for (int i = 0; i < m_rewardCards.Count; i++)
        {
            m_rewardCards[i].CallEvent();
        }
    }

    /// <summary>
    /// Returns true if the helper list is empty.
    /// </summary>
    bool isPlayend()
    {
        for (int i = 0; i < m_rewardCards.Count; i++)
        {
            if (!m_rewardCards[i].isCardOpen())
            {
                return false;
            }
        }
        return true;
    }

    void closeBtnClick()
    {
        // Every card is flipped first. If any card still reports closed right after that, the
        // window stays open and a later tap checks again.
        onClickOneKeyBtn();
        if (!isPlayend())
        {
            return;
        }
        Singleton<WindowManager>.Instance.Close<RewardCardWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}
