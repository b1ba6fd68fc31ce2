/*
 * Shows one pet's details, chosen from a list passed to Show, with arrow buttons that step through
 * that list. Show reads the list, the start index and a send-mode flag. UpdateView then picks the
 * pet at nowSelectIndex, and unless it has the same Id as the pet already shown, showPetData fills
 * every widget from it. showPetData stores the pet and its attribute dictionary in fields before
 * setting list item counts, because setting a count makes FairyGUI call the renderers, and those
 * renderers read the fields. The model is created once and re-skinned on later switches, and in
 * send mode the send button posts a chat link for the shown pet and then closes the window.
 */
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using UnityEngine;
using Zero;
using BrinoVex;

/// <summary>
/// 宠物详情弹窗 UI (New)。
/// 
/// 该窗口用于展示宠物的详细信息，包括：切换宠物、保险锁与绑定状态、品质与养成属性、
/// 符文属性、宠物模型与技能展示等。同时支持“发送宠物信息到聊天”的视
/// 图状态（isSendView）。
/// </summary>
public class PetDetailsPopUpNewWindow : UIBaseViewMode
{
    /// <summary>关联的 FairyGUI 窗口实例。</summary>
    private UI_Pet.UI_PetDetailsPopUpNewWindow window;

    /// <summary>可切换查看的宠物列表。</summary>
    private List<PetData> petDataList;

    /// <summary>当前展示的宠物索引（用于左右切换）。</summary>
    private int nowSelectIndex;

    /// <summary>当前实际展示的宠物数据。</summary>
    private PetData nowShowPetData;

    /// <summary>宠物模型对象（如果为空则创建并展示，否则仅切换 skin 与特效）。</summary>
    private UIModel model;

    /// <summary>视图状态：0 = 普通查看；1 = 发送到聊天视图。</summary>
    private int isSendView;

    /// <summary>当前宠物属性（UI 展示用的属性字典）。</summary>
    private Dictionary<PetAttriButesViewType, double> petAttriDic = new Dictionary<PetAttriButesViewType, double>();

    /// <summary>包名。</summary>
    public override string Package
    {
        get
        {
            return "UI_Pet";
        }
    }

    /// <summary>窗口名。</summary>
    public override string name
    {
        get
        {
            return "PetDetailsPopUpNewWindow";
        }
    }

