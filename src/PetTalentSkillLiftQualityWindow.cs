/*
 * Shows a three-tab popup for one pet talent skill, switched by the m_liftTyoeCon controller: tab
 * 0 rerolls or raises the skill's quality, tab 1 runs the top-tier upgrade, and tab 2 removes or
 * takes off the skill. Show stores the pet and skill ids, then liftTyoeChanged reloads the pet
 * through resetPetData and rebuilds the selected tab. The lift button in tabs 0 and 1 sends one
 * server request. The reply arrives through the PetTalentSkillLiftQuality_Update event, where
 * talentSkillLiftQualityUpdate plays a success or failure effect and refreshes. The update methods
 * fill skillAttrVODic, nowQualityProList and commonLiftProbability, which the list renderers read
 * later.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ILGame;
using BrinoVex;

public class PetTalentSkillLiftQualityWindow : UIBaseViewMode
{
    private UI_Pet.UI_PetTalentSkillLiftQualityWindow window;
    private UI_Pet.UI_PetTalentSkillLiftQualityView skillLiftQualityView;
    private UI_Pet.UI_PetTalentSkillLiftQualityMaxView skillLiftQualityMaxView;
    private UI_Pet.UI_PetTalentSkillExtractView skillExtractView;

    private PetTalentSkillData nowSelectSkillData;
    /// <summary>
    /// Attribute configs for the selected skill, keyed first by quality and then by skill level.
    /// </summary>
    private Dictionary<int, Dictionary<int, ConfigPetTalentSkillAttrVO>> skillAttrVODic;
    /// <summary>
    /// Sum of the weight column of the active table; each row's displayed chance is its weight
    /// divided by this total.
    /// </summary>
    private int commonLiftProbability;
    private PetData petData;
    private int petID;
    private int skillId;
    /// <summary>
    /// Base height of a row background; row heights and the highlight overlay are computed from it,
    /// as 82 plus however far the description exceeds 62.
    /// </summary>
    private int frameHeight = 82;
    /// <summary>
    /// Two-column weight table for the current quality: column 0 is a target quality and column 1
    /// its weight, so Length / 2 is the row count.
    /// </summary>
    private int[,] nowQualityProList;

    public override string name
    {
        get { return "PetTalentSkillLiftQualityWindow"; }
    }

    public override string Package
    {
        get { return "UI_Pet"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> _DependPackageList = new List<string>();
            _DependPackageList.Add("UI_Public");
            return _DependPackageList;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    public override void Init()
    {
        window = getUiWindow<UI_Pet.UI_PetTalentSkillLiftQualityWindow>();
        skillLiftQualityView = window.m_petTalentSkillLiftQualityView;
        skillLiftQualityMaxView = window.m_petTalentSkillLiftQualityMaxView;
        skillExtractView = window.m_petTalentSkillExtractView;

        skillLiftQualityView.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        skillLiftQualityMaxView.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        skillExtractView.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);

        // Switching tabs reloads the pet data and rebuilds the newly selected tab.
        window.m_liftTyoeCon.onChanged.Add(liftTyoeChanged);

        //进阶洗练
        skillLiftQualityView.m_skillList.itemRenderer = qualitySkillListRenderer;
        skillLiftQualityView.m_liftBtn.onClick.Add(liftBtnClick);
        //天赋圣化
        skillLiftQualityMaxView.m_skillList.itemRenderer = qulitySkillMaxListRenderer;
        skillLiftQualityMaxView.m_resourceList.itemRenderer = qualityMaxResourceListRenderer;
        skillLiftQualityMaxView.m_liftBtn.onClick.Add(liftBtnClick);
        //天赋摘除
        skillExtractView.m_delButton.onClick.Add(delButtonClick);
        skillExtractView.m_okBtn.onClick.Add(skillExtractOkButtonClick);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<ProtoVO.AckPetQualityTalentSkill>(EventID.PetTalentSkillLiftQuality_Update, talentSkillLiftQualityUpdate);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<ProtoVO.AckPetQualityTalentSkill>(EventID.PetTalentSkillLiftQuality_Update, talentSkillLiftQualityUpdate);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Expects petID, skillId and the tab index in that order; with fewer than three values
        // nothing is reloaded and the previous state stays on screen.
        if (data != null && data.Length > 2)
        {
            petID = (int)data[0];
            skillId = (int)data[1];
            window.m_liftTyoeCon.selectedIndex = (int)data[2];
            // Called directly so the chosen tab is rebuilt for the newly passed pet and skill.
            liftTyoeChanged();
        }
    }

    private void liftTyoeChanged()
    {
        resetPetData();
        switch (window.m_liftTyoeCon.selectedIndex)
        {
            case 0:
                updateSkillLiftQualityView();
                break;
            case 1:
                updateSkillLiftQualityMaxView();
                break;
            case 2:
                updateSkillExtractView();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Fetches the pet again from PetModel and picks the talent skill whose id matches skillId; if
    /// none matches, nowSelectSkillData keeps its earlier value. It runs before every rebuild so
    /// quality and level reflect the latest state.
    /// </summary>
    private void resetPetData()
    {
        petData = HotSingleton<PetModel>.Ins.getPetData(petID);
        for (int i = 0; i < petData.TalentSkillData.Count; i++)
        {
            if (petData.TalentSkillData[i].SkillId == skillId)
            {
                nowSelectSkillData = petData.TalentSkillData[i];
                break;
            }
        }
    }

    /// <summary>
    /// Handles the server reply to a lift request and ignores replies for another pet or skill. The
    /// returned quality is compared with the quality held before the refresh: an equal value means
    /// the attempt failed.
    /// </summary>
    private void talentSkillLiftQualityUpdate(ProtoVO.AckPetQualityTalentSkill talentSkillInfo)
    {
        ProtoVO.AckPetQualityTalentSkill info = talentSkillInfo;
        if (info.TalentSkillId == nowSelectSkillData.SkillId && info.PetId == petData.Id)
        {
            if (window.m_liftTyoeCon.selectedIndex == 0)
            {
                //进阶洗练
                UI_Pet.UI_talentSkill4 item = skillLiftQualityView.m_skillList.GetChildAt(nowSelectSkillData.Quality - 1) as UI_Pet.UI_talentSkill4;
                // The row at Quality - 1 belongs to the quality the skill had before this reply;
                // touch stays blocked until updateSkillLiftQualityView turns it back on.
                skillLiftQualityView.m_skillList.touchable = false;
                skillLiftQualityView.m_selectItem.visible = true;
                item.m_selectItem.visible = false;
                if (info.Quality == nowSelectSkillData.Quality)
                {
                    // Same quality returned: plays the overlay animation, then the failure effect
                    // on that row, shows any nonzero error code, and rebuilds the tab.
                    skillLiftQualityView.m_selectItem.m_ani.Play(
                        () =>
                    {
                        // The effect is centred vertically on the row, and SetPlaySettings(0, -1,
                        // 1, -1) plays it once before onPlayEnd hides it.
                        item.m_failAni.y = item.height / 2f;
                        item.m_failAni.visible = true;
                        item.m_failAni.onPlayEnd.Add(() =>
                        {
                            item.m_failAni.visible = false;
                        });
                        item.m_failAni.SetPlaySettings(0, -1, 1, -1);
                        item.m_failAni.playing = true;

                        if (info.Code != 0)
                        {
                            HotSingleton<TipsMgr>.Ins.ShowErrorTips(info.Code);
                        }
                        resetPetData();
                        updateSkillLiftQualityView();
                    });
                }
                else
                {
                    // Quality changed: plays the success effect, then reloads and rebuilds the tab
                    // with the new quality.
                    skillLiftQualityView.m_selectItem.visible = true;
                    item.m_selectItem.visible = false;
                    skillLiftQualityView.m_selectItem.m_ani.Play(
                        () =>
                        {
                            item.m_winAni.y = item.height / 2f;
                            item.m_winAni.visible = true;
                            item.m_winAni.onPlayEnd.Add(() =>
                            {
                                item.m_winAni.visible = false;
                            });
                            item.m_winAni.SetPlaySettings(0, -1, 1, -1);
                            item.m_winAni.playing = true;
                            resetPetData();
                            updateSkillLiftQualityView();
                            // If any row of PetSkillQualityWeight4 has a quality at or below the
                            // new quality, the window moves to tab 1. Example: a row with quality
                            // 4 and a new quality of 4 triggers the switch.
                            for (int i = 0; i < ConfigPetTalentConstantVO.PetSkillQualityWeight4.Length / 2; i++)
                            {
                                if (ConfigPetTalentConstantVO.PetSkillQualityWeight4[i, 0] <= nowSelectSkillData.Quality)
                                {
                                    window.m_liftTyoeCon.selectedIndex = 1;
                                    break;
                                }
                            }
                        });
                }
            }
            else if (window.m_liftTyoeCon.selectedIndex == 1)
            {
                //天赋圣化
                UI_Pet.UI_talentSkill4 item = skillLiftQualityMaxView.m_skillList.GetChildAt(0) as UI_Pet.UI_talentSkill4;
                // Tab 1 reads row 0 for its effect. A failure only plays the effect and shows the
                // error code; the tab is not rebuilt.
                if (info.Quality == nowSelectSkillData.Quality)
                {
                    item.m_failAni.y = item.height / 2f;
                    item.m_failAni.visible = true;
                    item.m_failAni.onPlayEnd.Add(() =>
                    {
                        item.m_failAni.visible = false;
                    });
                    item.m_failAni.SetPlaySettings(0, -1, 1, -1);
                    item.m_failAni.playing = true;
                    if (info.Code != 0)
                    {
                        HotSingleton<TipsMgr>.Ins.ShowErrorTips(info.Code);
                    }
                }
                else
                {
                    // On success the refreshed skill data is passed to PetTalentSkillMaxWindow and
                    // this window closes.
                    this.resetPetData();
                    Singleton<WindowManager>.Instance.Open<PetTalentSkillMaxWindow>(petData, nowSelectSkillData);
                    this.closeButtonClick();
                }
            }
        }
    }

    private void updateSkillLiftQualityView()
    {
        // Does nothing when the skill has no attribute configs.
        skillAttrVODic = HotSingleton<ConfigPetTalentSkillAttrMgr>.Ins.getSkillAttrDic(nowSelectSkillData.SkillId);
        if (skillAttrVODic != null)
        {
            commonLiftProbability = 0;
            // Picks the weight table for the current quality; qualities other than 2 and 3 use the
            // quality-1 table.
            if (nowSelectSkillData.Quality == 1)
            {
                nowQualityProList = ConfigPetTalentConstantVO.PetSkillQualityWeight1;
            }
            else if (nowSelectSkillData.Quality == 2)
            {
                nowQualityProList = ConfigPetTalentConstantVO.PetSkillQualityWeight2;
            }
            else if (nowSelectSkillData.Quality == 3)
            {
                nowQualityProList = ConfigPetTalentConstantVO.PetSkillQualityWeight3;
            }
            else
            {
                nowQualityProList = ConfigPetTalentConstantVO.PetSkillQualityWeight1;
            }
            // Totals the weight column. Example: rows {2,60} and {3,40} give 100, so the quality-2
            // row shows 60.0.
            for (int i = 0; i < nowQualityProList.Length / 2; i++)
            {
                commonLiftProbability = commonLiftProbability + nowQualityProList[i, 1];
            }
            // One row per quality in the config. Setting numItems runs qualitySkillListRenderer,
            // and EnsureBoundsCorrect settles positions before the row position is read below.
            skillLiftQualityView.m_skillList.numItems = skillAttrVODic.Count;
            skillLiftQualityView.m_skillList.EnsureBoundsCorrect();
            UI_Pet.UI_talentSkill4 item = (skillLiftQualityView.m_skillList.GetChildAt(nowSelectSkillData.Quality - 1) as UI_Pet.UI_talentSkill4);
            // Simulates a click on the current-quality row.
            item.onClick.Call();
            skillLiftQualityView.m_skillList.touchable = true;
            skillLiftQualityView.m_selectItem.visible = false;
            // The overlay height is the row background plus 20, matching the per-row highlight set
            // in the renderer (102 against an 82 base).
            skillLiftQualityView.m_selectItem.height = (102 + item.m_bg.height - frameHeight);
            // Converts the row position into view coordinates and lifts the overlay by 8 so it
            // covers the row.
            skillLiftQualityView.m_selectItem.y = skillLiftQualityView.m_skillList.TransformPoint(item.position, skillLiftQualityView).y - 8;
            //更新资源显示
            updateMaterialsShow(skillLiftQualityView.m_resourceList, ConfigPetTalentConstantVO.QualityBaseBook);
        }
    }

    /// <summary>
    /// Row index maps to quality index + 1, and the row shows that quality's config at the skill's
    /// current level.
    /// </summary>
    private void qualitySkillListRenderer(int index, FairyGUI.GObject obj)
    {
        var item = obj as UI_Pet.UI_talentSkill4;
        if (skillAttrVODic.ContainsKey(index + 1))
        {
            ConfigPetTalentSkillAttrVO vo = skillAttrVODic[index + 1][nowSelectSkillData.Level];
            item.m_name.GetController("qualityCon").selectedIndex = vo.quality;
            item.m_desc.text = HotSingleton<ConfigPetTalentSkillAttrMgr>.Ins.getDesc(vo.skillId, vo.quality, HotSingleton<ConfigPetTalentSkillAttrMgr>.Ins.getSkillAttrDic(vo.skillId)[vo.quality].Count);
            // The row grows with the description: a 62-pixel description keeps the base height of
            // 82, and a 92-pixel one gives 112.
            item.m_bg.height = frameHeight + item.m_desc.height - 62;
            item.m_selectItem.height = 102 + item.m_desc.height - 62;
            if (nowSelectSkillData.Quality == vo.quality)
            {
                item.m_isNow.selectedIndex = 1;
            }
            else
            {
                item.m_isNow.selectedIndex = 0;
            }
            item.m_selectItem.visible = true;
            // The fifth row (quality 5) is shown locked and gets no chance.
            if (index == 4)
            {
                item.m_isLock.selectedIndex = 1;
            }
            else
            {
                item.m_isLock.selectedIndex = 0;
                // Stays at 0.0 when the weight table has no row for this quality.
                item.m_probabilityText.SetVar("num", "0.0").FlushVars();
                //读取提升概率
                for (int i = 0; i < nowQualityProList.Length / 2; i++)
                {
                    if (nowQualityProList[i, 0] == (index + 1))
                    {
                        // Chance is weight / total * 100 with one decimal; for example, 30 out of
                        // 80 shows 37.5.
                        item.m_probabilityText.SetVar("num", (((double)nowQualityProList[i, 1] / commonLiftProbability) * 100).ToString("0.0")).FlushVars();
                        break;
                    }
                }
            }
        }
        else
        {
            // Logs an error for a quality missing from the config, and the row keeps whatever it
            // showed before.
            Zero.Log.ZeroError("数据错误，错误的品质=" + (index + 1));
        }
    }

    /// <summary>
    /// Shared by tabs 0 and 1. Both send the same request, and the outcome arrives through
    /// talentSkillLiftQualityUpdate.
    /// </summary>
    private void liftBtnClick()
    {
        if (petData != null && nowSelectSkillData != null)
        {
            if (window.m_liftTyoeCon.selectedIndex == 0)
            {
                // Scrolls the current-quality row into view so its result effect is visible.
                skillLiftQualityView.m_skillList.ScrollToView(nowSelectSkillData.Quality - 1);
            }
            HotSingleton<ProxyMgr>.Ins.petProxy.ReqPetQualityTalentSkill(petData.Id, nowSelectSkillData.SkillId);
        }
    }

    //更新天赋圣化
    private void updateSkillLiftQualityMaxView()
    {
        // The top-tier tab takes its chances from PetSkillQualityWeight4 whatever the current
        // quality is.
        skillAttrVODic = HotSingleton<ConfigPetTalentSkillAttrMgr>.Ins.getSkillAttrDic(nowSelectSkillData.SkillId);
        commonLiftProbability = 0;
        for (int i = 0; i < ConfigPetTalentConstantVO.PetSkillQualityWeight4.Length / 2; i++)
        {
            commonLiftProbability = commonLiftProbability + ConfigPetTalentConstantVO.PetSkillQualityWeight4[i, 1];
        }
        // One row per weight row; ResizeToFit shrinks the list to its content.
        skillLiftQualityMaxView.m_skillList.numItems = ConfigPetTalentConstantVO.PetSkillQualityWeight4.Length / 2;
        skillLiftQualityMaxView.m_skillList.EnsureBoundsCorrect();
        skillLiftQualityMaxView.m_skillList.ResizeToFit();

        // One cost entry, drawn by qualityMaxResourceListRenderer.
        skillLiftQualityMaxView.m_resourceList.numItems = 1;
        skillLiftQualityMaxView.m_num.text = ConfigPetTalentConstantVO.ExtraordinaryCount.ToString();
    }

    private void qulitySkillMaxListRenderer(int index, FairyGUI.GObject obj)
    {
        var item = obj as UI_Pet.UI_talentSkill4;
        // The row index selects a weight row, whose column 0 gives the quality to display; no row
        // is marked current or locked.
        if (index < ConfigPetTalentConstantVO.PetSkillQualityWeight4.Length / 2)
        {
            ConfigPetTalentSkillAttrVO vo = skillAttrVODic[ConfigPetTalentConstantVO.PetSkillQualityWeight4[index, 0]][nowSelectSkillData.Level];
            item.m_name.GetController("qualityCon").selectedIndex = vo.quality;
            item.m_desc.text = HotSingleton<ConfigPetTalentSkillAttrMgr>.Ins.getDesc(vo.skillId, vo.quality, HotSingleton<ConfigPetTalentSkillAttrMgr>.Ins.getSkillAttrDic(vo.skillId)[vo.quality].Count);
            item.m_bg.height = frameHeight + item.m_desc.height - 62;
            item.m_isNow.selectedIndex = 0;
            item.m_isLock.selectedIndex = 0;
            item.m_probabilityText.SetVar("num", ((double)ConfigPetTalentConstantVO.PetSkillQualityWeight4[index, 1] / commonLiftProbability * 100).ToString("0.0")).FlushVars();
        }
        else
        {
            Zero.Log.ZeroError("入圣数据错误，错误的品质=" + (index + 1));
        }
    }

    private void qualityMaxResourceListRenderer(int index, FairyGUI.GObject obj)
    {
        UI_Public.UI_gemMaterItem item = obj as UI_Public.UI_gemMaterItem;
        // ExtraordinaryBook has three columns: skill tier (matched against
        // Config.petSkillQuality), item id and required count. The first matching row fills the
        // entry; with no match the entry is left unchanged.
        for (int i = 0; i < ConfigPetTalentConstantVO.ExtraordinaryBook.Length / 3; i++)
        {
            if (ConfigPetTalentConstantVO.ExtraordinaryBook[i, 0] == nowSelectSkillData.Config.petSkillQuality)
            {
                item.title = FGUIUtils.GetItemName(ConfigPetTalentConstantVO.ExtraordinaryBook[i, 1]);
                CommonConfigItemData currency = new CommonConfigItemData();
                // Built with the owned count from the bag and the required count from the table.
                currency.Creation(ConfigPetTalentConstantVO.ExtraordinaryBook[i, 1], 0, (int)HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigPetTalentConstantVO.ExtraordinaryBook[i, 1]), ConfigPetTalentConstantVO.ExtraordinaryBook[i, 2], 0);
                setItemData(item.m_item, currency);
                break;
            }
        }
    }

    /// <summary>
    /// Fills tab 2 with the skill's name, quality, level and description, the skill book it would
    /// become, and the extraction cost.
    /// </summary>
    private void updateSkillExtractView()
    {
        UI_Pet.UI_SkillIcon item = skillExtractView.m_skillItem;
        skillExtractView.m_name.text = FGUIUtils.FormatStringByLangID(nowSelectSkillData.Config.name);
        skillExtractView.m_quality.SetVar("name", FGUIUtils.getPetTalentSkillQuality(nowSelectSkillData.Quality)).FlushVars();
        skillExtractView.m_level.SetVar("level", nowSelectSkillData.Level.ToString()).FlushVars();
        skillExtractView.m_desc.text = nowSelectSkillData.Desc;

        item.m_addSkillCon.selectedIndex = 1;
        item.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", nowSelectSkillData.Config.icon);
        item.m_isShowLevelCon.selectedIndex = 1;
        item.m_level.GetController("gradeCon").selectedIndex = nowSelectSkillData.Config.petSkillQuality;

        // Row Config.petSkillQuality - 1, column 1 of InheritanceBooks gives the book item, so
        // tier 1 reads row 0.
        Item skillItem = FGUIUtils.CreateItemData(ConfigPetTalentConstantVO.InheritanceBooks[nowSelectSkillData.Config.petSkillQuality - 1, 1]);
        setItemData(skillExtractView.m_item, skillItem, false);
        // The book is updated with the skill's id, level, exp and quality after setItemData, and
        // is stored in data so a click can open its tip.
        skillItem.UpdateSkillBookItem(nowSelectSkillData.SkillId, nowSelectSkillData.Level, nowSelectSkillData.Exp, nowSelectSkillData.Quality);
        skillExtractView.m_itemName.text = skillItem.ItemName;
        skillExtractView.m_desc1.text = skillItem.Description;
        skillExtractView.m_item.data = skillItem;
        skillExtractView.m_item.onClick.Add(skillExtractViewItemClick);

        // The cost is drawn only when a config exists for the current quality and level.
        ConfigPetTalentSkillAttrVO vo = HotSingleton<ConfigPetTalentSkillAttrMgr>.Ins.getSkillAttrVO(nowSelectSkillData.SkillId, nowSelectSkillData.Quality, nowSelectSkillData.Level);
        if (vo != null)
        {
            updateMaterialsShow(skillExtractView.m_resourceList, vo.extract);
        }
    }

    private void skillExtractViewItemClick(FairyGUI.EventContext obj)
    {
        Item skillItem = (obj.sender as FairyGUI.GObject).data as Item;
        HotSingleton<TipsMgr>.Ins.OpenPopup(skillItem.ConfigId, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, obj.sender, skillItem);
    }

    private void delButtonClick()
    {
        // Removal goes through a confirmation dialog; only on confirm is the request sent and the
        // window closed.
        HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(180079, () =>
            {
                //摘除
                HotSingleton<ProxyMgr>.Ins.petProxy.ReqPetTalentSkillRemove(petData.Id, nowSelectSkillData.SkillId);
                closeButtonClick();
            });
    }

    /// <summary>
    /// Takes the skill off without confirmation and closes the window right after sending.
    /// </summary>
    private void skillExtractOkButtonClick()
    {
        //宠物脱下技能
        HotSingleton<ProxyMgr>.Ins.petProxy.ReqPetTakeOffTalentSkill(petData.Id, nowSelectSkillData.SkillId);
        closeButtonClick();
    }

    /// <summary>
    /// Table form with three columns: skill tier, item id and count. The renderer shows the first
    /// row whose tier matches Config.petSkillQuality as owned/needed and stores the item id for
    /// resourceIconClick. The renderer is assigned before numItems because setting numItems draws
    /// the entries.
    /// </summary>
    private void updateMaterialsShow(FairyGUI.GList gobject, int[,] list)
    {
        gobject.itemRenderer = (int index, FairyGUI.GObject obj) =>
        {
            for (int i = 0; i < list.Length / 3; i++)
            {
                if (list[i, 0] == nowSelectSkillData.Config.petSkillQuality)
                {
                    UI_Public.UI_ResourceButton item = obj as UI_Public.UI_ResourceButton;
                    FGUIUtils.ShowItemIconById((item.GetChild("icon") as FairyGUI.GLoader), list[i, 1], IconType.PropItem);
                    item.title = FGUIUtils.GetNumColor(list[i, 2], list[i, 1], false, true) + "/" + list[i, 2];
                    item.data = list[i, 1];
                    item.onClick.Add(resourceIconClick);
                    break;
                }
            }
        };
        //设为1 不会导致卡UI
        gobject.numItems = 1;
    }

    /// <summary>
    /// List form: each inner list holds the item id, then the required count. One entry is drawn
    /// per element, as owned/needed.
    /// </summary>
    private void updateMaterialsShow(FairyGUI.GList gobject, List<List<int>> list)
    {
        gobject.itemRenderer = (int index, FairyGUI.GObject obj) =>
        {
            UI_Public.UI_ResourceButton item = obj as UI_Public.UI_ResourceButton;
            List<int> vo = list[index];
            FGUIUtils.ShowItemIconById((item.GetChild("icon") as FairyGUI.GLoader), vo[0], IconType.PropItem);
            item.title = FGUIUtils.GetNumColor(vo[1], vo[0], false, true) + "/" + vo[1];
            item.data = vo[0];
            item.onClick.Add(resourceIconClick);
        };
        gobject.numItems = list.Count;
    }

    /// <summary>
    /// Used by the three close buttons and after each action that ends this window.
    /// </summary>
    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<PetTalentSkillLiftQualityWindow>();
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
