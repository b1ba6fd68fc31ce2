/*
 * Summarizes the attribute progress of the open guardian parts in one of two part groups. Show
 * fetches the guard data from the model, then clicks the first button when data[0] is 0 and the
 * second otherwise; each button loads that group's open parts from config and sets the list count.
 * The part renderer builds the level-prefixed name, a progress bar of mystery count against the
 * summed Cultures, the icon and quality, and a nested attribute list whose own renderer totals
 * stage values and caps up to the part's level.
 */
using System.Collections.Generic;
using FairyGUI;
using UI_Family;
using BrinoVex;
using ILGame;
using ProtoVO;

//守卫汇总窗口
public class FamilyGuardAttriSumUpWindow : UIBaseViewMode
{
    UI_FamilyGuardAttriSumUpWindow window;
    /// <summary>
    /// Read again on every Show; renderers look parts up by id without a check, so every open part
    /// needs an entry in GuardianComponentDic.
    /// </summary>
    FamilyGuardData familyGuardData;

    

    /// <summary>
    /// Open parts of the group last chosen, replaced on each tab click.
    /// </summary>
    List<ConfigFamilyGuardianPartVO> guardianPartVOList;


    public override string name => "FamilyGuardAttriSumUpWindow";
    public override string Package => "UI_Family";
    public override List<string> DependPackageList
    {
        get
        {
            List<string> depends = new List<string>();
            depends.Add("UI_Public");
            return depends;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        window = getUiWindow<UI_FamilyGuardAttriSumUpWindow>();
        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        window.m_button1.onClick.Add(button1Click);
        window.m_button2.onClick.Add(button2Click);
        window.m_attriItemList.itemRenderer = attriItemListRenderer;
        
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
        familyGuardData = FamilyMoedl.Ins.getFamilyGuardData();
        if (data != null &&data.Length>0)
        {
            // data[0] must be a boxed int; without arguments no group is loaded and the list keeps
            // its old content.
            if ((int)data[0] == 0)
                window.m_button1.onClick.Call();
            else
                window.m_button2.onClick.Call();
        }
    }
    void button1Click()
    {
        List<ConfigFamilyGuardianPartVO> vo = ConfigFamilyGuardianPartMgr.Ins.getGuardianPartDicList(0);
        // Only parts whose open flag is 1 are kept.
        guardianPartVOList = vo.FindAll(a => a.open == 1);
        updateViewData();
    }
    void button2Click()
    {
        List<ConfigFamilyGuardianPartVO> vo = ConfigFamilyGuardianPartMgr.Ins.getGuardianPartDicList(1);
        guardianPartVOList = vo.FindAll(a => a.open == 1);
        updateViewData();
    }

    void updateViewData()
    {
        window.m_attriItemList.numItems = guardianPartVOList.Count;
    }

    void attriItemListRenderer(int index, GObject obj)
    {
        UI_guardAttriSumUpItem item = obj as UI_guardAttriSumUpItem;
        int nowClickPartId = guardianPartVOList[index].id;
        //当前部位属性
        List<ConfigFamilyGuardianAttributeVO> nowSelectPartAttributeList = ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeList(nowClickPartId, familyGuardData.GuardianComponentDic[nowClickPartId].Level);

        ConfigFamilyGuardianPartVO partVO = ConfigFamilyGuardianPartMgr.Ins.getVO(nowClickPartId);
        string name = "";
        // Level 1 and 2 get their own prefix, any higher level the third; the part name is
        // appended after it.
        if (familyGuardData.GuardianComponentDic[nowClickPartId].Level == 1)
        {
            name = FGUIUtils.FormatStringByLangID(54119);
        }
        else if (familyGuardData.GuardianComponentDic[nowClickPartId].Level == 2)
        {
            name = FGUIUtils.FormatStringByLangID(54120);
        }
        else
        {
            name = FGUIUtils.FormatStringByLangID(54121);
        }
        name += FGUIUtils.FormatStringByLangID(partVO.name);
        item.m_partName.text = name;



        // Sums Cultures over the current-level attributes to give the bar's maximum; for example
        // Cultures 10, 10 and 20 give a maximum of 40 against AllMysteryCount.
        int wcNum = 0;
        for (int i = 0; i < nowSelectPartAttributeList.Count; i++)
        {
            wcNum += nowSelectPartAttributeList[i].Cultures;
        }
        item.m_ceilingNumPro.value = familyGuardData.GuardianComponentDic[nowClickPartId].AllMysteryCount;
        item.m_ceilingNumPro.max = wcNum;

        item.m_partItem.m_itemIcon.icon = FGUIUtils.GetLoaderUrl("UI_Family",partVO.icon_shouHu);
        // Quality page is Level - 1, so level 1 shows page 0.
        item.m_partItem.m_qualityCon.selectedIndex = familyGuardData.GuardianComponentDic[nowClickPartId].Level - 1;
       
        

        // The nested renderer captures this part's id and attribute list, so each row renders only
        // its own attributes.
        item.m_attriList.itemRenderer = delegate (int index1, GObject obj1)
        {
            UI_guardSumupAttriPro button = obj1 as UI_guardSumupAttriPro;
            ConfigFamilyGuardianAttributeVO nowAttrVo = nowSelectPartAttributeList[index1];
            ProtoVO.PBFamilyGuardianMysteryStage nowLevelVO =
                            familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowAttrVo.AttrType].Stages[familyGuardData.GuardianComponentDic[nowClickPartId].Level - 1];
            int value = 0;
            int max = 0;
            // value sums TotalValue over all stages, while max adds AttrMax only for stages at or
            // below the part level, looked up by slot index1; with level 2 and stages 1, 2, 3 only
            // stages 1 and 2 count toward max.
            for (int i = 0; i < familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowAttrVo.AttrType].Stages.Count; i++)
            {
                ProtoVO.PBFamilyGuardianMysteryStage vo = familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowAttrVo.AttrType].Stages[i];
                value += vo.TotalValue;
                if(vo.Level <= familyGuardData.GuardianComponentDic[nowClickPartId].Level)
                {
                     max += ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeVO(nowClickPartId, vo.Level , index1).AttrMax;
                
                }
            
			}
            button.m_pro.value = value;
            button.m_pro.max = max;
            // Both numbers go through ConvertIntToFloat and FloatFormat before being shown as
            // "value/max".
            button.m_pro.m_value.text = string.Format("{0}/{1}", Utils.FloatFormat(Utils.ConvertIntToFloat(value)), Utils.FloatFormat(Utils.ConvertIntToFloat(max)));
            button.m_name.text = ConfingAttrTranslationMgr.Ins.getAttriName(nowAttrVo.AttrType) + ":";
        };

        item.m_attriList.numItems = nowSelectPartAttributeList.Count;
    }

    void closeButtonClick()
    {
        WindowManager.Instance.Close<FamilyGuardAttriSumUpWindow>();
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
