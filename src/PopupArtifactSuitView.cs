/*
 * Shows the set-bonus list for an artifact equip item passed in data[2]. Show rebuilds
 * artifactSuitListData before setting the list count, so the renderer reads rows built for the
 * current item. Building gathers the equipped items of the same suit by type and derives one
 * active rank, either from those items or from the item itself. It then scans the suit's
 * configured ranks and turns each rank into a colored title, bonus lines and member names. Finally
 * the list is resized to its content and capped in height.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Popup;
using BrinoVex;

public class PopupArtifactSuitView : PopupBaseView
{
    public  UI_Popup.UI_PopupArtifactSuitView m_view;
    EquipItem equipItem;

    public override void Init(GComponent ui)
    {
        base.Init(ui);
        m_view = getUiWindow<UI_PopupArtifactSuitView>();
        m_view.m_arrtiList.itemRenderer = arrtiListOneRenderer;
        // Starting at zero items keeps the renderer from reading the row list before the first
        // Show fills it.
        m_view.m_arrtiList.numItems = 0;
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        // Cleared first, so a Show without an item renders an empty list instead of the previous
        // item's rows.
        equipItem = null;
        if (data.Length > 2)
        {
            object[] customData = data[2] as object[];
            if (customData != null && customData.Length > 0)
            {
                equipItem = customData[0] as EquipItem;
            }
        }

        refreshArtifactSuitList();
    }

    private void arrtiListOneRenderer(int index, GObject obj)
    {
        var item = obj as UI_artifactSuitItem;
        if (item == null || index < 0 || index >= artifactSuitListData.Count)
        {
            return;
        }

        ArtifactSuitListData artifactData = artifactSuitListData[index];
        item.m_suitName.text = artifactData.suitName;
        item.m_suitText.text = artifactData.suitText;
    }

    private void refreshArtifactSuitList()
    {
        buildArtifactSuitListData();
        // numItems must be set after building, because setting it triggers the renderer against
        // artifactSuitListData.
        m_view.m_arrtiList.numItems = artifactSuitListData.Count;
        m_view.m_arrtiList.EnsureBoundsCorrect();
        m_view.m_arrtiList.ResizeToFit();

        // The height follows the content up to 600; beyond that, the list stays at 600.
        if (m_view.m_arrtiList.height > 600)
        {
            m_view.m_arrtiList.height = 600;
        }
    }

    private void buildArtifactSuitListData()
    {
        artifactSuitListData.Clear();

        if (equipItem == null || equipItem.MythologyEquipConfig == null)
        {
            return;
        }

        // A suit id of 0 yields no rows. The same check is repeated for each rank in
        // buildArtifactSuitTextByRank.
        int suitId = equipItem.MythologyEquipConfig.suit;
        if (suitId == 0)
        {
            return;
        }

        bool isCurrentEquipped = equipItem.IsEquip == 1;
        Dictionary<int, EquipItem> equipTypeMap = buildEquippedSuitTypeMap(suitId);
        int effectiveActiveRank = getEffectiveActiveRank(isCurrentEquipped, equipTypeMap);
        List<int> suitRankList = getSuitRankList(suitId);
        // When the scan finds no rank, the item's own rank is tried as the only candidate.
        if (suitRankList.Count == 0)
        {
            suitRankList.Add(equipItem.MythologyEquipConfig.rank);
        }

        for (int i = 0; i < suitRankList.Count; i++)
        {
            int rank = suitRankList[i];
            string suitName;
            string suitAttrText;
            string suitEquipNameText;

            if (buildArtifactSuitTextByRank(rank, effectiveActiveRank, isCurrentEquipped, equipTypeMap, out suitName, out suitAttrText, out suitEquipNameText))
            {
                ArtifactSuitListData itemData = new ArtifactSuitListData();
                itemData.suitName = suitName;
                // Each row's text is the bonus lines followed by the member names on a new line.
                itemData.suitText = string.Format("{0}\n{1}", suitAttrText, suitEquipNameText);
                artifactSuitListData.Add(itemData);
            }
        }
    }

    private int getEffectiveActiveRank(bool isCurrentEquipped, Dictionary<int, EquipItem> equipTypeMap)
    {
        // An unequipped item is judged on its own, at its own rank.
        if (!isCurrentEquipped)
        {
            if (equipItem == null || equipItem.MythologyEquipConfig == null)
            {
                return 0;
            }
            return equipItem.MythologyEquipConfig.rank;
        }

        // For an equipped item, the active rank is the lowest among the best items per type. Types
        // at ranks 3 and 2 give 2, and an empty map gives 0.
        int minRank = int.MaxValue;
        foreach (KeyValuePair<int, EquipItem> kv in equipTypeMap)
        {
            if (kv.Value != null && kv.Value.MythologyEquipConfig != null && kv.Value.MythologyEquipConfig.rank < minRank)
            {
                minRank = kv.Value.MythologyEquipConfig.rank;
            }
        }

        if (minRank != int.MaxValue)
        {
            return minRank;
        }

        return 0;
    }

    private Dictionary<int, EquipItem> buildEquippedSuitTypeMap(int suitId)
    {
        Dictionary<int, EquipItem> equipTypeMap = new Dictionary<int, EquipItem>();
        // Every EquipPos slot is checked, and only equipped items of this suit count.
        foreach (EquipPos pos in System.Enum.GetValues(typeof(EquipPos)))
        {
            EquipItem item = HotSingleton<BagModel>.Ins.GetEquipByPos(pos);
            if (item == null || item.MythologyEquipConfig == null)
            {
                continue;
            }
            if (item.IsEquip != 1 || item.MythologyEquipConfig.suit != suitId)
            {
                continue;
            }

            int slotType = item.MythologyEquipConfig.type;
            // When two items share a config type, the higher rank wins, so items at ranks 2 and 4
            // keep the rank-4 one.
            if (!equipTypeMap.ContainsKey(slotType) || equipTypeMap[slotType].MythologyEquipConfig.rank < item.MythologyEquipConfig.rank)
            {
                equipTypeMap[slotType] = item;
            }
        }
        return equipTypeMap;
    }

    private List<int> getSuitRankList(int suitId)
    {
        List<int> rankList = new List<int>();
        bool hasStarted = false;
        int continuousEmptyCount = 0;
        // Ranks 1 to 50 are scanned. A rank counts only if both suit and equip configs exist for
        // it.
        int maxSearchRank = 50;

        for (int rank = 1; rank <= maxSearchRank; rank++)
        {
            List<ConfigMythologySuitVO> suitList = HotSingleton<ConfigMythologySuitMgr>.Ins.getVOListBySuitAndRank(suitId, rank);
            List<ConfigMythologyEquipVO> equipList = HotSingleton<ConfigMythologyEquipMgr>.Ins.getVOListBySuitAndRank(suitId, rank);
            bool hasDataAtCurrentRank = suitList != null && suitList.Count > 0 && equipList != null && equipList.Count > 0;

            if (hasDataAtCurrentRank)
            {
                rankList.Add(rank);
                hasStarted = true;
                continuousEmptyCount = 0;
                continue;
            }

            // Empty ranks before the first match are skipped; after it, three empty ranks in a row
            // stop the scan. With data at 2, 3, 5 and 9, the result is 2, 3, 5, because ranks 6, 7
            // and 8 end the scan before 9.
            if (!hasStarted)
            {
                continue;
            }

            continuousEmptyCount++;
            if (continuousEmptyCount >= 3)
            {
                break;
            }
        }

        return rankList;
    }

    private bool buildArtifactSuitTextByRank(int rank, int effectiveActiveRank, bool isCurrentEquipped, Dictionary<int, EquipItem> equipTypeMap, out string suitName, out string suitAttrText, out string suitEquipNameText)
    {
        suitName = "";
        suitAttrText = "";
        // The member line starts with heading text 72956, and the names are appended after it.
        suitEquipNameText = string.Format("[color=#FFCC00]{0}[/color]", FGUIUtils.GetStringByLangID(72956));

        if (equipItem == null || equipItem.MythologyEquipConfig == null)
        {
            return false;
        }

        int suitID = equipItem.MythologyEquipConfig.suit;
        if (suitID == 0)
        {
            return false;
        }

        List<ConfigMythologySuitVO> suitList = HotSingleton<ConfigMythologySuitMgr>.Ins.getVOListBySuitAndRank(suitID, rank);
        if (suitList == null || suitList.Count == 0)
        {
            return false;
        }

        List<ConfigMythologyEquipVO> equipList = HotSingleton<ConfigMythologyEquipMgr>.Ins.getVOListBySuitAndRank(suitID, rank);
        if (equipList == null || equipList.Count == 0)
        {
            return false;
        }

        // Only the rank equal to the active rank counts as active. Its count is the number of
        // equipped types for an equipped item, or 1 for an unequipped one; every other rank shows
        // 0.
        bool rankActivated = effectiveActiveRank > 0 && rank == effectiveActiveRank;
        int activedNum = rankActivated ? (isCurrentEquipped ? equipTypeMap.Count : 1) : 0;
        int totalNum = equipList.Count;

        ConfigMythologySuitVO firstSuit = suitList[0];
        // The title is the suit name plus the rank text, followed by (active/total), where total
        // is the member count at this rank, for example (3/6).
        suitName = string.Format("{0}[color=#9DF4F1]({1}/{2})[/color]",
            FGUIUtils.FormatStringByLangID(firstSuit.name) + FGUIUtils.FormatStringByLangID(72958, firstSuit.rank),
            activedNum,
            totalNum);

        for (int j = 0; j < suitList.Count; j++)
        {
            ConfigMythologySuitVO suitVO = suitList[j];
            // A bonus line turns green once the active count reaches its num. With 3 active, a
            // line needing 2 is green and a line needing 4 is gray.
            string suitRowColor = activedNum >= suitVO.num ? "#01EF28" : "#858585";
            string attrStr = getMythologySuitAttrText(suitVO);
            suitAttrText = suitAttrText + string.Format("[color={0}]({1}){2}{3}[/color]",
                suitRowColor, suitVO.num, FGUIUtils.GetStringByLangID(72955), attrStr);
            if (j < suitList.Count - 1)
            {
                suitAttrText = suitAttrText + "\n";
            }
        }

        for (int i = 0; i < equipList.Count; i++)
        {
            ConfigMythologyEquipVO equipVO = equipList[i];
            bool typeActived;
            if (isCurrentEquipped)
            {
                // For an equipped item, a member name is green when its type is in the equipped
                // map at the active rank. For an unequipped item, only the item's own type is
                // green.
                typeActived = rankActivated && equipTypeMap.ContainsKey(equipVO.type) && equipTypeMap[equipVO.type] != null && equipTypeMap[equipVO.type].MythologyEquipConfig != null;
            }
            else
            {
                typeActived = rankActivated && equipVO.type == equipItem.MythologyEquipConfig.type;
            }
            string typeInfoColor = typeActived ? "#01EF28" : "#858585";
            suitEquipNameText = suitEquipNameText + string.Format("[color={0}]{1}·{2}[/color]",
                typeInfoColor, FGUIUtils.GetStringByLangID(equipVO.tabDesc), FGUIUtils.GetStringByLangID(firstSuit.name));
            if (i < equipList.Count - 1)
            {
                suitEquipNameText = suitEquipNameText + "、";
            }
        }

        return true;
    }

    private string getMythologySuitAttrText(ConfigMythologySuitVO suitVO)
    {
        if (suitVO == null || suitVO.attr == null || suitVO.attr.Count == 0)
        {
            return "";
        }

        string attrStr = "";
        for (int i = 0; i < suitVO.attr.Count; i++)
        {
            // Each attr entry is [type, value]; entries with fewer than two values are skipped.
            List<int> attrPair = suitVO.attr[i];
            if (attrPair == null || attrPair.Count < 2)
            {
                continue;
            }

            int attrType = attrPair[0];
            int attrValue = attrPair[1];

            int translatedType = HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getAttriType(attrType);
            // A type that the thesaurus maps to zero or less falls back to the raw type before the
            // name lookup.
            if (translatedType <= 0)
            {
                translatedType = attrType;
            }

            string attrName = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(translatedType).chinese);
            attrStr = attrStr + attrName + HotSingleton<BagModel>.Ins.showAddOrSubFloat(attrValue, false);
            if (i < suitVO.attr.Count - 1)
            {
                attrStr += " ";
            }
        }

        return attrStr;
    }
    /// <summary>
    /// Rows rebuilt by buildArtifactSuitListData and read by index in the list renderer.
    /// </summary>
    private List<ArtifactSuitListData> artifactSuitListData = new List<ArtifactSuitListData>();
    private class ArtifactSuitListData
    {
        public string suitName;
        public string suitText;
    }
}
