/*
 * Shows the aura tab: a virtual list of auras, a preview model that displays the selected aura's
 * effect, a description panel and wear/remove buttons. Each refresh rebuilds listSkins from
 * PlayerModel.AuresDic. If that gives nothing, it falls back to every configured aura and sorts
 * them by orderIndex. curIndex and mCurSkinVO track the selected entry. UpdateView reads
 * listSkins[curIndex], and the button handler sends mCurSkinVO's Id to the server.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UI_RoleAttributes;
using ILGame;
using BrinoVex;

public class RoleAuraView
{
    UI_Content1 root;
    List<SkinData> listSkins;

    UIBaseViewMode mParent;
    /// <summary>
    /// Item index into listSkins, not a child index. refreshAuras and OnClickItem set it, and
    /// UpdateView reads it.
    /// </summary>
    int curIndex;
    UIModel mModel = null;
    SkinData mCurSkinVO;
    /// <summary>
    /// All four buttons share onClickedBtn, which tells them apart by name. The preview model is
    /// built from the player's Ani value rather than from an aura, and Update at the end fills the
    /// list before the view is first shown.
    /// </summary>
    public RoleAuraView(UIBaseViewMode parent, GComponent com)
    {
        mParent = parent;
        root = com as UI_Content1;
        root.m_btn_wear_skin.title = FGUIUtils.GetStringByLangID(100078);
        root.m_btn_remove_skin.title = FGUIUtils.GetStringByLangID(100077);
        root.m_btn_wear_skin.onClick.Add(onClickedBtn);
        root.m_btn_remove_skin.onClick.Add(onClickedBtn);
        root.m_btn_wear_attris.onClick.Add(onClickedBtn);
        root.m_btn_remove_attris.onClick.Add(onClickedBtn);

        root.m_list_skin.itemRenderer = ItemRender;
        root.m_list_skin.onClickItem.Add(OnClickItem);
        root.m_list_skin.selectedIndex = 0;
        root.m_list_skin.SetVirtual();

        root.m_tagList.onClickItem.Add(OnTagItem);

        (root.m_tagList.GetChild("btn_show") as GButton).title = "  " + FGUIUtils.FormatStringByLangID(73105) + "  ";

        mModel = mParent.AddAnimator((uint)HotSingleton<PlayerModel>.Ins.PlayerData.Ani, root.m_cnt_model);
        Update();

    }

    /// <summary>
    /// Reuses the list object when it exists. Every tag click, and every Update, resets the
    /// selection to the first entry.
    /// </summary>
    private void OnTagItem(EventContext context)
    {
        if (listSkins != null)
        {
            listSkins.Clear();
        }
        else
        {
            listSkins = new List<SkinData>();
        }

        refreshAuras();
    }

    /// <summary>
    /// When the list controller is at 0, only the player's owned auras are listed. curSelect must
    /// be below the final count, or the listSkins[curIndex] lookup throws.
    /// </summary>
    void refreshAuras(int curSelect = 0)
    {
        if (root.m_ctrl_list.selectedIndex == 0)
        {
            foreach (var data in HotSingleton<PlayerModel>.Ins.AuresDic.Values)
            {
                listSkins.Add(data);
            }
        }

        // If the owned set is empty, or the controller was already at 1, the controller moves to 1
        // and each configured aura is wrapped in a new SkinData.
        if (listSkins.Count == 0)
        {
            root.m_ctrl_list.selectedIndex = 1;
            foreach (var aura in HotSingleton<ConfigSkinMgr>.Ins.GetRoleAuraDic().Values)
            {
                SkinData data = new SkinData();
                data.Init(aura);

                listSkins.Add(data);
            }
        }

        // If there are no auras at all, the method returns before touching the list, so curIndex
        // and mCurSkinVO keep their earlier values.
        if (listSkins == null || listSkins.Count == 0)
        {
            return;
        }

        // Ascending by orderIndex. For example, orderIndex 3 against 5 gives -2, so the entry with
        // 3 comes first.
        listSkins.Sort(delegate (SkinData a, SkinData b)
        {
            return a.SkinVo.orderIndex - b.SkinVo.orderIndex;
        });

        // Setting numItems makes the virtual list re-render, which calls ItemRender for the
        // visible rows.
        root.m_list_skin.numItems = listSkins.Count;
        curIndex = root.m_list_skin.selectedIndex = curSelect;

        mCurSkinVO = listSkins[curIndex];
        UpdateView();

    }

    public void Update()
    {

        OnTagItem(null);
    }

    /// <summary>
    /// When the player owns the aura, the row switches to the owned entry from AuresDic, so the
    /// worn flags come from the player's copy and not from a fresh config wrapper.
    /// </summary>
    void ItemRender(int index, GObject obj)
    {
        SkinData data = listSkins[index];

        UI_ComSkinItem item = obj as UI_ComSkinItem;
        item.m_redDot.visible = HotSingleton<PlayerModel>.Ins.CheckAuraHasRed(data.Id);
        if (HotSingleton<PlayerModel>.Ins.AuresDic.ContainsKey(data.Id))
        {
            data = HotSingleton<PlayerModel>.Ins.AuresDic[data.Id];
            item.m_ctrl_state.selectedIndex = 1;
        }
        else
        {
            item.m_ctrl_state.selectedIndex = 0;
        }

        var skinVo = data.SkinVo;
        item.m_txt_skin_name1.text = FGUIUtils.GetStringByLangID(skinVo.name);
        item.m_ctrl_used.selectedIndex = data.IsWearAttri ? 1 : 0;
        item.data = data;

        // Only the selected row pushes its worn state to the shared controllers and redraws the
        // description panel.
        if (root.m_list_skin.selectedIndex == index)
        {
            root.m_ctrl_state.selectedIndex = data.IsWearSkin ? 1 : 0;
            root.m_ctrl_attris.selectedIndex = data.IsWearAttri ? 1 : 0;
            UpdateView();
        }
    }

    /// <summary>
    /// The list is virtual and recycles its children, so the clicked child's index is converted to
    /// an item index before it is stored in curIndex.
    /// </summary>
    void OnClickItem(EventContext context)
    {
        UI_ComSkinItem item = context.data as UI_ComSkinItem;

        curIndex = root.m_list_skin.ChildIndexToItemIndex(root.m_list_skin.GetChildIndex(item));

        SkinData data = item.data as SkinData;
        mCurSkinVO = data;
        // The wear/remove state compares the aura with the player's current AuraId, not with the
        // IsWearSkin flag that ItemRender uses.
        if (data.Id == HotSingleton<PlayerModel>.Ins.PlayerData.AuraId)
        {
            root.m_ctrl_state.selectedIndex = 1;
        }
        else
        {
            root.m_ctrl_state.selectedIndex = 0;
        }
        root.m_ctrl_attris.selectedIndex = data.IsWearAttri ? 1 : 0;
        // Clicking an item that has a red dot marks it seen, then rebuilds and re-sorts the list
        // at the same position. refreshAuras already calls UpdateView, so the method returns
        // early.
        if (HotSingleton<PlayerModel>.Ins.CheckAuraHasRed(data.Id))
        {
            HotSingleton<PlayerModel>.Ins.SetAuraRedSign(data.Id);
            listSkins.Clear();
            refreshAuras(curIndex);
            return;
        }
        UpdateView();
    }

    void UpdateView()
    {
        // The config entry comes from the list item. The remaining time is taken from the owned
        // copy when one exists, since a config-only wrapper has none of its own.
        SkinData skinData = listSkins[curIndex];
        ConfigSkinVO data = skinData.SkinVo;
        if (HotSingleton<PlayerModel>.Ins.AuresDic.ContainsKey(skinData.Id))
        {
            skinData = HotSingleton<PlayerModel>.Ins.AuresDic[skinData.Id];
        }

        mModel?.showOrConcealEffect(data.id, true, data.id, SpriteMaskInteraction.None);

        root.m_txt_name.text = FGUIUtils.GetStringByLangID(data.name);
        root.m_cnt_desc.m_desc_name.text = FGUIUtils.FormatStringByLangID(73106);
        root.m_cnt_desc.m_titleDec.text = FGUIUtils.GetStringByLangID(data.text);
        root.m_cnt_desc.m_getText.text = FGUIUtils.GetStringByLangID(data.skinGet);

        // When the aura has no attribute bonus, language string 71263 is shown instead of the
        // attribute text.
        if (data.AddAtt.Count > 0)
        {
            root.m_cnt_desc.m_attrAdd.text = HotSingleton<ConfingAttrTranslationMgr>.Ins.getAttriAddDecFloat(data.AddAtt);
        }
        else
        {
            root.m_cnt_desc.m_attrAdd.text = FGUIUtils.GetStringByLangID(71263);
        }

        // A RemainTime of -1 shows the fixed language string 520446 with child "n37" visible. Any
        // other value is formatted against PlayerModel.SkinUpdateTime.
        if (skinData.RemainTime == -1)
        {
            root.m_cnt_desc.GetChild("n37").visible = true;
            root.m_cnt_desc.m_timeText.text = FGUIUtils.GetStringByLangID(520446);
        }
        else
        {
            int timeType = 0;
            root.m_cnt_desc.m_timeText.text = Utils.LeftTimeStr(skinData.RemainTime, HotSingleton<PlayerModel>.Ins.SkinUpdateTime,out timeType, 1);
            root.m_cnt_desc.GetChild("n37").visible = true;
            // When LeftTimeStr reports a timeType of zero or less, the time text is cleared and
            // "n37" is hidden.
            if (timeType <= 0)
            {
                root.m_cnt_desc.m_timeText.text = "";
                root.m_cnt_desc.GetChild("n37").visible = false;
            }
        }
    }

    /// <summary>
    /// Wear buttons send the selected aura's Id and remove buttons send 0. The second argument is 0
    /// for the btn_*_skin buttons and 1 for the btn_*_attris buttons.
    /// </summary>
    void onClickedBtn(EventContext context)
    {
        GComponent btn = context.sender as GComponent;
        SkinData data = mCurSkinVO;
        if (btn == null || data == null)
        {
            return;
        }
        if (btn.name == "btn_wear_skin")
        {
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqWearAura(data.Id, 0);
        }
        else if (btn.name == "btn_remove_skin")
        {
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqWearAura(0, 0);
        }
        else if (btn.name == "btn_wear_attris")
        {
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqWearAura(data.Id, 1);
        }
        else if (btn.name == "btn_remove_attris")
        {
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqWearAura(0, 1);
        }
    }
}
