/*
 * Renders a pet detail panel for one PetData. Init binds the panel, stores the owning view and
 * assigns five list renderers; Update then stores the pet and redraws through showPetData.
 * showPetData fills name, level, quality, fighting power and growth, and caches the attribute
 * dictionary from PetModel. It then sets list counts that make FairyGUI invoke the renderers,
 * creates or reuses the pet model, and draws skills and rune attributes. Every renderer reads
 * nowShowPetData and petAttriDic, so both must be set before any numItems assignment. Rune rows
 * nest lists: each category list carries its attribute key in data, and each row's star list
 * carries its rune list, which the inner renderers read back through parent.data.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UI_Auction;
using UI_Public;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class PetDetailCom
    {
        private UI_CntPetDetail window;
        /// <summary>
        /// Replaced on every redraw by PetModel's result. The attribute renderers index it
        /// directly, so it must hold the hp, atk, def and dex entries, their Max entries, and
        /// growth.
        /// </summary>
        private Dictionary<PetAttriButesViewType, double> petAttriDic = new Dictionary<PetAttriButesViewType, double>();
        private PetData nowShowPetData;
        /// <summary>
        /// Created through AddAnimator on the first shown pet. Later redraws only switch its
        /// animation, so the same model object stays in m_petModel.
        /// </summary>
        private UIModel model;
        private UIBaseViewMode logicWindow;

        /// <summary>
        /// Binding and renderer setup happen only for a UI_CntPetDetail. logicWindow is kept
        /// because showPetData needs it to create the animator.
        /// </summary>
        public void Init(GComponent ui,UIBaseViewMode logic)
        {
                if (ui is UI_CntPetDetail)
            {
                window = ui as UI_CntPetDetail;
                logicWindow = logic;
                window.m_petSkillList.itemRenderer = SkillContentRenderer;
                window.m_baseAttriList.itemRenderer = baseAttriListRenderer;
                window.m_attri1.itemRenderer = attri1Renderer;
                window.m_attri2.itemRenderer = attri2Renderer;
                window.m_list_attrisPanel.itemRenderer = RenderAttrisDesc;
            }

        }

        /// <summary>
        /// A null pet is stored but skipped by showPetData, so the panel keeps its previous
        /// contents.
        /// </summary>
        public void Update(PetData petData)
        {
            nowShowPetData = petData;
            showPetData();
        }

        public void Destroy()
        {

        }

        private void showPetData()
        {
            if (nowShowPetData != null)
            {
                window.m_cnt_info.m_petName.text = nowShowPetData.Name;
                window.m_petLevel.SetVar("transmigration",nowShowPetData.Transmigration.ToString()).SetVar("level",nowShowPetData.Level.ToString()).FlushVars();
                (window.m_cnt_info.m_gradeButton as GComponent).GetController("gradeCon").selectedIndex =
                    ConfigEnemyBaseMgr.Ins.getVO(nowShowPetData.EnemyBaseId).petQuality;
                // Refreshed before the growth text and the attribute list counts below, because
                // both read this dictionary.
                petAttriDic = PetModel.Ins.returnPetAttriButes(nowShowPetData);
                window.m_cnt_info.m_fighting
                    .SetVar("num", PetModel.Ins.returnPetFightingNew(nowShowPetData).ToString()).FlushVars();
                PetUtil.petPropertyShowTwo2(window.m_natureList, nowShowPetData);

                window.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = nowShowPetData.MeltQuality;
                // The bonus is the total growth from returnPetCalAttri minus the dictionary's
                // growth value, and only a positive difference is shown, in green with three
                // decimals. With a total of 1.250 and a growth of 1.200, the text becomes "1.200"
                // followed by a green "(+0.050)"; with no excess, only "1.200" appears.
                double growthAdd = PetModel.Ins.returnPetCalAttri(nowShowPetData.AttriButes,
                    nowShowPetData.BaseAttrs,
                    PetSpecialAttri.totalGrowth,
                    nowShowPetData.Level) - petAttriDic[PetAttriButesViewType.growth];
                var  str = growthAdd > 0d
                    ? $"[color=#137200](+{growthAdd.ToString("0.000")})[/color]"
                    : "";
                window.m_attriName.SetVar("num",
                        petAttriDic[PetAttriButesViewType.growth].ToString("0.000") +str).FlushVars();
                // Shows how many items the pet has used against the second entry of
                // GiftedPearlLimit.
                window.m_lingShiText.SetVar("num", nowShowPetData.UseItemCount.ToString()).SetVar("maxNum", ConfigAllControlVO.GiftedPearlLimit[1].ToString()).FlushVars();
                // Each of the three attribute lists gets four rows, matching the four switch cases
                // (0 to 3) in its renderer. A row beyond index 3 would get no text.
                window.m_baseAttriList.numItems = 4;

                window.m_attri1.numItems = 4;
                window.m_attri2.numItems = 4;
                window.m_isExtract.selectedIndex = nowShowPetData.Extract ? 1 : 0;
                // The skin id comes from WearSkinShow when it is non-zero, otherwise from the
                // enemy base config's petSkin. The first call creates the animator and later calls
                // reuse it.
                if (model == null)
                {
                    if (nowShowPetData.WearSkinShow != 0)
                    {
                        model = logicWindow.AddAnimator((uint)nowShowPetData.WearSkinShow,window.m_cnt_info.m_petModel);
                    }
                    else
                        model = logicWindow.AddAnimator((uint)ConfigEnemyBaseMgr.Ins.getVO(nowShowPetData.EnemyBaseId).petSkin,window.m_cnt_info.m_petModel);
                }
                else
                {
                    if (nowShowPetData.WearSkinShow != 0)
                    {
                        model.SetAnimation((uint) nowShowPetData.WearSkinShow);
                    }
                    else
                        model.SetAnimation((uint)ConfigEnemyBaseMgr.Ins.getVO(nowShowPetData.EnemyBaseId).petSkin);
                }

                showPetSkillList(nowShowPetData);
                UpdateAttrisDesc();
            }
        }

        /// <summary>
        /// Rows 0 to 3 map to maxHp, attack, def and quick, and the row index also selects the type
        /// controller's page. The text is the guardian attribute value, or "0" when the key is
        /// absent, concatenated with whatever getPetItemAttrAdd returns.
        /// </summary>
        private void baseAttriListRenderer(int index, GObject obj)
        {
            var basicsAttriItem = obj as UI_petBasicsAttrilItem;
            basicsAttriItem.m_attriTypeCon.selectedIndex = index;
            basicsAttriItem.m_isShowIconCon.selectedIndex = 1;
            switch (index)
            {
                case 0:
                    basicsAttriItem.m_attriText.text =
                        (nowShowPetData.PetSubFamilyGuardianAttrs.ContainsKey(ConfigDefinitionVO.maxHp)
                            ? nowShowPetData.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.maxHp].ToString()
                            : "0") +
                        PetModel.Ins.getPetItemAttrAdd(nowShowPetData, ConfigDefinitionVO.maxHp);
                    break;
                case 1:
                    basicsAttriItem.m_attriText.text =
                        (nowShowPetData.PetSubFamilyGuardianAttrs.ContainsKey(ConfigDefinitionVO.attack)
                            ? nowShowPetData.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.attack].ToString()
                            : "0") +
                        PetModel.Ins.getPetItemAttrAdd(nowShowPetData, ConfigDefinitionVO.attack);
                    break;
                case 2:
                    basicsAttriItem.m_attriText.text =
                        (nowShowPetData.PetSubFamilyGuardianAttrs.ContainsKey(ConfigDefinitionVO.def)
                            ? nowShowPetData.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.def].ToString()
                            : "0") +
                        PetModel.Ins.getPetItemAttrAdd(nowShowPetData, ConfigDefinitionVO.def);
                    break;
                case 3:
                    basicsAttriItem.m_attriText.text =
                        (nowShowPetData.PetSubFamilyGuardianAttrs.ContainsKey(ConfigDefinitionVO.quick)
                            ? nowShowPetData.PetSubFamilyGuardianAttrs[ConfigDefinitionVO.quick].ToString()
                            : "0") +
                        PetModel.Ins.getPetItemAttrAdd(nowShowPetData, ConfigDefinitionVO.quick);
                    break;
            }
        }

        /// <summary>
        /// Shows the current hp, atk, def and dex with three decimals; "#0.000" keeps a leading
        /// zero, so 0.5 prints as "0.500". The explode page becomes 1 when the matching Max value
        /// exceeds the pet type's config number for the pet's transmigration.
        /// </summary>
        private void attri1Renderer(int index, GObject obj)
        {
            var attriItem = obj as UI_petDetailsAttriItem;
            switch (index)
            {
                case 0:
                    attriItem.title = petAttriDic[PetAttriButesViewType.hp].ToString("#0.000");
                    attriItem.m_isExplodeCon.selectedIndex =
                        petAttriDic[PetAttriButesViewType.hpMax] > ConfigPetTypeMgr.Ins.getPetTypeAttriNum(
                            nowShowPetData.EnemyBaseId, 1, ConfigDefinitionVO.maxHp, nowShowPetData.Transmigration)
                            ? 1
                            : 0;
                    break;
                case 1:
                    attriItem.title = petAttriDic[PetAttriButesViewType.atk].ToString("#0.000");
                    attriItem.m_isExplodeCon.selectedIndex =
                        petAttriDic[PetAttriButesViewType.atkMax] > ConfigPetTypeMgr.Ins.getPetTypeAttriNum(
                            nowShowPetData.EnemyBaseId, 1, ConfigDefinitionVO.attack, nowShowPetData.Transmigration)
                            ? 1
                            : 0;
                    break;
                case 2:
                    attriItem.title = petAttriDic[PetAttriButesViewType.def].ToString("#0.000");
                    attriItem.m_isExplodeCon.selectedIndex =
                        petAttriDic[PetAttriButesViewType.defMax] > ConfigPetTypeMgr.Ins.getPetTypeAttriNum(
                            nowShowPetData.EnemyBaseId, 1, ConfigDefinitionVO.def, nowShowPetData.Transmigration)
                            ? 1
                            : 0;
                    break;
                case 3:
                    attriItem.title = petAttriDic[PetAttriButesViewType.dex].ToString("#0.000");
                    attriItem.m_isExplodeCon.selectedIndex =
                        petAttriDic[PetAttriButesViewType.dexMax] > ConfigPetTypeMgr.Ins.getPetTypeAttriNum(
                            nowShowPetData.EnemyBaseId, 1, ConfigDefinitionVO.quick, nowShowPetData.Transmigration)
                            ? 1
                            : 0;
                    break;
            }
        }

        /// <summary>
        /// Shows the Max values with default formatting. The explode page becomes 2 when the
        /// attribute id is in BoomAttrs, so this list uses page 2 where attri1Renderer uses page 1.
        /// </summary>
        private void attri2Renderer(int index, GObject obj)
        {
            var attriItem = obj as UI_petDetailsAttriItem;
            switch (index)
            {
                case 0:
                    attriItem.title = petAttriDic[PetAttriButesViewType.hpMax].ToString();
                    attriItem.m_isExplodeCon.selectedIndex =
                        nowShowPetData.BoomAttrs.Contains(ConfigDefinitionVO.maxHp) ? 2 : 0;
                    break;
                case 1:
                    attriItem.title = petAttriDic[PetAttriButesViewType.atkMax].ToString();
                    attriItem.m_isExplodeCon.selectedIndex =
                        nowShowPetData.BoomAttrs.Contains(ConfigDefinitionVO.attack) ? 2 : 0;
                    break;
                case 2:
                    attriItem.title = petAttriDic[PetAttriButesViewType.defMax].ToString();
                    attriItem.m_isExplodeCon.selectedIndex =
                        nowShowPetData.BoomAttrs.Contains(ConfigDefinitionVO.def) ? 2 : 0;
                    break;
                case 3:
                    attriItem.title = petAttriDic[PetAttriButesViewType.dexMax].ToString();
                    attriItem.m_isExplodeCon.selectedIndex =
                        nowShowPetData.BoomAttrs.Contains(ConfigDefinitionVO.quick) ? 2 : 0;
                    break;
            }
        }

        /// <summary>
        /// A shown pet always gets ten skill slots whatever its skill count; SkillContentRenderer
        /// decides each slot's state.
        /// </summary>
        private void showPetSkillList(PetData data)
        {
            if (data != null)
            {
                window.m_petSkillList.numItems = 10;
            }
            else
            {
                window.m_petSkillList.numItems = 0;
            }
        }

        /// <summary>
        /// Slots below the skill count show the skill icon on page 1, slots below SkillSize show
        /// page 2, and the rest show page 3. With three skills and a SkillSize of 5, slots 0 to 2
        /// get page 1, slots 3 and 4 page 2, and slots 5 to 9 page 3. The index is stored in data
        /// for the click handler.
        /// </summary>
        private void SkillContentRenderer(int index, GObject obj)
        {
            var skillIcon = obj as UI_SkillIcon;
            if (index < nowShowPetData.Skills.Count)
            {
                (skillIcon as GComponent).GetController("addSkillCon").selectedIndex = 1;
                skillIcon.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public",
                    ConfigPetSkillMgr.Ins.getVO(nowShowPetData.Skills[index]).icon.ToString());
            }
            else if (index < nowShowPetData.SkillSize)
            {
                (skillIcon as GComponent).GetController("addSkillCon").selectedIndex = 2;
            }
            else
            {
                (skillIcon as GComponent).GetController("addSkillCon").selectedIndex = 3;
            }

            skillIcon.data = index;
            skillIcon.onClick.Add(petSkillListRenderClick);
        }

        /// <summary>
        /// Only slots holding a learned, non-zero skill id open the skill tips popup, anchored to
        /// the clicked icon.
        /// </summary>
        void petSkillListRenderClick(EventContext obj)
        {
            var index = (int) ((GObject) obj.sender).data;
            if (index < nowShowPetData.Skills.Count)
            {
                int skillID = nowShowPetData.Skills[index];
                if (skillID != 0)
                {
                    HotSingleton<TipsMgr>.Ins.OpenPopup(skillID, PopupViewType.SkillTips, TipsType.PetSkill, obj.sender);
                }
            }
        }

        /// <summary>
        /// Attribute category keys in ascending order. Row i of m_list_attrisPanel renders the key
        /// at position i.
        /// </summary>
        private List<int> mAttrisDescKeys;

        void UpdateAttrisDesc()
        {
            mAttrisDescKeys = PetModel.Ins.AttrisCatoryKeys;
            // Sorts the list returned by AttrisCatoryKeys in place before its count sets the panel
            // rows.
            mAttrisDescKeys.Sort((int a, int b) =>
            {
                return a.CompareTo(b);
            });

            window.m_list_attrisPanel.numItems = mAttrisDescKeys.Count;

            // For each rune star child, a rune with IsBoom shows page 6 and any other rune shows
            // its ItemQiulity page. Children beyond the pet's rune count show page 0.
            for (int i = 0; i < window.m_list_runeStar.numChildren; i++)
            {
                UI_PetRuneStar runeStar = window.m_list_runeStar.GetChildAt(i) as UI_PetRuneStar;
                if (i < nowShowPetData.Runes.Count)
                {
                    PetAttriRuneData runeData = nowShowPetData.Runes[i];
                    runeStar.m_starLevel.selectedIndex = runeData.IsBoom ? 6 : runeData.ItemQiulity;
                }
                else
                {
                    runeStar.m_starLevel.selectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The category key is stored in the inner list's data so that RenderAttris can fetch the
        /// same rune data. The title is read from AttributeLanguage by row index rather than by
        /// key. A row whose getUIRuneDatas result is null keeps its title and list from its
        /// previous use.
        /// </summary>
        void RenderAttrisDesc(int index, GObject obj)
        {
            var itemObj = obj as UI_PetRunesAttrisContent;

            itemObj.m_list_attris.itemRenderer = RenderAttris;
            itemObj.m_ctrl_bg.selectedIndex = 1;

            int aid = mAttrisDescKeys[index];
            var datas = PetModel.Ins.getUIRuneDatas(aid);

            if (datas != null)
            {
                itemObj.m_txt_title.text = FGUIUtils.GetStringByLangID(ConfigPetRunesVO.AttributeLanguage[index, 1]);
                itemObj.m_list_attris.data = aid;
                itemObj.m_list_attris.numItems = datas.Count;
                // Resizing after setting numItems makes the category height follow its row count.
                itemObj.m_list_attris.ResizeToFit();
            }
        }

        /// <summary>
        /// The pet is set on the rune attribute data before Name, ValueStr, HasRune and Status are
        /// read.
        /// </summary>
        void RenderAttris(int index, GObject obj)
        {
            var itemObj = obj as UI_PetRunesAttris;

            int aid = (int) obj.parent.data;
            var attrisData = PetModel.Ins.getUIRuneDatas(aid)[index];
            attrisData.SetPetData(nowShowPetData);

            var config = attrisData.Config;

            itemObj.m_txt_title.text = attrisData.Name;
            itemObj.m_txt_value.text = attrisData.ValueStr;

            itemObj.m_list_star.visible = attrisData.HasRune;
            if (attrisData.HasRune)
            {
                itemObj.m_list_star.itemRenderer = RenderStar;
                var runes = attrisData.getRunes();
                itemObj.m_list_star.data = runes;
                itemObj.m_list_star.numItems = runes.Count;
            }
            else
            {
                itemObj.m_list_star.numItems = 0;
            }

            itemObj.m_mc_fr.visible = false;
            // A row with a rune shows page 0 unless its Status is 2; otherwise Status is used
            // directly. Page 1 then drops to 0 when no matching rune is in the bag. For example,
            // with no rune, Status 1 and none in the bag, the row shows page 0; with a rune and
            // Status 2, it shows page 2.
            itemObj.m_attriStatus.selectedIndex = (attrisData.HasRune && attrisData.Status != 2) ? 0 : attrisData.Status;
            if (itemObj.m_attriStatus.selectedIndex == 1 && !attrisData.HasRuneInBag)
            {
                itemObj.m_attriStatus.selectedIndex = 0;
            }

            itemObj.data = attrisData;
        }

        /// <summary>
        /// Reads the rune list stored on the parent star list and applies the same star rule as
        /// UpdateAttrisDesc: page 6 for IsBoom, else ItemQiulity.
        /// </summary>
        void RenderStar(int index, GObject gObj)
        {
            var star = gObj as UI_PetRuneStar;
            var runeData = (gObj.parent.data as List<PetAttriRuneData>)[index];

            star.GetController("starLevel").selectedIndex = runeData.IsBoom ? 6 : runeData.ItemQiulity;
            star.m_mc_xx.visible = false;
        }
    }
}
