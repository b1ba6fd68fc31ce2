/*
 * Drives the family pet raising panel: it lists the player's pets, shows the chosen pet's family
 * attributes, and sends feed, share and placement requests to the server. Init wires the six
 * attribute slots, the buttons and the list renderer once. Show requests the pet list, redraws,
 * and starts a one-second timer that counts down the share cooldown. Choosing a pet runs a chain
 * of simulated clicks: a list row click calls showPetAttri to fill the slots, then clicks a slot,
 * whose handler sets selectAttrKey and updates the range and cost display. Server list and
 * discount events redraw everything through RefreshView, which re-clicks the remembered row so the
 * chain runs again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoVO;
using UnityEngine;
using Zero;
using ILGame;
using UI_Public;
using FairyGUI;
using FairyGUI.Utils;
using BrinoVex;
using UI_Family;

public class FamilyPetsRaiseView : UIViewBase
{
    UI_Family.UI_FamilyWindow m_MainWindow;
    UI_Family.UI_FamilyPetsRaiseView raiseView;
    private FamilyWindow familyWindow;
    private bool hasSetFeedablePet = false;
    private List<PetData> petData;
    /// <summary>
    /// Index into petData of the last clicked row; RefreshView uses it to re-select the same row
    /// after the list is rebuilt.
    /// </summary>
    private int selectPetIndex;
    private int selectPetId;
    private PetData nowSelectPetData;
    /// <summary>
    /// Created on the first pet shown and reused afterwards, switching animation instead of adding
    /// another animator.
    /// </summary>
    private UIModel model;
    /// <summary>
    /// Attribute key of the selected slot; 0 means nothing has been chosen yet, so the next pet
    /// click falls back to the first slot.
    /// </summary>
    private int selectAttrKey;


    /// <summary>
    /// Six slots in fixed order; slot i shows the i-th key of the pet's FamilyPetAttrs and stores
    /// that key in its data.
    /// </summary>
    private List<UI_CntPetRaiseAtrri> attributeComponents = new List<UI_CntPetRaiseAtrri>();

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        familyWindow = getWindow<FamilyWindow>();
        m_MainWindow = getUiWindow<UI_Family.UI_FamilyWindow>();
        raiseView = m_MainWindow.m_FamilyPetsRaiseView;
        

        attributeComponents.Add(raiseView.m_attri_1);
        attributeComponents.Add(raiseView.m_attri_2);
        attributeComponents.Add(raiseView.m_attri_3);
        attributeComponents.Add(raiseView.m_attri_4);
        attributeComponents.Add(raiseView.m_attri_5);
        attributeComponents.Add(raiseView.m_attri_6);

        raiseView.m_btn_feed.onClick.Add(OnFeedClick);
        raiseView.m_btn_feed_free.onClick.Add(OnFreeFeedClick);
        raiseView.m_btn_shared.onClick.Add(OnShareClick);
        raiseView.m_btn_setting.onClick.Add(OnSettingClick);
        raiseView.m_btn_detail.onClick.Add(OnDetailClick);
        raiseView.m_btn_help.onClick.Add(()=> {
            TipsMgr.Ins.OpenPopup(96, PopupViewType.HelpTips, TipsType.NormalItem);
        });

        for (int i = 0; i < attributeComponents.Count; i++)
        {
            // Copies the loop variable so each lambda keeps its own index; a C# for-loop variable
            // is shared, so capturing i directly would make every handler see 6.
            int index = i;
            attributeComponents[i].onClick.Add(() => OnAttributeClick(index));
        }
        raiseView.m_petList.itemRenderer = PetItemRenderer;
        initRedDots();
    }
    private void initRedDots()
    {
        //喂养按钮免费红点
        familyWindow.RegisterRedDot(208, raiseView.m_btn_feed_free.GetChild("redPoint"));
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Cleared so opening the view never animates a gain against a stale pre-feed value.
        selectAttrValue = -1;
        // Restores the share cooldown end time in server seconds, saved per role by OnShareClick;
        // with nothing stored the default is the current server time, so the button starts
        // enabled.
        timeFeedablePet = PlayerPrefsTool.GetRoleInt(SettingType.SettingChatSystemTips.ToString(),
                   HotSingleton<ZeroTimerManager>.Ins.ServerTime);
        HotSingleton<ProxyMgr>.Ins.petProxy.ReqFamilyPetList();
        RefreshView();
        // Created only once per open; Close stops and nulls it, so a later Show starts a fresh
        // timer.
        if(feedablePetTimer==null)
            feedablePetTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, (tr) =>
            {
                // Remaining seconds, e.g. end 1000 and now 970 shows 30 with the button disabled;
                // at 1000 or later the button is enabled again.
                int time = timeFeedablePet - HotSingleton<ZeroTimerManager>.Ins.ServerTime;
                if (time > 0)
                {                   
                    raiseView.m_btn_shared.enabled =false;
                    raiseView.m_btn_shared.GetController("ctrl_time").selectedIndex = 1;
                    raiseView.m_btn_shared.GetChild("time").asTextField.text = time.ToString();
                }
                else
                {
                    raiseView.m_btn_shared.GetController("ctrl_time").selectedIndex = 0;
                    raiseView.m_btn_shared.enabled = true;
                }
            });
    }

    private void RefreshView()
    {
        raiseView.m_ctrl_level.selectedIndex = FamilyMoedl.Ins.FamilyPetLevel;

        petData = PetModel.Ins.getPetListData();
        // Setting numItems makes FairyGUI call PetItemRenderer for each row before the rows are
        // clicked below.
        raiseView.m_petList.numItems = petData.Count;
        if (petData.Count > 0)
        {
            raiseView.m_ctrl_none.selectedIndex = 0;
            // Re-selects the remembered row while it is still in range, otherwise the first row;
            // onClick.Call runs AttriPetListRendererClick as if the user tapped it.
            if (selectPetIndex > 0 && selectPetIndex < petData.Count)
            {
                raiseView.m_petList.GetChildAt(selectPetIndex).onClick.Call();
            }
            else
            {
                raiseView.m_petList.GetChildAt(0).onClick.Call();
            }
        }
        else
        {
            // Only switches to the empty state; the previously shown pet details are not cleared
            // here.
            raiseView.m_ctrl_none.selectedIndex = 1;
        }
        UpdateFamilyInfo();
    }
    private void UpdateFamilyInfo()
    {
        int snacksCount = HotSingleton<FamilyMoedl>.Ins.GetFamilySnacks();
        int needCount = HotSingleton<FamilyMoedl>.Ins.GetLevelUpSnacks(HotSingleton<FamilyMoedl>.Ins.FamilyPetLevel);
        // A result of -1 is handled as the top level: the bar is filled completely and labelled
        // with the max-level text instead of a count.
        if (needCount == -1)
        {
            raiseView.m_bar_food.max = 1;
            raiseView.m_bar_food.value = 1;
            (raiseView.m_bar_food.GetChild("title")).asTextField.text = "满级";
            return;
        }
        // Progress inside the current level: the family's total snacks minus GetLevelSnacks for
        // this level, e.g. 350 minus 300 shows 50 out of needCount.
        int selfCount = snacksCount - HotSingleton<FamilyMoedl>.Ins.GetLevelSnacks(HotSingleton<FamilyMoedl>.Ins.FamilyPetLevel);
        raiseView.m_bar_food.max = needCount;
        raiseView.m_bar_food.value = selfCount;
    }

    private void UpdateAttributesDisplay()
    {
        if (nowSelectPetData != null)
        {
            // Slots follow the dictionary's key enumeration order; keys beyond the sixth are not
            // shown and slots past the key count are hidden.
            List<int> attributes = nowSelectPetData.FamilyPetAttrs.Keys.ToList();

            for (int i = 0; i < attributeComponents.Count; i++)
            {
                var attrItem = attributeComponents[i];
                if (i < attributes.Count)
                {
                    var key = attributes[i];
                    var value = nowSelectPetData.FamilyPetAttrs[key];
                    var _config = ConfingAttrTranslationMgr.Ins.getVO(key);
                    attrItem.m_txt_title.text = FGUIUtils.GetStringByLangID(_config.chinese,true);
                    var attriValue = Utils.ConvertIntToFloat(value);
                    // Stored ints are converted to floats for display; positive values get a plus
                    // sign and a percent sign is added when the config's isPercent is 1.
                    attrItem.m_txt_value.text = (attriValue > 0 ?"+"+ Utils.FloatFormat(attriValue) :Utils.FloatFormat(attriValue))+ (_config.isPercent == 1 ? "%" : "");

                    // After a feed, selectAttrValue holds the fed attribute's old value; a rise
                    // plays the gain animation, e.g. 1200 to 1350 shows 1.5, and the reset to -1
                    // makes it play only once.
                    if (selectAttrKey == key  && selectAttrValue != -1)
                    {
                        var subValue = value - selectAttrValue;
                        if (subValue > 0)
                        {
                            attrItem.m_attriAddItem.m_attriText.text = Utils.FloatFormat(subValue / 100f) ?? "";
                            attrItem.m_anim1.Play();
                        }
                        selectAttrValue = -1;
                    }
                    (attrItem.m_item.m_item as UI_ItemPublicFrame).m_itemIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", _config.attIcon);
                    // The key stored here is what OnAttributeClick reads and what the pet click
                    // searches for to keep the same attribute selected.
                    attrItem.data = key;
                    attrItem.visible = true;
                }
                else
                {
                    attrItem.visible = false;
                }
            }
        }
    }

    private void UpdateResourcesDisplay()
    {
        if (nowSelectPetData != null)
        {
            // The indexer requires selectAttrKey to be a key of this pet's attributes, otherwise
            // it throws.
            var attriVal = nowSelectPetData.FamilyPetAttrs[selectAttrKey];
            // The cost row is found by attribute key and current value; consume[0] is read as an
            // item id followed by a count.
            var _config = ConfigFamilyPetDetMgr.Ins.GetConfigByConsumeId(selectAttrKey, attriVal);
            if (_config != null)
            {
                var feedItem = _config.consume[0][0];

                // 构建显示文本
                raiseView.m_lb_food.title = string.Format("{0}", _config.consume[0][1]);

                var configItemVO = HotSingleton<ConfigItemMgr>.Ins.getVO(feedItem);
                FGUIUtils.ShowItemIcon(raiseView.m_lb_food.GetChild("icon") as GLoader, configItemVO.icon, IconType.PropItem);
                // Tells the window to show the counter for the feed item.
                familyWindow.setResourceShow(true, new List<int>() { _config.consume[0][0] });
                raiseView.m_lb_food.GetChild("icon").data = feedItem;
                // Cleared before adding so repeated redraws do not stack handlers on the icon.
                raiseView.m_lb_food.GetChild("icon").onClick.Clear();
                raiseView.m_lb_food.GetChild("icon").onClick.Add(resourceIconClick);
            }
            else
            {
                // Without a cost row the label reads 0/0 and the icon is emptied.
                int count = 0;
                // 构建显示文本
                raiseView.m_lb_food.title = string.Format("{0}/{1}", 0, count);
                ((raiseView.m_lb_food.GetChild("icon")) as GLoader).url = "";                                       
            };

        }
    }

    void PetItemRenderer(int index, GObject item)
    {
        var petItem = item as UI_PetNewRanking;
        // Rows beyond petData are reset to blank and made untouchable.
        if (index < petData.Count)
        {
            PetData data = petData[index];
            petItem.GetController("showTypeCon").selectedIndex = 1;
            petItem.m_petName.text = data.Name;
            petItem.m_level.SetVar("transmigration", data.Transmigration.ToString())
                .SetVar("level", data.Level.ToString()).FlushVars();

            // 显示头像
            petItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            petItem.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            // Both the quality frame and the head icon come from the pet's EnemyBaseId config
            // entry.
            petItem.m_PetAvatar.GetController("qualityCon").selectedIndex = (int)HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).petQuality;
            petItem.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).icon_pethead);

            // 显示静态 动态 待命
            petItem.m_isStateCon.selectedIndex = data.Status;

            petItem.touchable = true;
            petItem.data = data;
            PetUtil.petPropertyShow(petItem.m_petNewPropertyItemList, data);
            petItem.m_PetAvatar.GetController("isFamilyPet").selectedIndex = data.IsFamilyRacePet ? 1 : 0;
            // The row's isFamilyPet state comes from IsCanFeed for this pet and the player's role
            // id.
            petItem.GetController("isFamilyPet").selectedIndex = HotSingleton<FamilyMoedl>.Ins.IsCanFeed(data.Id, PlayerModel.Ins.PlayerData.RoleId) ? 1 : 0;
        }
        else
        {
            petItem.m_isStateCon.selectedIndex = 0;
            petItem.m_showTypeCon.selectedIndex = 0;
            petItem.m_PetAvatar.GetController("qualityCon").selectedIndex = 0;
            petItem.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 0;
            petItem.touchable = false;
            petItem.m_PetAvatar.GetController("isFamilyPet").selectedIndex = 0;
            petItem.GetController("isFamilyPet").selectedIndex = 0;

        }

        // Overwrites the PetData assigned above with the row index, which
        // AttriPetListRendererClick casts back to int.
        petItem.data = index;
        petItem.onClick.Add(AttriPetListRendererClick);
    }

    private void AttriPetListRendererClick(EventContext obj)
    {
        ClearAttriSelected();

        int index = (int)((obj.sender as GObject).data);
        selectPetIndex = index;
      if (index < petData.Count)
        {
            showPetAttri(petData[index]);

            //自动选择第一个有属性的项
            if (selectAttrKey == 0)
            {
                attributeComponents[0].onClick.Call();
            }
            else
            {
                for (int i = 0; i < attributeComponents.Count; i++)
                {
                    if (attributeComponents[i].data is int && (int)(attributeComponents[i].data) == selectAttrKey)
                    {
                        attributeComponents[i].onClick.Call();
                        break;
                    }

                }
            }

        }
    }
    private void showPetAttri(PetData data)
    {
        if (data != null)
        {
            selectPetId = (int)data.Id;
            nowSelectPetData = data;
            raiseView.m_petName.text = data.Name;

            // The model is created only once here; later pets just swap its animation.
            if (model == null)
            {
                model = familyWindow.AddAnimator(PetModel.Ins.getPetShowModelId(data), raiseView.m_petModel);
            }
            else
            {
                model.SetAnimation(PetModel.Ins.getPetShowModelId(data), true);
            }

            // A nonzero PetFightRank shows that rank's effect; zero hides it.
            if (data.PetFightRank != 0)
            {
                model.showOrConcealEffect(data.PetFightRank, false);
            }
            else
            {
                // 关闭显示
                model.showOrConcealEffect(0, false, 0, SpriteMaskInteraction.None);
            }
            // IsCanFeed for this pet and the player's role drives both the setting toggle state
            // and the share button's visibility.
            bool showShareBtn = HotSingleton<FamilyMoedl>.Ins.IsCanFeed(selectPetId, PlayerModel.Ins.PlayerData.RoleId);
            raiseView.m_btn_setting.selected = showShareBtn;
            raiseView.m_btn_shared.visible = (showShareBtn);
        }
        else
        {
            raiseView.m_btn_shared.visible = false;
            nowSelectPetData = null;
            raiseView.m_petName.text = "";
            if (model != null)
            {
                model.SetAnimation(0, true);
                model.showOrConcealEffect(0, false, 0, SpriteMaskInteraction.None);
            }
        }
        // Runs for both branches, so the slots are refreshed even when the data is null.
        UpdateAttributesDisplay();
    }

    // 属性选择处理
    private void OnAttributeClick(int attributeIndex)
    {
        // With no pet nothing is selected, yet UpdateResourcesDisplay still runs and returns early
        // on the same null check.
        if (nowSelectPetData != null)
        {
            ClearAttriSelected();
            var ctl = attributeComponents[attributeIndex].m_item;
            ctl.selected = true;
            selectAttrKey = (int)attributeComponents[attributeIndex].data;
            // The config is found by family pet level and attribute key; the cap shows
            // attributeCap[0][1] and the range shows the RandomAttRank[0] pair.
            ConfigFamilyPetDetVO _config = ConfigFamilyPetDetMgr.Ins.GetConfigByLevelAndType(HotSingleton<FamilyMoedl>.Ins.FamilyPetLevel, selectAttrKey);
            if(_config != null)
            {
                raiseView.m_txt_attriMax.text = (Utils.ConvertIntToFloat( _config.attributeCap[0][1])).ToString();
                raiseView.m_txt_raiseArround.text = string.Format(
                    "{0}~{1}"
                    , Utils.ConvertIntToFloat( _config.RandomAttRank[0][0]),Utils.ConvertIntToFloat( _config.RandomAttRank[0][1]));
                   
            }

        }
        UpdateResourcesDisplay();
    }
    int timeFeedablePet;
    private Zero.FixedTimer feedablePetTimer;
    private int selectAttrValue = -1;

    private void OnFeedClick()
    {

        // Blocks the button for 0.3 seconds so quick repeated taps do not send several feed
        // requests.
        raiseView.m_btn_feed.touchable = false;
        HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(0.3f, (timer) =>
        {
            raiseView.m_btn_feed.touchable = true;
        });

        {
            // Saves the pre-feed value so the redraw after the server update can show how much the
            // attribute grew.
            this.selectAttrValue = nowSelectPetData.FamilyPetAttrs[this.selectAttrKey];
            HotSingleton<ProxyMgr>.Ins.petProxy.ReqFamilyPetFeedCookie(PlayerModel.Ins.PlayerData.RoleId, selectPetId, selectAttrKey);
        }
    }
    private void OnFreeFeedClick()
    {
        // Reset so returning from the free-feed window does not animate against an old value.
        selectAttrValue = -1;
        Singleton<WindowManager>.Instance.Open<FamilyPetsFeedWindow>(nowSelectPetData);
    }

    private void OnShareClick()
    {
        // Sharing needs TodayFeededCount above zero; otherwise a language tip is shown and no
        // cooldown starts.
        if (HotSingleton<FamilyMoedl>.Ins.TodayFeededCount <= 0)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(72083);
            return;
        }
        // The cooldown end is now plus LinkActivationCountdown and is stored per role, so it
        // survives closing the view; the timer in Show reads it.
        timeFeedablePet = HotSingleton<ZeroTimerManager>.Ins.ServerTime + ConfigFamilyPetAllocateVO.LinkActivationCountdown;
        PlayerPrefsTool.SetRoleInt(SettingType.SettingChatSystemTips.ToString(), timeFeedablePet);
        // Picks a random phrase from RandomLanguage and wraps it in a family pet link carrying the
        // role id and the selected pet id.
        int index = Utils.Rnd(0, ConfigFamilyPetAllocateVO.RandomLanguage.Length);
        string sayString = FGUIUtils.MakeFamilyPetLink(
                 FGUIUtils.GetStringByLangID(ConfigFamilyPetAllocateVO.RandomLanguage[index], true), PlayerModel.Ins.PlayerData.RoleId, selectPetId);
                
        HotSingleton<ProxyMgr>.Ins.chatProxy.ReqChat(2,sayString,0,0);

    }
    private void OnSettingClick()
    {
        selectAttrValue = -1;
        // The op code is chosen in order: 3 when IsCanFeed is true, nothing when no pet is
        // selected, 2 when the family already has a pet, else 1.
        if (HotSingleton<FamilyMoedl>.Ins.IsCanFeed(selectPetId, HotSingleton<PlayerModel>.Ins.PlayerData.RoleId))//自己的宠物
        {//取消放置
            HotSingleton<ProxyMgr>.Ins.petProxy.ReqFamilyPetOpt(3, selectPetId);
        }
        else
        {
            if (selectPetId == 0)
            {
                // Unchecks the toggle, since no request is sent that would update it.
                raiseView.m_btn_setting.selected = false;
                return;
            }
            if (HotSingleton<FamilyMoedl>.Ins.IsHasFamilyPet)
            {
                HotSingleton<ProxyMgr>.Ins.petProxy.ReqFamilyPetOpt(2, selectPetId);
            }
            else
            {
                HotSingleton<ProxyMgr>.Ins.petProxy.ReqFamilyPetOpt(1, selectPetId);
            }

        }
    }

    private void OnDetailClick()
    {
        Singleton<WindowManager>.Instance.Open<FamilyPetsFeedDetailWindow>();
    }

    public override void AddListener()
    {
        base.AddListener();
        // Pet list and discount updates redraw the whole view; a family update refreshes only the
        // snack bar.
        EventDispatcher.AddEventListener<AckFamilyPetList>(EventID.FAMILY_PET_LIST_UPDATE, OnFamilyPetsListUpdate);
        EventDispatcher.AddEventListener(EventID.FAMILY_PET_DISCOUNT_UPDATE, OnPetDiscountUpdate);
        EventDispatcher.AddEventListener(EventID.Family_Update, UpdateFamilyInfo);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        // Must mirror AddListener with the same delegates so the handlers are actually removed.
        EventDispatcher.RemoveEventListener<AckFamilyPetList>(EventID.FAMILY_PET_LIST_UPDATE, OnFamilyPetsListUpdate);
        EventDispatcher.RemoveEventListener(EventID.FAMILY_PET_DISCOUNT_UPDATE, OnPetDiscountUpdate);

        EventDispatcher.RemoveEventListener(EventID.Family_Update, UpdateFamilyInfo);
    }

    private void OnFamilyPetsListUpdate(ProtoVO.AckFamilyPetList pbData)
    {
        RefreshView();
    }

    private void OnPetDiscountUpdate()
    {
        RefreshView();
    }

    private void ClearAttriSelected()
    {
        for (int i = 0; i < attributeComponents.Count; i++)
        {
            // Clears every slot so that only the one selected next shows as selected.
            attributeComponents[i].m_item.selected = false;
        }
    }
    public override void Close()
    {
        base.Close();
        // Stopping the timer keeps its callback from touching raiseView after the view has closed.
        if (feedablePetTimer != null)
        {
            feedablePetTimer.Stop();
            feedablePetTimer = null;
        }
    }

    public void resourceIconClick(EventContext obj)
    {
        int rewardId = 0;
        // Only an int item id opens a tip; non-int data or 0 does nothing.
        if ((obj.sender as GObject).data is int)
        {
            rewardId = (int)(obj.sender as GObject).data;
        }
        if (rewardId != 0)
        {
            TipsMgr.Ins.OpenPopup(rewardId, PopupViewType.ItemTips, TipsType.NormalItem, obj.sender);
        }
    }
}
