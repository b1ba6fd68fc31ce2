/*
 * Shows the breakthrough preview for one guardian part and sends the breakthrough request. Show
 * needs the part's component data in data[0] and its current attribute list in data[1]; updateView
 * enables the button once the mystery count reaches the summed Cultures, fills each attribute row
 * with its current and post-breakthrough ceiling, and shows the required item. When
 * FamilyGuard_Break_Update fires, every row plays its animation and a shared countdown shows a tip
 * and closes the window after the last one finishes.
 */
using System.Collections.Generic;
using UI_Family;
using BrinoVex;
using ILGame;
using FairyGUI;
using LitJson;
//守卫突破
public class FamilyGuardBreakWindow : UIBaseViewMode
{
   UI_FamilyGuardBreakWindow window;
   /// <summary>
   /// Both fields come from Show and are used without null checks, so Show must receive them with
   /// these types.
   /// </summary>
   FamilyGuardData.FamilyGuardianComponentData guardData;
   List<ConfigFamilyGuardianAttributeVO> nowSelectPartAttributeList;

   int nowPlayerNum; //突破尚未结束的动画数量
    public override string name => "FamilyGuardBreakWindow";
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
        window = getUiWindow<UI_FamilyGuardBreakWindow>();
        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        window.m_attriList.itemRenderer = attriListRenderer;
        window.m_breakButton.onClick.Add(breakButtonClick);
    }

    //添加监听，必须重写
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.FamilyGuard_Break_Update, breakUpdate);
    }

    //移除监听，必须重写
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.FamilyGuard_Break_Update, breakUpdate);
    }

    public override void Show(params object[] data)
    {   
        base.Show(data);
        // With fewer than two arguments nothing is set or drawn.
        if (data != null && data.Length > 1)
        {
            guardData = data[0] as FamilyGuardData.FamilyGuardianComponentData;
            nowSelectPartAttributeList = data[1] as List<ConfigFamilyGuardianAttributeVO>;
            updateView();
        }
    }

    void updateView()
    {
        int wcNum = 0;
        for (int i = 0; i < nowSelectPartAttributeList.Count; i++)
        {
            wcNum += nowSelectPartAttributeList[i].Cultures;
        }
        // The button is enabled only when AllMysteryCount reaches the Cultures total; for example
        // 30 against 40 disables it and shows the tip text.
        if(guardData.AllMysteryCount >= wcNum)
        {
            window.m_breakButton.enabled = true;
            window.m_tipsText.visible = false;
        }
        else
        {
            window.m_breakButton.enabled = false;
            window.m_tipsText.visible = true;
        }
        window.m_ceilingNumPro.max = wcNum;
        window.m_ceilingNumPro.value = guardData.AllMysteryCount;
        window.m_attriList.numItems = nowSelectPartAttributeList.Count;
        // The label names the level after breakthrough: next level 1 or 2 has its own text, any
        // higher level the third.
        if (guardData.Level + 1 == 1)
        {
            window.m_upLevelText.SetVar<string>("name", FGUIUtils.FormatStringByLangID(54119)).FlushVars();
        }
        else if ((guardData.Level + 1) == 2)
        {
            window.m_upLevelText.SetVar<string>("name", FGUIUtils.FormatStringByLangID(54120)).FlushVars();
        }
        else
        {
            window.m_upLevelText.SetVar<string>("name", FGUIUtils.FormatStringByLangID(54121)).FlushVars();
        }

        CommonConfigItemData data = new CommonConfigItemData();

        List<List<int>> id = null;
        // Next level 2 reads UnlockConditions1, any other level UnlockConditions2; only the first
        // pair is used, as item id and required count, with the owned count taken from the bag.
        if (guardData.Level + 1 == 2)
            id = guardData.GuardianPartVO.UnlockConditions1;
        else
            id = guardData.GuardianPartVO.UnlockConditions2;

        if(id!= null)
        {
            data.Creation(id[0][0], 0, (int)BagModel.Ins.GetBagItemCount(id[0][0]), id[0][1]);
            setItemData(window.m_partItem, data);
        }
    }

    void breakUpdate()
    {
        // Set to the row count before any animation starts so each completion callback takes off
        // one.
        nowPlayerNum = window.m_attriList.numItems; //尚未完成的动画数量
        for(int i= 0;i< window.m_attriList.numItems;i++)
        {
           
           UI_breakAttriItem item = window.m_attriList.GetChildAt(i) as UI_breakAttriItem;
           item.m_attriPro.m_ani.Play(aniPlayerCom);
        }
      
    }

    void aniPlayerCom()
    {
        nowPlayerNum--;
        // Closes once the countdown reaches zero, after a single tip.
        if(nowPlayerNum <= 0)
        {
            //全部动画播放完毕
             TipsMgr.Ins.ShowLanguageTips(55102);
             closeButtonClick();
        }
      

    }

    void attriListRenderer(int index, GObject obj)
    {
        UI_breakAttriItem item = obj as UI_breakAttriItem;
        int nowValue = 0;
        int maxValue = 0;
        // nowValue sums AttrMax for levels 1 to Level at slot index, and maxValue adds the next
        // level's AttrMax; levels 1 and 2 with 100 and 150 plus 200 next give 250 of 450.
        for(int i= 0;i< guardData.Level;i++)
        {
           ConfigFamilyGuardianAttributeVO vo = ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeVO(guardData.ConfigId, i+1, index);
           nowValue += vo.AttrMax;
        }
        ConfigFamilyGuardianAttributeVO nowAttr = nowSelectPartAttributeList[index]; //当前解锁属性
        ConfigFamilyGuardianAttributeVO nextAttrVO = ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeVO(guardData.ConfigId, guardData.Level+1, index); //突破后，最大值

        maxValue = nowValue + nextAttrVO.AttrMax;
        item.m_attriPro.max = maxValue;
        item.m_attriPro.value = nowValue;
        // Animation page is Level - 1, so a level-1 part uses page 0.
        item.m_attriPro.m_aniCon.selectedIndex = guardData.Level - 1;
        item.m_attriPro.m_attri1.text = ConfingAttrTranslationMgr.Ins.getAttriFloatNum(nowAttr.AttrType, nowValue, false, false);
        item.m_attriPro.m_attri2.SetVar<string>("num", ConfingAttrTranslationMgr.Ins.getAttriFloatNum(nowAttr.AttrType, maxValue, false, false)).FlushVars();
        item.m_attriName.text = ConfingAttrTranslationMgr.Ins.getAttriName(nowAttr.AttrType) + ":";
    }

    void breakButtonClick()
    {
        // The window reacts only when FamilyGuard_Break_Update arrives, which starts the row
        // animations.
        ProxyMgr.Ins.familyProxy.ReqFamilyGuardianBreakthrough(guardData.ConfigId);
    }

    void closeButtonClick()
    {
        WindowManager.Instance.Close<FamilyGuardBreakWindow>();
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
