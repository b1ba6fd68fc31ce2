/*
 * Lets the player pick one site from a sign-up list and submit an extra bid for it. Sign-up data
 * arrives either as the first Show argument or through the update event. Both paths land in
 * UpdateView, which copies the entries, redraws the list and re-clicks the remembered row. That
 * click fills the price labels, resets the added bid to zero and looks up the site config. The
 * config's step value drives the plus and minus buttons, and its id is what the bid request sends.
 */
using System.Collections.Generic;
using UI_Family;
using UnityEngine;
using FairyGUI;
using ILGame;
using BrinoVex;

public class FamilyQualificationBiddingWindow : UIBaseViewMode
{
    private UI_FamilyQualificationBiddingWindow window;
    /// <summary>
    /// Added bid being entered. The text and step handlers keep it at zero or above, and every row
    /// selection resets it to zero.
    /// </summary>
    private int nowCostSum;
    /// <summary>
    /// Config of the selected row. It stays null until a row is clicked, and while it is null the
    /// step buttons and the submit button leave the bid unchanged.
    /// </summary>
    private ConfigHamletVO nowConfigHamletVO;
    private ProtoVO.PBFamilyWarSignUpInfo nowSelectWarSignUpInfo;
    List<ProtoVO.PBFamilyWarSignUpInfo> familyWarSignInfo;
    /// <summary>
    /// Row index remembered across updates. It starts at 0, so the first update selects the first
    /// row when the list is not empty.
    /// </summary>
    private int nowSelectFamilyIndex;

    public override string name
    {
        get { return "FamilyQualificationBiddingWindow"; }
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
        window = getUiWindow<UI_FamilyQualificationBiddingWindow>();

        window.m_closeButton.onClick.Add(closeButtonClick);
        window.m_familyList.itemRenderer = familyListRenderer;
        window.m_bindButton.onClick.Add(bindButtonClick);
        window.m_addButton.onClick.Add(addButtonClick);
        window.m_subButton.onClick.Add(subButtonClick);
        // Holding either button repeats the same step handlers, so a long press moves the bid by
        // many steps.
        LongPressAdd(window.m_addButton, false, 0.03f, 0.1f, addButtonClick);
        LongPressAdd(window.m_subButton, false, 0.03f, 0.1f, subButtonClick);
        window.m_addPrice.onChanged.Add(priceChanged);
        window.m_descriptionButton.onClick.Add(descriptionButtonClick);
        window.m_descriptionButton.visible = false;
    }

