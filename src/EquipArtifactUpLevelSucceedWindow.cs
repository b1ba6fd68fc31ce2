/*
 * Shows an artifact's name, item frame and attribute list in a popup, built from the EquipItemInfo
 * passed to Show. Show wraps that entry in a new BagItem, and refreshUI copies the fixed and
 * random attribute keys into two lists. The list renderer reads those lists by row index, fixed
 * attributes first and random ones after. When Show gets no data it keeps the previous BagItem, so
 * the last artifact is shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zero;
using ILGame;
using FairyGUI;
using ProtoVO;
using BrinoVex;
using UI_Equip;

public class EquipArtifactUpLevelSucceedWindow : UIBaseViewMode
{
    private UI_EquipArtifactUpLevelSucceedWindow window;
    //装备信息
    private BagItem equipItemInfo;
    //具体属性对应属性类型
    private List<int> mythologyFixedAttrsKeyList;
    private List<int> mythologyRandomAttrsKeyList;

    public override string name
    {
        get { return "EquipArtifactUpLevelSucceedWindow"; }
    }

    public override string Package
    {
        get
        {
            return "UI_Equip";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            // Builds a new list on each read, holding only UI_Public.
            List<string> dependList = new List<string>();
            dependList.Add("UI_Public");
            return dependList;
        }
    }
    //ui存活时间模式
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

    public override void Init()
    {
        window = getUiWindow<UI_EquipArtifactUpLevelSucceedWindow>();
        window.m_back.onClick.Add(closeButtonClick);
        window.m_attriList.itemRenderer = upLevelAttriListRenderer;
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
        if(data != null && data.Length > 0)
        {
            // Only the first argument is used, read as an EquipItemInfo and copied into a fresh
            // BagItem.
            EquipItemInfo equipEntity = data[0] as EquipItemInfo;
            equipItemInfo = new BagItem();
            equipItemInfo.UpdateEquip(equipEntity);
        }
        refreshUI();
    }

    private void refreshUI()
    {
        if(equipItemInfo != null)
        {
            // The keys are captured before numItems is set, because setting it renders the rows
            // and the renderer indexes these lists.
            mythologyFixedAttrsKeyList = equipItemInfo.MythologyFixedAttrs.Keys.ToList();
            mythologyRandomAttrsKeyList = equipItemInfo.MythologyRandomAttrs.Keys.ToList();
            window.m_attriList.numItems = mythologyFixedAttrsKeyList.Count + mythologyRandomAttrsKeyList.Count;

            CommonConfigEquipData commonData = new CommonConfigEquipData(equipItemInfo);
            setItemData(window.m_item,commonData);
            window.m_itemName.text = equipItemInfo.ItemName;
        }
    }

    private void upLevelAttriListRenderer(int index,GObject obj)
    {
        UI_upLevelSucceedAttriItem item = obj as UI_upLevelSucceedAttriItem;
        // Rows below the fixed count are fixed attributes, and later rows map into the random
        // list. For example, with 2 fixed keys, row 3 reads random key 1.
        if(index < mythologyFixedAttrsKeyList.Count)
        {
            int attriKeyType = mythologyFixedAttrsKeyList[index];
            int attriValue = equipItemInfo.MythologyFixedAttrs[attriKeyType];
            // The key's thesaurus entry gives an index, and that index's translation entry gives
            // the language id for the name. The same index is used to format the stored int value.
            item.m_attriName.text = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getVO(attriKeyType).index).chinese);
            item.m_attriNum.text = HotSingleton<ConfingAttrTranslationMgr>.Ins.getAttriFloatNum(HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getVO(attriKeyType).index, attriValue);
        }
        else
        {
            int attriKeyType2 = mythologyRandomAttrsKeyList[index - mythologyFixedAttrsKeyList.Count];
            int attriValue2 = equipItemInfo.MythologyRandomAttrs[attriKeyType2];
            item.m_attriName.text = FGUIUtils.GetStringByLangID(HotSingleton<ConfingAttrTranslationMgr>.Ins.getVO(HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getVO(attriKeyType2).index).chinese);
            item.m_attriNum.text = HotSingleton<ConfingAttrTranslationMgr>.Ins.getAttriFloatNum(HotSingleton<ConfigMythologyThesaurusMgr>.Ins.getVO(attriKeyType2).index, attriValue2);
        }
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<EquipArtifactUpLevelSucceedWindow>();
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
