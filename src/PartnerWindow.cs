/*
 * Drives a partner management screen in a FairyGUI window: it lists the player's partners, shows
 * the selected partner's lock state, stats, experience, model and pet skill, and sends unlock,
 * battle, rest and combat-command requests through the partner proxy. Init wires every button and
 * list renderer once, and Show then requests fresh partner data and selects the first list row.
 * m_selectPartner is the shared state that all refresh and click handlers read. Partner list
 * update events and item clicks both end in refreshView, which rebuilds the detail panel from that
 * selection. Close disposes the 3D model so the next opening creates it again.
 */
using FairyGUI;

using BrinoVex;

using System.Collections.Generic;
using ILGame;
using UI_Partner;
using UI_Public;
using UniRx;
using UnityEngine;

public class PartnerWindow : UIBaseViewMode
{
    /// <summary>
    /// Generated view for the whole window; set in Init before initView reads its children.
    /// </summary>
    private UI_PartnerWindow window;
    /// <summary>
    /// Model shown in m_partnerModel; created on the first refresh, reused for later selections,
    /// and disposed in Close.
    /// </summary>
    private UIModel m_model;
    /// <summary>
    /// Combat-command panel inside the partner view; its m_showSelect controller is 0 when the
    /// command list is closed and 1 when it is open.
    /// </summary>
    private UI_PartnerDefaultOP defaultOP;
    /// <summary>
    /// Snapshot of PartnerModel's list; the virtual list's renderer indexes into it, so numItems
    /// must be set from its Count each time it is replaced.
    /// </summary>
    private List<Partner> m_partners;
    /// <summary>
    /// Partner shown in the detail panel; cleared in Show and set only by a list item click.
    /// </summary>
    private Partner m_selectPartner;

    public override string name => "PartnerWindow";

    public override string Package => "UI_Partner";

    public override EUILayer UILayer => EUILayer.Middle;

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    /// <summary>
    /// Builds a new list on each access, so callers can change the result without affecting later
    /// reads.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override void Init()
    {
        base.Init();
        this.window = this.getUiWindow<UI_PartnerWindow>();
        initView();
    }