    private void descriptionButtonClick()
    {
        
        HotSingleton<TipsMgr>.Ins.OpenPopup(13, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    private void priceChanged()
    {
        // Empty text is parsed as 0. Text that fails to parse leaves nowCostSum at 0 through
        // TryParse, and the check below then rewrites the field to "0", as it also does for
        // negative input such as -20.
        int.TryParse(window.m_addPrice.text != "" ? window.m_addPrice.text : "0", out nowCostSum);
        if (nowCostSum <= 0)
        {
            nowCostSum = 0;
            window.m_addPrice.text = "0";
        }
    }

    private void addButtonClick(EventContext obj)
    {
        if (nowConfigHamletVO != null)
        {
            // Steps by the site's addReputation; with a step of 100, 250 becomes 350.
            nowCostSum += nowConfigHamletVO.addReputation;
        }
        
        window.m_addPrice.text = nowCostSum.ToString();
    }

    private void subButtonClick(EventContext obj)
    {
        if (nowConfigHamletVO != null)
        {
            nowCostSum -= nowConfigHamletVO.addReputation;
            // Clamps at zero: with a step of 100, 150 goes to 50 and then to 0 rather than -50.
            if (nowCostSum < 0)
            {   
                nowCostSum = 0;
            }
        }
        
        window.m_addPrice.text = nowCostSum.ToString();
    }

    public void UpdateView(object obj)
    {
        // Only an AckFamilyWarSignUpInfo replaces the cached entries; any other argument redraws
        // from the list kept from the previous update.
        if (obj != null && obj is ProtoVO.AckFamilyWarSignUpInfo)
        {
            var tempObj = obj as ProtoVO.AckFamilyWarSignUpInfo;
            if (familyWarSignInfo == null)
            {
                familyWarSignInfo = new List<ProtoVO.PBFamilyWarSignUpInfo>();
            }
            else
            {
                // Reuses the same list, so rows rendered from it read the new entries.
                familyWarSignInfo.Clear();
            }

            for (int i = 0; i < tempObj.Infos.Count; i++)
            {
                familyWarSignInfo.Add(tempObj.Infos[i]);
            }
        }

        // Setting numItems makes the list call familyListRenderer for the rows.
        window.m_familyList.numItems = familyWarSignInfo.Count;
        // Re-clicking the remembered row refreshes the price panel with the new data. If the list
        // shrank past that index, the panel keeps its old values.
        if (nowSelectFamilyIndex < familyWarSignInfo.Count)
        {
            window.m_familyList.GetChildAt(nowSelectFamilyIndex).onClick.Call();
        }
        
    }
    private void familyListRenderer(int index, GObject obj)
    {
        UI_clanWarsItem item = obj as UI_clanWarsItem;
        if (index < familyWarSignInfo.Count)
        {
            ProtoVO.PBFamilyWarSignUpInfo familyWarSignInfo = this.familyWarSignInfo[index];
            ConfigHamletVO configHamletVO = HotSingleton<ConfigHamletMgr>.Ins.getVO(familyWarSignInfo.ConfigId);
            // The site name is formatted with a size label built from PvpType; for example, 3
            // gives "3V3".
            item.m_fincaName.text = FGUIUtils.FormatStringByLangID(configHamletVO.name,familyWarSignInfo.PvpType+"V"+familyWarSignInfo.PvpType);
            // EndTime is split into whole hours and leftover minutes: 5400 gives 1 and 30.
            item.m_residueTime.text =
                FGUIUtils.FormatStringByLangID(520531, familyWarSignInfo.EndTime/3600, (familyWarSignInfo.EndTime%3600)/60);
            // The row index is stored on the item so the click handler can read it back.
            item.data = index;

        } 
        item.onClick.Add(familyListRenderClick);
    }
    
    private void familyListRenderClick(EventContext obj)
    {
        // Reads the index stored by familyListRenderer.
        nowSelectFamilyIndex = (int)((GObject)obj.sender).data;
        if (nowSelectFamilyIndex < familyWarSignInfo.Count)
        {
            ProtoVO.PBFamilyWarSignUpInfo familyWarSignInfo = this.familyWarSignInfo[nowSelectFamilyIndex];
            nowSelectWarSignUpInfo = familyWarSignInfo;
            window.m_familyNum.text = familyWarSignInfo.JoinFamilyNum.ToString();
            window.m_firstPrice.text = familyWarSignInfo.MaxPrice.ToString();
            window.m_floorPrice.text = familyWarSignInfo.BasePrice.ToString();
            window.m_allPrice.text = familyWarSignInfo.MyPrice.ToString();
            // Switching rows discards any bid typed for the previous row.
            nowCostSum = 0;
            window.m_addPrice.text = nowCostSum.ToString();


            nowConfigHamletVO = HotSingleton<ConfigHamletMgr>.Ins.getVO(familyWarSignInfo.ConfigId);

        }
    }


    void bindButtonClick()
    {
        if (nowConfigHamletVO != null)
        {
            // Sends the site id with the added amount from the input, not the total shown in
            // m_allPrice.
            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyWarSignUp(nowConfigHamletVO.id, nowCostSum);
            
        }
         
    }


    public override void AddListener()
    {
        BrinoVex.EventDispatcher.AddEventListener<ProtoVO.AckFamilyWarSignUpInfo>(EventID.Family_WarSignUpInfo_Update, UpdateView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();

        BrinoVex.EventDispatcher.RemoveEventListener<ProtoVO.AckFamilyWarSignUpInfo>(EventID.Family_WarSignUpInfo_Update, UpdateView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length > 0 && data[0] is ProtoVO.AckFamilyWarSignUpInfo)
        {
            // Handles data passed at open time the same way as a later update event.
            UpdateView(data[0] as ProtoVO.AckFamilyWarSignUpInfo);
        }
    }

    void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<FamilyQualificationBiddingWindow>();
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
