/*
 * Fills an item-details panel from a single Item. Init binds the panel and its gem-hole list
 * renderer, and Show or Update store the item and redraw through refreshItemView. The redraw
 * resets the panel's controllers, sets name, icon and description, then branches on item kind:
 * equipment, pet equipment, items whose config faction is "Item_usePercious", and all others, each
 * building the attribute text differently. For equipment with jewel config, setting the gem list's
 * numItems makes FairyGUI call the renderer once per slot, and that renderer reads the same
 * m_bagItem field, so the item must be stored before the count changes.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using Spine.Unity;
using UI_Auction;
using UI_Public;
using BrinoVex;

namespace ILGame
{
    public class ItemDetailCom
    {
        private UI_itemDetailsView itemDetailsViewOne;
        private UIBaseViewMode logicWindow;

        private GTextField m_desText;

        //-------------
        private int m_id;
        private Item m_bagItem;
        private GObject m_clickTarget;
        private TipsType m_tipsType;
        private Item restItem;


        /// <summary>
        /// Binding happens only for a UI_itemDetailsView, and the gem renderer is attached once
        /// here, so later redraws just change numItems. Init must run with this panel type before
        /// Show or Update draw anything.
        /// </summary>
        public void Init(GComponent ui, UIBaseViewMode logic)
        {
            if (ui is UI_itemDetailsView)
            {
                itemDetailsViewOne = ui as UI_itemDetailsView;
                itemDetailsViewOne.m_gemView.m_gemList.itemRenderer = itemDetailsViewOneGemItemRenderer;


            }
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// Only the first argument is read. A non-Item there becomes null through the as-cast,
        /// while a null or empty array keeps the previously stored item, and the panel is redrawn
        /// in either case.
        /// </summary>
        public void Show(params object[] data)
        {
            if (data != null && data.Length != 0)
            {
                m_bagItem = data[0] as Item;
            }
            refreshItemView();
        }

        /// <summary>
        /// Passing null stores null, and the redraw then skips every step, so the panel keeps its
        /// last contents.
        /// </summary>
        public void Update(Item data)
        {
            m_bagItem = data;
            refreshItemView();
        }

        /// <summary>
        /// Nothing is drawn while no item is stored.
        /// </summary>
        private void refreshItemView()
        {
            if (m_bagItem != null)
            {
                itemDetailsViewOne.m_name.text = m_bagItem.ItemName;
                itemDetailsViewOne.m_nowDesc.text = m_bagItem.Description;
                // All five controllers go back to page 0 first so that score, gem, specialty and
                // treasure states from a previously shown item do not carry over. Only the
                // matching branch below turns them back on.
                itemDetailsViewOne.m_isShowScore.selectedIndex = 0;
                itemDetailsViewOne.m_isShowGem.selectedIndex = 0;
                itemDetailsViewOne.m_isShowGemDetailsCon.selectedIndex = 0;
                itemDetailsViewOne.m_isShowPecuCon.selectedIndex = 0;
                itemDetailsViewOne.m_isTreasureCon.selectedIndex = 0;
                FGUIUtils.SetPublicItem(itemDetailsViewOne.m_item as UI_Public.UI_PublicItem, m_bagItem, "", true);
                FGUIUtils.TryShowEquipMagicIcon(itemDetailsViewOne.m_item, m_bagItem);
                if (m_bagItem.isEquipItem())
                {
                    var equipItem = m_bagItem as EquipItem;
                    itemDetailsViewOne.m_isShowPecuCon.selectedIndex = 1;
                    if (equipItem != null)
                    {
                        // A real EquipItem passes itself with config id 0. The config-only branch
                        // below passes null and the config id instead.
                        string value = BagModel.Ins.setAttriBasicsDesc(equipItem,0, "#FFF9D9");
                        itemDetailsViewOne.m_desText.text = value;
                        itemDetailsViewOne.m_scoreText.SetVar("num", equipItem.Score.ToString()).FlushVars();
                        itemDetailsViewOne.m_isShowScore.selectedIndex = 1;
                        // The gem section is shown only when the equip config lists any jewel
                        // values.
                        itemDetailsViewOne.m_isShowGem.selectedIndex = equipItem.EquipConfig.jewel.Count > 0 ? 1 : 0;
                        // The Character value is used directly as the treasure controller's page
                        // index.
                        itemDetailsViewOne.m_isTreasureCon.selectedIndex = equipItem.Character;
                        itemDetailsViewOne.m_peculiarityText
                            .SetVar("name",
                                FGUIUtils.FormatStringByLangID(equipItem.EquipConfig.Description, equipItem.FeatureArg))
                            .FlushVars();
                        if (equipItem.EquipConfig.jewel.Count > 0)
                        {
                            // jewel[0] sets how many hole slots are drawn, and
                            // itemDetailsViewOneGemItemRenderer fills each slot.
                            itemDetailsViewOne.m_gemView.m_gemList.numItems = equipItem.EquipConfig.jewel[0];
                            string value2 = "";
                            // For every socketed jewel and each of its attributes, this appends
                            // the translated attribute name followed by the signed value text from
                            // showAddOrSub, with no separator added here. Two jewels with one
                            // attribute each give two name-value pairs in one string.
                            for (int i = 0; i < equipItem.Jewels.Count; i++)
                            {
                                BagItem value3 = equipItem.Jewels[i];
                                foreach (KeyValuePair<int, int> item2 in value3.ItemAttrs)
                                {
                                    value2 = value2 + FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(item2.Key).chinese, true) + BagModel.Ins.showAddOrSub(item2.Value, true, value3);
                                }
                            }

                            itemDetailsViewOne.m_gemView.m_gemAttriText.title = value2;
                        }
                    }
                    else
                    {
                        // An item that passes isEquipItem but is not an EquipItem is described
                        // from its config id alone. The specialty text shows the first
                        // characterInterval pair as a range, so [3, 8] becomes "3~8". If the
                        // config lookup returns null, the specialty text is left as it was.
                        string value = BagModel.Ins.setAttriBasicsDesc(null, m_bagItem.ConfigId, "#FFF9D9");
                        ConfigEquipVO value2 = ConfigEquipMgr.Ins.getVO(m_bagItem.ConfigId);
                        if (value2 != null)
                        {
                            if (value2.characterInterval.Count > 0)
                            {
                                itemDetailsViewOne.m_peculiarityText
                                    .SetVar("name",
                                        FGUIUtils.FormatStringByLangID(value2.Description, string.Format("{0}~{1}", value2.characterInterval[0][0], value2.characterInterval[0][1]))).FlushVars();
                            }
                            else
                            {
                                itemDetailsViewOne.m_peculiarityText
                                    .SetVar("name", FGUIUtils.FormatStringByLangID(value2.Description)).FlushVars();
                            }
                        }

                        itemDetailsViewOne.m_desText.text = value;
                    }
                }
                else if (m_bagItem.isPetEquip())
                {
                    // For pet equipment only the attribute text changes, and every controller
                    // stays on page 0.
                    var equipItem2 = m_bagItem as EquipItem;
                    if (equipItem2 != null)
                    {
                        string value = BagModel.Ins.setAttriBasicsDesc(equipItem2,0, "#FFF9D9");
                        itemDetailsViewOne.m_desText.text = value;
                    }
                    else
                    {
                        string value = BagModel.Ins.setAttriBasicsDesc(null, m_bagItem.ConfigId, "#FFF9D9");
                        itemDetailsViewOne.m_desText.text = value;
                    }
                }
                else if (m_bagItem.Config != null && m_bagItem.Config.factionName == "Item_usePercious")
                {
                    var mapItem = m_bagItem as BagItem;
                    string nowDesc = m_bagItem.Description;
                    if (mapItem != null && mapItem.MapId > 0)
                    {
                        ConfigSceneVO sceneVO = HotSingleton<ConfigSceneMgr>.Ins.getVO(mapItem.MapId);
                        string posText = string.Format(FGUIUtils.GetStringByLangID(520274, true),
                            FGUIUtils.GetStringByLangID(sceneVO.name, true), mapItem.MapX, mapItem.MapY);
                        nowDesc += HotSingleton<ConfigColorMgr>.Ins.StrFilter(posText);
                        string value = BagModel.Ins.setAttriBasicsDesc(mapItem, 0, "#FFF9D9");
                        itemDetailsViewOne.m_desText.text = value;
                    }
                    else
                    {
                        string value = BagModel.Ins.setAttriBasicsDesc(m_bagItem, 0, "#FFF9D9");
                        itemDetailsViewOne.m_desText.text = value;
                    }

                    itemDetailsViewOne.m_nowDesc.text = nowDesc;
                }
                else
                {
                    // The default case shows the plain attribute text and the item's own
                    // description.
                    string value = BagModel.Ins.setAttriBasicsDesc(m_bagItem, 0, "#FFF9D9");
                    itemDetailsViewOne.m_desText.text = value;

                    itemDetailsViewOne.m_nowDesc.text = m_bagItem.Description;
                }
            }
        }

        /// <summary>
        /// Each slot gets one of three inlay pages. A slot below jewel[1] and below the socketed
        /// jewel count gets page 1, with the colour page set to the jewel's place minus 1. A slot
        /// below jewel[1] but past the socketed jewels gets page 0, and any slot at or beyond
        /// jewel[1] gets page 2. For example, with jewel = [4, 2] and one jewel socketed, slots 0
        /// to 3 get pages 1, 0, 2 and 2.
        /// </summary>
        private void itemDetailsViewOneGemItemRenderer(int index, GObject obj)
        {
            var uiXiangqianHole = obj as UI_gemHoleButton;
            var equipItem = m_bagItem as EquipItem;
            if (index < m_bagItem.EquipConfig.jewel[1])
            {
                if (index < equipItem.Jewels.Count)
                {
                    uiXiangqianHole.m_isInlay.selectedIndex = 1;
                    var bagItem = equipItem.Jewels[index];
                    uiXiangqianHole.m_isGemColorCon.selectedIndex = bagItem.JewelConfig.place - 1;
                }
                else
                {
                    uiXiangqianHole.m_isInlay.selectedIndex = 0;
                }
            }
            else
                uiXiangqianHole.m_isInlay.selectedIndex = 2;
        }
    }
}