    /// <summary>
    /// Both the list update and the red-dot update route to the same handler, because either can
    /// change what each row and the detail panel show.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.PartnerList_Update, partnerListUpdate);
        EventDispatcher.AddEventListener(EventID.PartnerList_Red_Update, partnerListUpdate);
    }

    /// <summary>
    /// Unregisters the same two pairs that AddListener registered before the base class tears down,
    /// so no handler runs on a closed window.
    /// </summary>
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.PartnerList_Update, partnerListUpdate);
        EventDispatcher.RemoveEventListener(EventID.PartnerList_Red_Update, partnerListUpdate);
        base.RemoveListener();
    }

    private void initView()
    {
        var public_ui = window.m_bgFrame as UI_BgPublicView;
        public_ui.m_closeButton.onClick.Add(onClickCloseBtn);
        defaultOP = window.m_partnerView.m_partnerOP;
        defaultOP.m_btnCommand.onClick.Add(onPartnerOperateClick);
        // Command 1 is the attack order and 5 is the defend order; refreshOperateList and
        // refreshPartnerOperateBtn compare CombatOperate against these same values.
        defaultOP.m_atk.onClick.Add(() => { onOperateClick(1); });
        defaultOP.m_def.onClick.Add(() => { onOperateClick(5); });
        // A click inside the command panel is stopped here, so it does not reach the root handler
        // that would close the panel.
        defaultOP.onClick.Add(onDefaultClick);
        window.root.onClick.Add(onRootClick);
        window.m_restBtn.onClick.Add(onClickRestBtn);
        window.m_unlockBtn.onClick.Add(onClickUnLockBtn);
        window.m_goBattleBtn.onClick.Add(onClickGoBattleBtn);
        window.m_partnerList.itemRenderer = partnerListRenderer;
        // Virtual mode creates rows only for visible cells, and partnerListRenderer fills them
        // from m_partners by index.
        window.m_partnerList.SetVirtual();
        window.m_partnerList.onClickItem.Add(onClickPartnerItem);
        window.m_partnerView.m_naturalAttrList.itemRenderer = naturalAttriRender;
        window.m_partnerView.m_btnPos.onClick.Add(onPosChangeClick);
        window.m_partnerView.m_btnAdd.onClick.Add(onAddExpClick);
        window.m_partnerView.m_btnReincarnation.onClick.Add(onPartnerRebornClick);
        window.m_buy.onClick.Add(onClickBuyBtn);
        InitResource(window.m_cnt_resource);
    }

    /// <summary>
    /// The request is sent before the local list is read, so the first render uses the data already
    /// cached in PartnerModel and a later PartnerList_Update event refreshes it.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        ProxyMgr.Ins.partnerProxy.ReqPartner();
        this.m_selectPartner = null;
        m_partners = PartnerModel.Ins.GetPartnerList();
        window.m_partnerList.numItems = m_partners.Count;
        // Invoking the first row's click makes the list raise its item-click event for that row,
        // so onClickPartnerItem sets m_selectPartner and draws the detail panel.
        window.m_partnerList.GetChildAt(0).onClick.Call();
    }

    /// <summary>
    /// Replaces the snapshot and the row count first, so the virtual list and refreshView both read
    /// the new data.
    /// </summary>
    private void partnerListUpdate()
    {
        m_partners = PartnerModel.Ins.GetPartnerList();
        this.window.m_partnerList.numItems = m_partners.Count;
        refreshView();
    }

    /// <summary>
    /// Rebuilds the whole detail panel from m_selectPartner, first closing any open command list.
    /// It then sets the lock and battle state, unlock cost or price, model, name, stats, experience
    /// and pet skill.
    /// </summary>
    private void refreshView()
    {
        setOperateClose();
        // Unlocked partners use state 0 when in battle and 2 when resting, and locked partners use
        // state 1.
        if (m_selectPartner.IsUnLock)
        {
            if (m_selectPartner.IsGoBattle)
            {
                window.m_partnerStateCtrl.selectedIndex = 0;
            }
            else
            {
                window.m_partnerStateCtrl.selectedIndex = 2;
            }

            // A non-zero ValidTime is treated as an expiry timestamp and shown as a local date
            // string, while zero hides the time row.
            if (m_selectPartner.ValidTime != 0)
            {
                window.m_partnerView.m_timeShow.selectedIndex = 1;
                window
                    .m_partnerView.m_partnerTime.SetVar(
                        "time",
                        m_selectPartner.ValidTime.ConvertIntToDateTime().ToString("yyyy-MM-dd HH:mm:ss")
                    )
                    .FlushVars();
            }
            else
            {
                window.m_partnerView.m_timeShow.selectedIndex = 0;
            }

            defaultOP.m_activite.selectedIndex = 0;
            defaultOP.m_btnCommand.enabled = true;
        }
        else
        {
            window.m_partnerStateCtrl.selectedIndex = 1;
            defaultOP.m_activite.selectedIndex = 1;
            defaultOP.m_btnCommand.enabled = false;
            window.m_partnerView.m_timeShow.selectedIndex = 0;
            // Lock pages follow the numeric unlock type, offset by one, so type 1 selects page 0.
            window.m_lockCtrl.selectedIndex = (int)m_selectPartner.UnlockType - 1;


            switch (m_selectPartner.UnlockType)
            {
                case PartnerUnlockOperate.ItemPrice:
                case PartnerUnlockOperate.LvAndItem:
                    // unlockCost is read as a pair, with the coin id at index 0 that picks the
                    // icon and the amount at index 1.
                    if (m_selectPartner.Config.unlockCost.Count > 0)
                    {
                        window.m_costIcon.url = FGUIUtils.GetCoinUrl(m_selectPartner.Config.unlockCost[0]);
                        window.m_costNum.text = $"{m_selectPartner.Config.unlockCost[1]}";
                    }
                    else
                    {
                        window.m_costIcon.url = "";
                        window.m_costNum.text = "";
                    }

                    break;
                case PartnerUnlockOperate.Vip:
                case PartnerUnlockOperate.BigVip:
                    window.m_unlockCondition.text = FGUIUtils.GetStringByLangID(20515);
                    break;
                case PartnerUnlockOperate.Payment:
                    var config = ConfigPayMgr.Ins.getVO(m_selectPartner.Config.directPurchase);
                    // The price label uses the dollar price when the SDK reports a foreign region
                    // and the rmb price otherwise.
                    if (SDKManager.Ins.IsForeignOrArea())
                    {
                        window.m_buy.title = "＄ " + config.dollar;
                    }
                    else
                    {
                        window.m_buy.title = $"￥ {config.rmb}";
                    }

                    break;
                case PartnerUnlockOperate.None:
                case PartnerUnlockOperate.Level:
                case PartnerUnlockOperate.LimitAcitvity:
                case PartnerUnlockOperate.MainTaskId:
                    window.m_buy.title = FGUIUtils.GetStringByLangID(10057);
                    break;
            }
        }

        refreshPartnerOperateBtn();

        // The animator is created once and later selections only switch its model, which avoids a
        // new model object per click.
        if (m_model == null)
        {
            m_model = AddAnimator(((uint)m_selectPartner.ConfigModel.model), window.m_partnerModel);
        }
        else
        {
            m_model.SetAnimation(((uint)m_selectPartner.ConfigModel.model), true);
        }


        window.m_partnerView.m_partnerName.text = m_selectPartner.Name;
        // Child 0 shows max HP, child 1 attack, child 2 defense, and any later child shows speed.
        window.m_partnerView.m_naturalAttrList.numItems = m_selectPartner.Config.getAttrList().Count;
        for (int i = 0; i < window.m_partnerView.m_AttrList.numChildren; i++)
        {
            UI_AttrItem item = window.m_partnerView.m_AttrList.GetChildAt(i) as UI_AttrItem;
            var value = 0;
            if (i == 0)
            {
                value = m_selectPartner.getAttrValue(ConfigDefinitionVO.maxHp);
                item.m_value.text = $"{value}";
            }
            else if (i == 1)
            {
                value = m_selectPartner.getAttrValue(ConfigDefinitionVO.attack);
                item.m_value.text = $"{value}";
            }
            else if (i == 2)
            {
                value = m_selectPartner.getAttrValue(ConfigDefinitionVO.def);
                item.m_value.text = $"{value}";
            }
            else
            {
                value = m_selectPartner.getAttrValue(ConfigDefinitionVO.quick);
                item.m_value.text = $"{value}";
            }
        }

        refreshExpBar(m_selectPartner);
        refreshPet(m_selectPartner);
    }

    /// <summary>
    /// The command panel is shown only if the partner's config allows battle toggling. The button
    /// title reads the attack text when CombatOperate is 1 and the other text for any other value.
    /// </summary>
    private void refreshPartnerOperateBtn()
    {
        if (m_selectPartner == null)
        {
            return;
        }

        defaultOP.visible = m_selectPartner.Config.ToggleBattles > 0;


        defaultOP.m_btnCommand.title = m_selectPartner.CombatOperate == 1
            ? FGUIUtils.GetStringByLangID(260194)
            : FGUIUtils.GetStringByLangID(260195);
    }

    /// <summary>
    /// Toggles the command list, refreshing its selection marks before opening so they match the
    /// partner's current order.
    /// </summary>
    private void onPartnerOperateClick()
    {
        if (m_selectPartner == null)
        {
            return;
        }

        if (defaultOP.m_showSelect.selectedIndex == 0)
        {
            refreshOperateList();
            defaultOP.m_showSelect.selectedIndex = 1;
            defaultOP.m_btnCommand.m_arrayState.selectedIndex = 1;
        }
        else
        {
            setOperateClose();
        }
    }

    private void onDefaultClick(EventContext e)
    {
        e.StopPropagation();
    }

    private void onRootClick(EventContext e)
    {
        setOperateClose();
    }

    /// <summary>
    /// Resets the open state and the button's arrow together so they stay in step. Root clicks,
    /// command choices and each refresh call it.
    /// </summary>
    private void setOperateClose()
    {
        defaultOP.m_showSelect.selectedIndex = 0;
        defaultOP.m_btnCommand.m_arrayState.selectedIndex = 0;
    }

    private void refreshOperateList()
    {
        if (m_selectPartner == null)
        {
            return;
        }

        defaultOP.m_atk.m_select.selectedIndex = m_selectPartner.CombatOperate == 1 ? 1 : 0;
        defaultOP.m_def.m_select.selectedIndex = m_selectPartner.CombatOperate == 5 ? 1 : 0;
    }

    /// <summary>
    /// A request is sent only if the chosen order differs from the current one, and the list closes
    /// either way.
    /// </summary>
    private void onOperateClick(int command)
    {
        if (m_selectPartner == null)
        {
            return;
        }

        if (m_selectPartner.CombatOperate != command)
        {
            ProxyMgr.Ins.partnerProxy.ReqSetPartnerCommand(m_selectPartner.Id, command);
        }

        setOperateClose();
    }

    /// <summary>
    /// Shows each natural attribute as a row of identical icons: the value sets the icon count and
    /// the attribute picks the icon page. For example, a value of 3 draws three icons of that
    /// attribute's type.
    /// </summary>
    private void naturalAttriRender(int index, GObject obj)
    {
        var list = m_selectPartner.Config.getAttrList();
        var item = obj as UI_NaturalAttrItem;
        item.visible = true;
        var naturalAtt = list[index];
        var iconIndex = FGUIUtils.GetNaturalAttrIcon(naturalAtt);
        item.m_attributeValue.itemRenderer =
            (i, o) => { (o as UI_NaturalAttr).m_type.selectedIndex = iconIndex; };
        item.m_colorText.selectedIndex = iconIndex;
        item.m_attributeValue.numItems =
            m_selectPartner.getAttrValue(naturalAtt);
    }

    /// <summary>
    /// Page 1 hides the skill area if the config has no pet or no skill exists for the pet's group
    /// at the partner's current level. Otherwise page 0 shows that skill's icon, name and
    /// description.
    /// </summary>
    private void refreshPet(Partner partner)
    {
        var ui = window.m_partnerView;
        if (partner.Config.genie <= 0)
        {
            ui.m_skillCtrl.selectedIndex = 1;
            return;
        }

        var config = ConfigMagicMgr.Ins.getVO(partner.Config.genie);
        var magic = ConfigMagicMgr.Ins.GetCfgByGroupAndLevel(config.elves, partner.CurrentLevelConfig.genie);
        if (magic == null)
        {
            ui.m_skillCtrl.selectedIndex = 1;
            return;
        }

        ui.m_skillCtrl.selectedIndex = 0;
        FGUIUtils.ShowItemIcon(ui.m_skillShow.GetChild("icon").asLoader, magic.icon, IconType.MagicSkill);
        ui.m_txtSkillName.text = FGUIUtils.GetStringByLangID(magic.name);
        ui.m_txtSkillDesc.text = FGUIUtils.GetStringByLangID(magic.text);
    }

    /// <summary>
    /// Fills the level text from reborn level and level, and shows the two red dots for experience
    /// and reincarnation items.
    /// </summary>
    private void refreshExpBar(Partner partner)
    {
        window.m_partnerView.m_txtLevel.text = FGUIUtils.FormatStringByLangID(
            73098,
            partner.RebornLv,
            partner.Lv
        );
        window.m_partnerView.m_redAdd.visible = partner.ExpItemRed();
        window.m_partnerView.m_redReborn.visible = partner.RebronItemRed();
        if (partner.IsUnLock)
        {
            // Max level fills the bar and shows fixed text, then returns early so the exp numbers
            // are not written.
            if (partner.IsMaxLv)
            {
                window.m_partnerView.m_partnerExp.selectedIndex = 3;
                window.m_partnerView.m_expBar.value = 100;
                window.m_partnerView.m_txtExp.text = FGUIUtils.GetStringByLangID(20506);
                return;
            }

            if (partner.CouldReincarnation)
            {
                window.m_partnerView.m_partnerExp.selectedIndex = 1;
                window.m_partnerView.m_expBar.value = 100;
            }
            else
            {
                window.m_partnerView.m_partnerExp.selectedIndex = 2;
                // Floats keep the ratio from truncating to 0 in integer division: 30 of 120 exp
                // gives 0.25 × 100 = 25.
                window.m_partnerView.m_expBar.value
                    = (int)(((float)partner.CurrentExp / (float)partner.NextLevelExp) * 100);
            }

            window.m_partnerView.m_txtExp.text = $"{partner.CurrentExp}/{partner.NextLevelExp}";
        }
        else
        {
            window.m_partnerView.m_partnerExp.selectedIndex = 0;
            window.m_partnerView.m_expBar.value = 0;
            // Locked partners show an empty bar against the next level's requirement.
            window.m_partnerView.m_txtExp.text = $"0/{partner.NextLevelExp}";
        }
    }

    private void partnerListRenderer(int index, GObject cell)
    {
        var item = cell as UI_PartnerItem;
        var partner = m_partners[index];
        PartnerViewUtils.FillPartnerItem(item, partner);
        // The selection highlight is set by id, because virtual rows are reused and would
        // otherwise keep a previous row's state.
        if (m_selectPartner != null)
        {
            item.selected = m_selectPartner.Id == partner.Id;
        }
    }

    /// <summary>
    /// The row's data holds its Partner, which becomes the selection. A pending unlock red dot is
    /// cleared on first view before the panel is redrawn.
    /// </summary>
    private void onClickPartnerItem(EventContext context)
    {
        var ui = context.data as UI_PartnerItem;
        m_selectPartner = ui.data as Partner;
        if (m_selectPartner.UnlockRed())
        {
            m_selectPartner.SetUnlockRedSign();
            PartnerViewUtils.SetPartnerRed(ui, m_selectPartner);
        }

        refreshView();
    }

    private void onClickCloseBtn()
    {
        WindowManager.Instance.Close<PartnerWindow>();
    }

    /// <summary>
    /// Rest (op 2) and go-battle (op 1) are refused with a tip while a battle is running.
    /// </summary>
    private void onClickRestBtn()
    {
        if (SettingModel.Ins.returnIsBattle())
        {
            TipsMgr.Ins.ShowLanguageTips(70011);
            return;
        }

        ProxyMgr.Ins.partnerProxy.ReqPartnerOp(m_selectPartner.Id, 2);
    }

    private void onClickGoBattleBtn()
    {
        if (SettingModel.Ins.returnIsBattle())
        {
            TipsMgr.Ins.ShowLanguageTips(70011);
            return;
        }

        ProxyMgr.Ins.partnerProxy.ReqPartnerOp(m_selectPartner.Id, 1);
    }

    private void onClickBuyBtn()
    {
        // Recharge starts only when the config has a positive direct-purchase id.
        if (m_selectPartner.Config.directPurchase > 0)
        {
            HttpNetworkMgr.Ins.httpRecharge(m_selectPartner.Config.directPurchase);
        }
    }

    /// <summary>
    /// VIP types open the privilege window instead of sending a request. Main-task unlocks are
    /// checked on the client first, and if the check fails the config's prompt is shown instead.
    /// </summary>
    private void onClickUnLockBtn()
    {
        switch (m_selectPartner.UnlockType)
        {
            case PartnerUnlockOperate.Vip:
            case PartnerUnlockOperate.BigVip:
                WindowManager.Instance.Open<PrivilegeActivityWindow>();
                break;
            case PartnerUnlockOperate.LvAndItem:
            case PartnerUnlockOperate.ItemPrice:
            case PartnerUnlockOperate.Level:
            case PartnerUnlockOperate.LimitAcitvity:
            case PartnerUnlockOperate.Payment:
                ProxyMgr.Ins.partnerProxy.ReqPartnerOp(m_selectPartner.Id, 0);
                break;
            case PartnerUnlockOperate.MainTaskId:
                if (m_selectPartner.CheckTaskUnlock())
                {
                    ProxyMgr.Ins.partnerProxy.ReqPartnerOp(m_selectPartner.Id, 0);
                }
                else
                {
                    TipsMgr.Ins.ShowLanguageTips(m_selectPartner.Config.prompt);
                }

                break;
            case PartnerUnlockOperate.None:

                break;
        }
    }

    /// <summary>
    /// Both item windows receive the selected partner's id, or 0 if none is selected, along with
    /// the operation they should perform.
    /// </summary>
    private void onAddExpClick()
    {
        var itemData = new PartnerItemData
        {
            operate = PartnerItemOperate.AddPartnerExp,
            select = m_selectPartner == null ? 0 : m_selectPartner.Id
        };

        WindowManager.Instance.Open<PartnerItemWindow>(itemData);
    }

    private void onPartnerRebornClick()
    {
        var itemData = new PartnerItemData
        {
            operate = PartnerItemOperate.PartnerReincarnation,
            select = m_selectPartner == null ? 0 : m_selectPartner.Id
        };

        WindowManager.Instance.Open<PartnerItemWindow>(itemData);
    }

    private void onPosChangeClick()
    {
        WindowManager.Instance.Open<PartnerPosWindow>();
    }

    /// <summary>
    /// The model is disposed and nulled before the base close, so refreshView builds a new animator
    /// the next time the window opens.
    /// </summary>
    public override void Close()
    {
        m_model?.Dispose();
        m_model = null;
        base.Close();
    }
}
