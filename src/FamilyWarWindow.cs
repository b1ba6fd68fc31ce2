/*
 * Shows the reward table for each site that has sign-up data. Show asks the family proxy for
 * sign-up info, and the reply event reaches UpdateView(object). That method copies the entries and
 * calls UpdateView(), which fills the site list and clicks its first row. The click stores the
 * row's config and sets the ranking list to three rows. The ranking renderer picks a reward table
 * per rank and renders each reward entry into a nested list.
 */
using System.Collections.Generic;
using UI_Family;
using UnityEngine;
using ILGame;
using BrinoVex;
using UI_Public;
using FairyGUI;

public class FamilyWarWindow : UIBaseViewMode
{
    private UI_FamilyWarWindow window;

    UI_FamilyBattleAwardView awardView;
    List<ConfigHamletVO> ConfigHamletList;
    ConfigHamletVO nowSelectHamletData;
    /// <summary>
    /// Reward table of the rank row last rendered. It is set in awardRankingListRender just before
    /// that row's nested list is filled from it.
    /// </summary>
    List<List<int>> awardList;
    
    /// <summary>
    /// Sign-up entries from the last update; null until the first reply arrives.
    /// </summary>
    List<ProtoVO.PBFamilyWarSignUpInfo> familyWarSignInfo;


    public override string name
    {
        get { return "FamilyWarWindow"; }
    }

    public override string Package
    {
        get { return "UI_Family"; }
    }

    public override List<string> DependPackageList
    {
        get { return new List<string>() {"UI_Public"}; }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        window = getUiWindow<UI_FamilyWarWindow>();
        ConfigHamletList = HotSingleton<ConfigHamletMgr>.Ins.getConfigHamletList();


        window.m_closeButton.onClick.Add(closeButtonClick);
        // Runs the description text through the language manager's color conversion once, at init.
        window.m_dec.text = HotSingleton<ConfigLanguageMgr>.Ins.getColorDefString(window.m_dec.text);
        
        awardView = window.m_familyBattleAwardView;
        awardView.m_closeButton.onClick.Add(closeAwardView);
        awardView.m_awardRankingList.itemRenderer = awardRankingListRender;
        awardView.m_manorList.itemRenderer = manorListRnederer;
    }

    void closeAwardView()
    {
        // Returns the m_FamilyAwardVIew controller to its first page.
        window.m_FamilyAwardVIew.selectedIndex = 0;
    }
    
    void manorListRnederer(int index,GObject obj)
    {
        UI_littleTagButton_02 item = obj as UI_littleTagButton_02;
        if (index < familyWarSignInfo.Count)
        {
            // Only the ConfigId is used from the sign-up entry. The name and size label come from
            // the site config; for example, pvpNum 5 gives "5V5".
            ConfigHamletVO configHamletVO = HotSingleton<ConfigHamletMgr>.Ins.getVO(this.familyWarSignInfo[index].ConfigId);
            item.title = FGUIUtils.FormatStringByLangID(configHamletVO.name, configHamletVO.pvpNum+"V"+configHamletVO.pvpNum);
            // The config is stored on the row so the click handler gets it without a second
            // lookup.
            item.data = configHamletVO;
            item.m_fontSizeCon.selectedIndex = 1;
            item.onClick.Add(manorListRnedererClick);
        
        }
        
    }

    void manorListRnedererClick(EventContext obj)
    {
        nowSelectHamletData = ((GObject)obj.sender).data as ConfigHamletVO;
        if (nowSelectHamletData != null)
        {
            // Three rank rows, matching the three cases in awardRankingListRender; setting the
            // count makes the list render them.
            awardView.m_awardRankingList.numItems = 3;
        }
    }
    
    void awardRankingListRender(int index,GObject obj)
    {
        UI_CheckInAwardItem item = obj as UI_CheckInAwardItem;
        // Reset before the index check so a reused item does not keep the state set for row 2.
        item.m_isWinCon.selectedIndex = 0;
        if (nowSelectHamletData != null)
        {
            if (index == 0)
            {
                awardList = nowSelectHamletData.FamilyWarAward1;
                item.m_rankingText.text = FGUIUtils.FormatStringByLangID(560052);
            }else if (index == 1)
            {
                awardList = nowSelectHamletData.FamilyWarAward2;
                item.m_rankingText.text = FGUIUtils.FormatStringByLangID(560053);
            
            }else if (index == 2)
            {
                // The third row uses FamilyWarAward4 and switches m_isWinCon to 1, unlike the
                // first two rows.
                awardList = nowSelectHamletData.FamilyWarAward4;
                item.m_rankingText.text = FGUIUtils.FormatStringByLangID(560056);
                item.m_isWinCon.selectedIndex = 1;

            }
            item.m_awardList.itemRenderer = ((index1, obj1) => {
                // Each award entry is read as a triple: elements 0, 1 and 2 are passed to
                // Creation, with zeros in its second and fourth slots.
                var itemData = new CommonConfigItemData().Creation(awardList[index1][0],
                    0, awardList[index1][1], 0,awardList[index1][2]);

                setItemData(obj1,itemData);

            });
            // One nested item per entry in the chosen table.
            item.m_awardList.numItems = awardList.Count;
        }
    }

    
    public void UpdateView()
    {
        awardView.m_manorList.numItems = familyWarSignInfo.Count;
        if (familyWarSignInfo.Count > 0)
        {
            // Invoking the first site's click fills the reward rows right away.
            awardView.m_manorList.GetChildAt(0).onClick.Call();
        }
    }

    public override void AddListener()
    {
        BrinoVex.EventDispatcher.AddEventListener<ProtoVO.AckFamilyWarSignUpInfo>(EventID.Family_WarSignUpInfo_Update, UpdateView);

        base.AddListener();
    }

    public override void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener<ProtoVO.AckFamilyWarSignUpInfo>(EventID.Family_WarSignUpInfo_Update, UpdateView);


        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // The window opens with no data; the lists fill when the reply event comes back.
        HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyWarSignUpInfo();
    }

    void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<FamilyWarWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
    public void UpdateView(object obj)
    {
        // Any other argument keeps the previous entries and just redraws.
        if (obj != null && obj is ProtoVO.AckFamilyWarSignUpInfo)
        {
            var tempObj = obj as ProtoVO.AckFamilyWarSignUpInfo;
            if (familyWarSignInfo == null)
            {
                familyWarSignInfo = new List<ProtoVO.PBFamilyWarSignUpInfo>();
            }
            else
            {
                familyWarSignInfo.Clear();
            }

            for (int i = 0; i < tempObj.Infos.Count; i++)
            {
                familyWarSignInfo.Add(tempObj.Infos[i]);
            }
        }
        UpdateView();
    }

}