    /// <summary>依赖的其他包。</summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    /// <summary>窗口显示层级。</summary>
    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Top;
        }
    }

    /// <summary>窗口存活模式。</summary>
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

    /// <summary>
    /// 初始化 UI 组件与事件监听。
    /// 
    /// - 关闭按钮与左右切换按钮
    /// - 技能列表渲染与点击
    /// - 发送按钮（当且仅当视图为 sendView 时有意义）
    /// - 属性列表与名称切换按钮
    /// - rune 展示与保险锁提示
    /// </summary>
    public override void Init()
    {
        // Renderers and click handlers are bound once here. Every later numItems assignment in
        // showPetData and UpdateAttrisDesc draws its rows through these renderers.
        this.window = this.getUiWindow<UI_Pet.UI_PetDetailsPopUpNewWindow>();
        // The close button is looked up by child name inside the background component rather than
        // exposed as a field.
        this.window.m_bg.GetChild("closeButton").onClick.Add(new EventCallback0(this.closeButtonClick));
        this.window.m_leftButton.onClick.Add(new EventCallback0(this.leftButtonClick));
        this.window.m_rightButton.onClick.Add(new EventCallback0(this.rightButtonClick));
        this.window.m_petSkillList.itemRenderer = new ListItemRenderer(this.SkillContentRenderer);
        this.window.m_sendButton.onClick.Add(new EventCallback0(this.sendButtonClick));
        this.window.m_baseAttriList.itemRenderer = new ListItemRenderer(this.baseAttriListRenderer);
        this.window.m_attri1.itemRenderer = new ListItemRenderer(this.attri1Renderer);
        this.window.m_attri2.itemRenderer = new ListItemRenderer(this.attri2Renderer);
        this.window.m_previousName.onClick.Add(new EventCallback0(this.previousNameButtonClick));
        this.window.m_petSafetyLock.onClick.Add(new EventCallback0(this.petSafetyLockClick));
        this.window.m_mmFairyStoneItemList.itemRenderer = new ListItemRenderer(this.mmFairyStoneItemListRenderer);
        // Each row of this list is one rune attribute category. Its renderer fills a nested list
        // per row.
        this.window.m_list_attrisPanel.itemRenderer = RenderAttrisDesc;
    }

    /// <summary>添加窗口事件监听（预留）。</summary>
    public override void AddListener()
    {
        base.AddListener();
    }

    /// <summary>移除窗口事件监听（预留）。</summary>
    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    /// <summary>
    /// 显示宠物详情弹窗。
    /// 
    /// data[0]: List&lt;PetData&gt; petDataList
    /// data[1]: int nowSelectIndex
    /// data[2]: int isSendView （1=发送视图）
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Per-call reset: send mode falls back to 0. Clearing nowShowPetData stops UpdateView's
        // same-Id check from skipping the redraw when the window is reopened on the pet it showed
        // last time.
        this.isSendView = 0;
        this.nowShowPetData = null;
        if (data.Length != 0 && data[0] is List<PetData>)
        {
            this.petDataList = data[0] as List<PetData>;
        }
        // With fewer than two arguments the index resets to 0. If a second argument exists but is
        // not an int, the previous nowSelectIndex is kept.
        if (data.Length > 1)
        {
            if (data[1] is int)
            {
                this.nowSelectIndex = (int)data[1];
            }
        }
        else
        {
            this.nowSelectIndex = 0;
        }
        if (data.Length > 2 && data[2] is int)
        {
            this.isSendView = (int)data[2];
        }
        // Arrows appear only when there is something to switch to. A list of one pet hides both.
        if (this.petDataList.Count > 1)
        {
            this.window.m_leftButton.visible = true;
            this.window.m_rightButton.visible = true;
        }
        else
        {
            this.window.m_leftButton.visible = false;
            this.window.m_rightButton.visible = false;
        }
        // The flag is used directly as the controller index, so only 0 (normal) and 1 (send) are
        // expected.
        this.window.m_isShowSend.selectedIndex = this.isSendView;
        this.UpdateView();
    }

    /// <summary>刷新视图：当前选中的宠物变化时重新展示。</summary>
    public void UpdateView()
    {
        // An index at or past the end of the list leaves the window as it was.
        if (this.petDataList == null || this.nowSelectIndex >= this.petDataList.Count)
        {
            return;
        }
        // Selecting a pet with the same Id as the one shown does nothing. At either end of the
        // list the arrow handlers clamp the index, so the selected pet's Id is unchanged and the
        // press becomes a no-op here.
        if (this.nowShowPetData != null && this.nowShowPetData.Id == this.petDataList[this.nowSelectIndex].Id)
        {
            return;
        }
        this.nowShowPetData = this.petDataList[this.nowSelectIndex];
        this.showPetData();
    }

    /// <summary>展示当前宠物的核心数据与模型。</summary>
    private void showPetData()
    {
        if (this.nowShowPetData == null)
        {
            return;
        }

        this.window.m_petName.text = this.nowShowPetData.Name;

        // 保险锁
        this.window.m_petSafetyLock.visible = this.nowShowPetData.LockTime > 0;
        if (this.nowShowPetData.LockTime > 0)
        {
            // LockTime is divided as seconds, at 86400 per day, and one is added. For example,
            // 90000 gives 1 + 1 = 2, and exactly 86400 also gives 2.
            int num = this.nowShowPetData.LockTime / 86400 + 1;
            // The computed day count fills the localized string with language ID 10048.
            this.window.m_petSafetyLock.GetChild("time").text = FGUIUtils.FormatStringByLangID(10048, new object[] { num });
        }

        // 绑定状态
        this.window.m_bindState.GetController("bindStateCon").selectedIndex = this.nowShowPetData.Binding;

        // 等级 / 转生
        this.window.m_petLevel.SetVar("transmigration", this.nowShowPetData.Transmigration.ToString()).SetVar("level", this.nowShowPetData.Level.ToString()).FlushVars();

        // 主人
        this.window.m_playerName.SetVar("name", this.nowShowPetData.MasterName).FlushVars();

        // 品质与战力
        this.window.m_gradeButton.GetController("gradeCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(this.nowShowPetData.EnemyBaseId).petQuality;
        // petAttriDic must be filled before the growth line and before the numItems assignments
        // below, because the attribute renderers read it through indexers.
        this.petAttriDic = HotSingleton<PetModel>.Ins.returnPetAttriButes(this.nowShowPetData);
        // The fighting value comes from PetModel with a second argument of 1 and is shown as plain
        // text.
        this.window.m_fighting.SetVar("num", HotSingleton<PetModel>.Ins.returnPetFightingNew(this.nowShowPetData, 1).ToString()).FlushVars();

        // 特性列表
        PetUtil.petPropertyShowTwo(this.window.m_natureList, this.nowShowPetData);

        // 成长
        this.window.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = this.nowShowPetData.MeltQuality;
        // num2 is the gap between the total growth computed from the raw attributes and the growth
        // stored in petAttriDic. For example, a total of 1.250 against 1.200 shows "1.200"
        // followed by a green "(+0.050)". A gap of zero or less shows only the base value.
        double num2 = HotSingleton<PetModel>.Ins.returnPetCalAttri(this.nowShowPetData.AttriButes, this.nowShowPetData.BaseAttrs, PetSpecialAttri.totalGrowth, this.nowShowPetData.Level) - this.petAttriDic[PetAttriButesViewType.growth];
        this.window.m_attriName.SetVar("num", this.petAttriDic[PetAttriButesViewType.growth].ToString("0.000") + ((num2 > 0.0) ? string.Format("[color=#137200](+{0})[/color]", num2.ToString("0.000")) : "")).FlushVars();

        // 赠送灵石计数
        this.window.m_lingShiText.SetVar("num", this.nowShowPetData.UseItemCount.ToString()).SetVar("maxNum", ConfigAllControlVO.GiftedPearlLimit[1].ToString()).FlushVars();

        // 属性面板数量
        this.window.m_baseAttriList.numItems = 4;
        this.window.m_attri1.numItems = 4;
        this.window.m_attri2.numItems = 4;

        // 模型与特效（仅在第一次创建模型）
        if (this.model == null)
        {
            // The first pet shown creates the model. A non-zero WearSkinShow takes priority over
            // the base config's petSkin.
            if (this.nowShowPetData.WearSkinShow != 0)
            {
                this.model = this.AddAnimator((uint)this.nowShowPetData.WearSkinShow, this.window.m_petModel);
            }
            else
            {
                this.model = this.AddAnimator((uint)HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(this.nowShowPetData.EnemyBaseId).petSkin, this.window.m_petModel);
            }
        }
        else if (this.nowShowPetData.WearSkinShow != 0)
        {
            // Later switches reuse the same model and only change its animation, using the same
            // skin priority as the creation branch.
            this.model.SetAnimation((uint)this.nowShowPetData.WearSkinShow, true);
        }
        else
        {
            this.model.SetAnimation((uint)HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(this.nowShowPetData.EnemyBaseId).petSkin, true);
        }

        // The fight rank selects the effect passed to showOrConcealEffect. A rank of 0 passes 0.
        if (this.nowShowPetData.PetFightRank != 0)
        {
            this.model.showOrConcealEffect(this.nowShowPetData.PetFightRank, false, 0, SpriteMaskInteraction.None);
        }
        else
        {
            this.model.showOrConcealEffect(0, false, 0, SpriteMaskInteraction.None);
        }

        // 技能
        this.showPetSkillList(this.nowShowPetData);

        // 发送视图：更新发送文案
        if (this.isSendView == 1)
        {
            // The send label is refreshed only in send mode, so switching pets in send mode keeps
            // it matched to the pet shown.
            this.setSendViewMessage();
        }

        // 转生前名称按钮
        this.window.m_previousName.visible = this.nowShowPetData.Transmigration != 0;

        // 魔灵（MM）特殊展示
        if (HotSingleton<PetModel>.Ins.IsMM(this.nowShowPetData.EnemyBaseId))
        {
            // The MM stone list gets its four rows only for MM pets. For other pets the list count
            // is not touched here.
            this.window.m_isMM.selectedIndex = 1;
            this.window.m_mmFairyStoneItemList.numItems = 4;
        }
        else
        {
            this.window.m_isMM.selectedIndex = 0;
        }

        // Runs last so the rune section uses the nowShowPetData set above.
        this.UpdateAttrisDesc();
    }

    /// <summary>魔灵属性列表渲染。</summary>
    private void mmFairyStoneItemListRenderer(int index, GObject obj)
    {
        UI_Pet.UI_mmFairyStoneItem uI_mmFairyStoneItem = obj as UI_Pet.UI_mmFairyStoneItem;
        // The row index doubles as the attribute-type controller index. Rows 0–3 read the tgh,
        // vital, str and dex MM keys, and a key missing from AttriButes shows "0".
        uI_mmFairyStoneItem.m_attriTypeCon.selectedIndex = index;
        switch (index)
        {
            case 0:
                uI_mmFairyStoneItem.m_numText.SetVar("num", this.nowShowPetData.AttriButes.ContainsKey(ConfigDefinitionVO.tghOfMaleifeiya) ? this.nowShowPetData.AttriButes[ConfigDefinitionVO.tghOfMaleifeiya].ToString() : "0").FlushVars();
                break;
            case 1:
                uI_mmFairyStoneItem.m_numText.SetVar("num", this.nowShowPetData.AttriButes.ContainsKey(ConfigDefinitionVO.vitalOfMaleifeiya) ? this.nowShowPetData.AttriButes[ConfigDefinitionVO.vitalOfMaleifeiya].ToString() : "0").FlushVars();
                break;
            case 2:
                uI_mmFairyStoneItem.m_numText.SetVar("num", this.nowShowPetData.AttriButes.ContainsKey(ConfigDefinitionVO.strOfMaleifeiya) ? this.nowShowPetData.AttriButes[ConfigDefinitionVO.strOfMaleifeiya].ToString() : "0").FlushVars();
                break;
            case 3:
                uI_mmFairyStoneItem.m_numText.SetVar("num", this.nowShowPetData.AttriButes.ContainsKey(ConfigDefinitionVO.dexOfMaleifeiya) ? this.nowShowPetData.AttriButes[ConfigDefinitionVO.dexOfMaleifeiya].ToString() : "0").FlushVars();
                break;
        }
    }

    /// <summary>技能列表展示。</summary>
    private void showPetSkillList(PetData data)
    {
        if (data != null)
        {
            // Ten slots are always laid out whenever a pet exists. SkillContentRenderer decides
            // how each slot looks.
            this.window.m_petSkillList.numItems = 10;
        }
        else
        {
            this.window.m_petSkillList.numItems = 0;
        }
    }

    /// <summary>技能列表渲染器。</summary>
    private void SkillContentRenderer(int index, GObject obj)
    {
        UI_Pet.UI_SkillIcon uI_SkillIcon = obj as UI_Pet.UI_SkillIcon;
        // Slots below Skills.Count show an icon (state 1), slots below SkillSize get state 2, and
        // the rest get state 3. For example, with 3 skills and a SkillSize of 5, slots 0–2 are
        // state 1, slots 3–4 are state 2 and slots 5–9 are state 3.
        if (index < this.nowShowPetData.Skills.Count)
        {
            uI_SkillIcon.GetController("addSkillCon").selectedIndex = 1;
            uI_SkillIcon.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigPetSkillMgr>.Ins.getVO(this.nowShowPetData.Skills[index]).icon.ToString());
        }
        else if (index < this.nowShowPetData.SkillSize)
        {
            uI_SkillIcon.GetController("addSkillCon").selectedIndex = 2;
        }
        else
        {
            uI_SkillIcon.GetController("addSkillCon").selectedIndex = 3;
        }
        // The slot index is stored on the item so the click handler can map the clicked object
        // back to Skills.
        uI_SkillIcon.data = index;
        uI_SkillIcon.onClick.Add(new EventCallback1(this.petSkillListRenderClick));
    }

    /// <summary>技能列表点击事件。</summary>
    private void petSkillListRenderClick(EventContext obj)
    {
        // Only slots that hold a skill with a non-zero id open a tip. Clicks on other slots are
        // ignored.
        int num = (int)((GObject)obj.sender).data;
        if (num < this.nowShowPetData.Skills.Count)
        {
            int id = this.nowShowPetData.Skills[num];
            if (id != 0)
            {
                HotSingleton<TipsMgr>.Ins.OpenPopup(id, PopupViewType.SkillTips, TipsType.PetSkill, new object[] { obj.sender });
            }
        }
    }

    /// <summary>保险锁提示点击。</summary>
    private void petSafetyLockClick()
    {
        if (this.nowShowPetData != null)
        {
            // LockTime is split into days, hours and minutes. For example, 90061 gives 1 day, 3661
            // / 3600 = 1 hour and 61 / 60 = 1 minute, and leftover seconds are dropped.
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71212, new object[]
            {
                this.nowShowPetData.LockTime / 86400,
                this.nowShowPetData.LockTime % 86400 / 3600,
                this.nowShowPetData.LockTime % 86400 % 3600 / 60
            });
        }
    }

    /// <summary>左箭头切换。</summary>
    private void leftButtonClick()
    {
        // Clamps at the first pet. Pressing left there keeps index 0, and UpdateView then returns
        // without redrawing.
        if (this.nowSelectIndex - 1 < 0)
        {
            this.nowSelectIndex = 0;
        }
        else
        {
            this.nowSelectIndex--;
        }
        this.UpdateView();
    }

    /// <summary>右箭头切换。</summary>
    private void rightButtonClick()
    {
        // Clamps at the last pet. An index already past the end is pulled back to Count − 1.
        if (this.nowSelectIndex + 1 >= this.petDataList.Count)
        {
            this.nowSelectIndex = this.petDataList.Count - 1;
        }
        else
        {
            this.nowSelectIndex++;
        }
        this.UpdateView();
    }

    /// <summary>更新发送聊天的文案。</summary>
    private void setSendViewMessage()
    {
        if (this.nowShowPetData != null)
        {
            // The name is wrapped in square brackets and coloured by the base quality before
            // display.
            this.window.m_sendPetName.text = FGUIUtils.getPetQualityColor(this.nowShowPetData.getEnemyBaseQuality, "[" + this.nowShowPetData.Name + "]");
        }
    }

    /// <summary>发送按钮：将宠物信息通过聊天系统发出。</summary>
    private void sendButtonClick()
    {
        if (this.nowShowPetData != null)
        {
            // The link is built from the currently shown pet.
            string text = FGUIUtils.MakePetLink(this.nowShowPetData);
            // The link text is logged before it is sent.
            Log.Zero2("petLink={0}", new object[] { text });
            // Every listener for CHAT_SEND_LINK_MSG receives the link text. The window then
            // closes, so a send happens at most once per button press.
            EventID.CHAT_SEND_LINK_MSG.gameEventNotifyAll<string>(text);
            this.OnClickClose();
        }
    }

    /// <summary>查看转生前的宠物信息（若没有转生前数据则展示转生前数据体）。</summary>
    private void previousNameButtonClick()
    {
        if (this.nowShowPetData != null)
        {
            // The PetBeForeRebirth object is used when present, otherwise PetBeForeRebirthData.
            // Either one is passed along with the button, which goes first in the popup arguments.
            if (this.nowShowPetData.PetBeForeRebirth != null)
            {
                HotSingleton<TipsMgr>.Ins.OpenPopup(0, PopupViewType.PetReincarnationForntTips, TipsType.NormalItem, new object[]
                {
                    this.window.m_previousName,
                    this.nowShowPetData.PetBeForeRebirth
                });
                return;
            }
            HotSingleton<TipsMgr>.Ins.OpenPopup(0, PopupViewType.PetReincarnationForntTips, TipsType.NormalItem, new object[]
            {
                this.window.m_previousName,
                this.nowShowPetData.PetBeForeRebirthData
            });
        }
    }

    /// <summary>基础属性列表渲染器。</summary>
    private void baseAttriListRenderer(int index, GObject obj)
    {
        UI_Pet.UI_petBasicsAttrilItem uI_petBasicsAttrilItem = obj as UI_Pet.UI_petBasicsAttrilItem;
        // The row index selects the attribute type shown by the controller, and the icon is always
        // turned on.
        uI_petBasicsAttrilItem.m_attriTypeCon.selectedIndex = index;
        uI_petBasicsAttrilItem.m_isShowIconCon.selectedIndex = 1;

        switch (index)
        {
            case 0:
                // The text is the original value, or "0" when the key is absent, followed directly
                // by whatever string getPetItemAttrAdd returns for that attribute.
                uI_petBasicsAttrilItem.m_attriText.text = (this.nowShowPetData.OriginalAttrs.ContainsKey(ConfigDefinitionVO.maxHp) ? this.nowShowPetData.OriginalAttrs[ConfigDefinitionVO.maxHp].ToString() : "0") + HotSingleton<PetModel>.Ins.getPetItemAttrAdd(this.nowShowPetData, ConfigDefinitionVO.maxHp);
                break;
            case 1:
                uI_petBasicsAttrilItem.m_attriText.text = (this.nowShowPetData.OriginalAttrs.ContainsKey(ConfigDefinitionVO.attack) ? this.nowShowPetData.OriginalAttrs[ConfigDefinitionVO.attack].ToString() : "0") + HotSingleton<PetModel>.Ins.getPetItemAttrAdd(this.nowShowPetData, ConfigDefinitionVO.attack);
                break;
            case 2:
                uI_petBasicsAttrilItem.m_attriText.text = (this.nowShowPetData.OriginalAttrs.ContainsKey(ConfigDefinitionVO.def) ? this.nowShowPetData.OriginalAttrs[ConfigDefinitionVO.def].ToString() : "0") + HotSingleton<PetModel>.Ins.getPetItemAttrAdd(this.nowShowPetData, ConfigDefinitionVO.def);
                break;
            case 3:
                uI_petBasicsAttrilItem.m_attriText.text = (this.nowShowPetData.OriginalAttrs.ContainsKey(ConfigDefinitionVO.quick) ? this.nowShowPetData.OriginalAttrs[ConfigDefinitionVO.quick].ToString() : "0") + HotSingleton<PetModel>.Ins.getPetItemAttrAdd(this.nowShowPetData, ConfigDefinitionVO.quick);
                break;
        }
    }

    /// <summary>属性1 列表渲染器。</summary>
    private void attri1Renderer(int index, GObject obj)
    {
        UI_Pet.UI_petDetailsAttriItem uI_petDetailsAttriItem = obj as UI_Pet.UI_petDetailsAttriItem;
        switch (index)
        {
            case 0:
                // The value is shown with three decimals. The explode state is 1 when the matching
                // max value in petAttriDic exceeds getPetTypeAttriNum for this base id, with
                // argument 1, at the pet's transmigration.
                uI_petDetailsAttriItem.title = this.petAttriDic[PetAttriButesViewType.hp].ToString("#0.000");
                uI_petDetailsAttriItem.m_isExplodeCon.selectedIndex = (this.petAttriDic[PetAttriButesViewType.hpMax] > (double)HotSingleton<ConfigPetTypeMgr>.Ins.getPetTypeAttriNum(this.nowShowPetData.EnemyBaseId, 1, ConfigDefinitionVO.maxHp, this.nowShowPetData.Transmigration)) ? 1 : 0;
                break;
            case 1:
                uI_petDetailsAttriItem.title = this.petAttriDic[PetAttriButesViewType.atk].ToString("#0.000");
                uI_petDetailsAttriItem.m_isExplodeCon.selectedIndex = (this.petAttriDic[PetAttriButesViewType.atkMax] > (double)HotSingleton<ConfigPetTypeMgr>.Ins.getPetTypeAttriNum(this.nowShowPetData.EnemyBaseId, 1, ConfigDefinitionVO.attack, this.nowShowPetData.Transmigration)) ? 1 : 0;
                break;
            case 2:
                uI_petDetailsAttriItem.title = this.petAttriDic[PetAttriButesViewType.def].ToString("#0.000");
                uI_petDetailsAttriItem.m_isExplodeCon.selectedIndex = (this.petAttriDic[PetAttriButesViewType.defMax] > (double)HotSingleton<ConfigPetTypeMgr>.Ins.getPetTypeAttriNum(this.nowShowPetData.EnemyBaseId, 1, ConfigDefinitionVO.def, this.nowShowPetData.Transmigration)) ? 1 : 0;
                break;
            case 3:
                uI_petDetailsAttriItem.title = this.petAttriDic[PetAttriButesViewType.dex].ToString("#0.000");
                // The dex row is compared against the quick key, matching row 3 of the other
                // attribute lists.
                uI_petDetailsAttriItem.m_isExplodeCon.selectedIndex = (this.petAttriDic[PetAttriButesViewType.dexMax] > (double)HotSingleton<ConfigPetTypeMgr>.Ins.getPetTypeAttriNum(this.nowShowPetData.EnemyBaseId, 1, ConfigDefinitionVO.quick, this.nowShowPetData.Transmigration)) ? 1 : 0;
                break;
        }
    }

    /// <summary>属性 2 列表渲染器。</summary>
    private void attri2Renderer(int index, GObject obj)
    {
        UI_Pet.UI_petDetailsAttriItem uI_petDetailsAttriItem = obj as UI_Pet.UI_petDetailsAttriItem;
        switch (index)
        {
            case 0:
                // Max values use default number formatting. State 2 marks an attribute listed in
                // BoomAttrs, and state 0 covers everything else.
                uI_petDetailsAttriItem.title = this.petAttriDic[PetAttriButesViewType.hpMax].ToString();
                uI_petDetailsAttriItem.m_isExplodeCon.selectedIndex = this.nowShowPetData.BoomAttrs.Contains(ConfigDefinitionVO.maxHp) ? 2 : 0;
                break;
            case 1:
                uI_petDetailsAttriItem.title = this.petAttriDic[PetAttriButesViewType.atkMax].ToString();
                uI_petDetailsAttriItem.m_isExplodeCon.selectedIndex = this.nowShowPetData.BoomAttrs.Contains(ConfigDefinitionVO.attack) ? 2 : 0;
                break;
            case 2:
                uI_petDetailsAttriItem.title = this.petAttriDic[PetAttriButesViewType.defMax].ToString();
                uI_petDetailsAttriItem.m_isExplodeCon.selectedIndex = this.nowShowPetData.BoomAttrs.Contains(ConfigDefinitionVO.def) ? 2 : 0;
                break;
            case 3:
                uI_petDetailsAttriItem.title = this.petAttriDic[PetAttriButesViewType.dexMax].ToString();
                uI_petDetailsAttriItem.m_isExplodeCon.selectedIndex = this.nowShowPetData.BoomAttrs.Contains(ConfigDefinitionVO.quick) ? 2 : 0;
                break;
        }
    }

    /// <summary>关闭窗口。</summary>
    private void closeButtonClick()
    {
        // Closing goes through WindowManager by window type rather than through this instance.
        Singleton<WindowManager>.Instance.Close<PetDetailsPopUpNewWindow>();
    }

    private List<int> petIndexType = new List<int>();
    /// <summary>
    /// Sorted rune category keys. Row i of the category list renders the key at index i.
    /// </summary>
    private List<int> mAttrisDescKeys;

    private void UpdateAttrisDesc()
    {
        // The category keys come from PetModel and are sorted ascending in place before use.
        mAttrisDescKeys = HotSingleton<PetModel>.Ins.AttrisCatoryKeys;
        mAttrisDescKeys.Sort((a, b) => a.CompareTo(b));
        // Setting the count renders each category row through RenderAttrisDesc, so the keys must
        // be in place first.
        window.m_list_attrisPanel.numItems = mAttrisDescKeys.Count;
        // One star per child of the star list. Slot i shows rune i: a boom rune gets state 6,
        // otherwise the rune's quality. Slots beyond the rune count get state 0, so 3 runes with
        // the middle one boom give quality, 6, quality, then 0 for any remaining children.
        for (int i = 0; i < window.m_list_runeStar.numChildren; i++)
        {
            UI_Public.UI_PetRuneStar star = window.m_list_runeStar.GetChildAt(i) as UI_Public.UI_PetRuneStar;
            if (i < nowShowPetData.Runes.Count)
            {
                PetAttriRuneData rune = nowShowPetData.Runes[i];
                star.m_starLevel.selectedIndex = rune.IsBoom ? 6 : rune.ItemQiulity;
            }
            else
                star.m_starLevel.selectedIndex = 0;
        }
    }

    private void RenderAttrisDesc(int index, GObject obj)
    {
        UI_Public.UI_PetRunesAttrisContent item = obj as UI_Public.UI_PetRunesAttrisContent;
        // The nested renderer is assigned on every render before the nested count is set, so a
        // recycled row always draws with RenderAttris.
        item.m_list_attris.itemRenderer = RenderAttris;
        item.m_ctrl_bg.selectedIndex = 1;
        int key = mAttrisDescKeys[index];

        List<UIPetAttriRuneData> list = HotSingleton<PetModel>.Ins.getUIRuneDatas(key);
        if (list != null)
        {
            // The title is looked up by row position in AttributeLanguage, not by key. The
            // ascending key order must therefore line up with the table's rows.
            item.m_txt_title.text = FGUIUtils.GetStringByLangID(ConfigPetRunesVO.AttributeLanguage[index, 1], true);
            // The key is stored on the nested list before its count is set, because RenderAttris
            // reads it back from the parent list's data while rendering.
            item.m_list_attris.data = key;
            item.m_list_attris.numItems = list.Count;
            item.m_list_attris.ResizeToFit();
        }
    }

    private void RenderAttris(int index, GObject obj)
    {
        UI_Public.UI_PetRunesAttris element = obj as UI_Public.UI_PetRunesAttris;
        // The parent list is the nested list configured in RenderAttrisDesc, so its data holds
        // that category's key.
        int key = (int)obj.parent.data;
        UIPetAttriRuneData data = HotSingleton<PetModel>.Ins.getUIRuneDatas(key)[index];
        // The pet is attached before any name, value or rune data is read from the entry.
        data.SetPetData(nowShowPetData);
        _ = data.Config;
        element.m_txt_title.text = data.Name;
        element.m_txt_value.text = data.ValueStr;
        element.m_list_star.visible = data.HasRune;
        if (data.HasRune)
        {
            element.m_list_star.itemRenderer = RenderStar;
            List<PetAttriRuneData> list = data.getRunes();
            element.m_list_star.data = list;
            element.m_list_star.numItems = list.Count;
        }
        else
        {
            element.m_list_star.numItems = 0;
        }
        element.m_mc_fr.visible = false;
        // When the entry has a rune, the status becomes 0 unless it is 2; otherwise the entry's
        // own status is used. For example, HasRune with status 1 gives 0, and status 2 stays 2.
        element.m_attriStatus.selectedIndex = (data.HasRune && data.Status != 2) ? 0 : data.Status;
        // Status 1 also drops to 0 when the bag holds no rune for this entry.
        if (element.m_attriStatus.selectedIndex == 1 && !data.HasRuneInBag)
        {
            //当包里无符文时也显示no rune
            element.m_attriStatus.selectedIndex = 0;
        }
        // The entry is stored on the row object.
        element.data = data;
    }

    private void RenderStar(int index, GObject gObj)
    {
        UI_Public.UI_PetRuneStar star = gObj as UI_Public.UI_PetRuneStar;
        // The rune list was stored on the parent star list by RenderAttris before its count was
        // set.
        List<PetAttriRuneData> list = gObj.parent.data as List<PetAttriRuneData>;
        PetAttriRuneData data = list[index];
        // The star rule matches UpdateAttrisDesc: boom runes get state 6, and other runes get
        // their quality.
        star.GetController("starLevel").selectedIndex = data.IsBoom ? 6 : data.ItemQiulity;
        star.m_mc_xx.visible = false;
    }

    /// <summary>销毁窗口。</summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>关闭窗口。</summary>
    public override void Close()
    {
        base.Close();
    }
}
