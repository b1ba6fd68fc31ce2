/*
 * Lists the conditions a pet must meet to be put up for auction, and links each unmet one to the
 * pet window. Show takes an AuctionItemInfo from its first argument, then UpdateView fills the
 * pet's name, level variables and avatar from ConfigEnemyBaseMgr. When the pet cannot be sold, the
 * list gets one row per ListingText entry. ConditionRender fills each row with thresholds from
 * ConfigExchangeGlobalTableVO, marks it met or not from the item's flags, and wires its go button
 * to open PetNewWindow.
 */
using FairyGUI;
using BrinoVex;
using ILGame;
using System.Collections.Generic;
using UI_Auction;
using UnityEngine;

public class AuctionSellConditionWindow : UIBaseViewMode
{
    private UI_Auction.UI_AuctionSellConditionWindow window;

    /// <summary>
    /// Set from Show's first argument; UpdateView and ConditionRender do nothing while it is null.
    /// </summary>
    private AuctionItemInfo auctionItemInfoData;

    public override string name => "AuctionSellConditionWindow";

    public override string Package => "UI_Auction";

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Common");
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_Auction.UI_AuctionSellConditionWindow>();
        SetCloseBtn(window.m_bg.GetChild("closeButton"));
        window.m_list_conditions.itemRenderer = ConditionRender;
    }

    private void UpdateView()
    {
        if (auctionItemInfoData != null)
        {
            PetData petData = auctionItemInfoData.PetData;
            if (petData != null)
            {
                window.m_txt_roleName.text = petData.Name;
                // Sets the transmigration and level template variables, then FlushVars applies
                // both together.
                window.m_txt_roleLevel.SetVar("transmigration", petData.Transmigration.ToString()).SetVar("level", petData.Level.ToString()).FlushVars();

                // Avatar controllers: showPetHeadCon to 1, isShowNumCon to 0, and qualityCon to
                // the pet's petQuality from ConfigEnemyBaseMgr.
                window.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
                window.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
                window.m_PetAvatar.GetController("qualityCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(petData.EnemyBaseId).petQuality;
                window.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(petData.EnemyBaseId).icon_pethead);
            }
            // Condition rows are listed only when the pet cannot be sold, one row per ListingText
            // entry.
            if (!auctionItemInfoData.canPetSellInAuction)
            {
                window.m_list_conditions.numItems = ConfigExchangeGlobalTableVO.ListingText.Length;
            }
        }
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
        if (data != null && data.Length != 0)
        {
            // If data[0] is not an AuctionItemInfo, the field becomes null; with no arguments it
            // keeps whatever it held before.
            auctionItemInfoData = (data[0] as AuctionItemInfo);
        }
        UpdateView();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    private void ConditionRender(int index, GObject obj)
    {
        UI_comPetCondition1 uI_comPetCondition = obj as UI_comPetCondition1;
        if (auctionItemInfoData != null)
        {
            // Each ListingText entry is a lang id whose text carries placeholders filled per index
            // below.
            string text = FGUIUtils.GetStringByLangID(ConfigExchangeGlobalTableVO.ListingText[index], true);
            bool flag = false;
            // Rows 0 to 3 test IsPetLevelEnough, IsPetGemEnough, IsPetQualityEnough and
            // IsPetSkillNumEnough; any higher index keeps the raw text and counts as not met.
            switch (index)
            {
                case 0:
                    int num = ConfigExchangeGlobalTableVO.PetLevel[0, 0];
                    int num2 = ConfigExchangeGlobalTableVO.PetLevel[0, 1];
                    // Both values from the first PetLevel row go into lang 30037 first, and that
                    // string is then placed into the row text.
                    string text2 = string.Format(FGUIUtils.GetStringByLangID(30037, true), num, num2);
                    text = string.Format(text, text2);
                    flag = auctionItemInfoData.IsPetLevelEnough;
                    break;
                case 1:
                    text = string.Format(text, ConfigExchangeGlobalTableVO.PetTalent[0]);
                    flag = auctionItemInfoData.IsPetGemEnough;
                    break;
                case 2:
                    text = string.Format(text, FGUIUtils.GetStringByLangID(ConfigAllControlVO.QualificationName[ConfigExchangeGlobalTableVO.PetQualifications[0]], true), FGUIUtils.GetStringByLangID(ConfigAllControlVO.QualificationName[ConfigExchangeGlobalTableVO.PetQualifications[1]], true));
                    flag = auctionItemInfoData.IsPetQualityEnough;
                    break;
                case 3:
                    text = string.Format(text, ConfigExchangeGlobalTableVO.PetSkills[0]);
                    flag = auctionItemInfoData.IsPetSkillNumEnough;
                    break;
            }

            uI_comPetCondition.m_txt_content.text = text;
            // Controller page 1 marks a met condition, 0 an unmet one.
            uI_comPetCondition.m_ctrl_condition.selectedIndex = flag ? 1 : 0;

            // The list reuses row objects, so earlier click handlers are cleared before adding one
            // that captures this index; otherwise a click would run every handler added before.
            uI_comPetCondition.m_btn_go.onClick.Clear();
            uI_comPetCondition.m_btn_go.onClick.Add(() =>
            {
                // Row 2 opens PetNewWindow with 1, row 3 with 2, and other rows with no argument.
                if (index == 2)
                {
                    Singleton<WindowManager>.Instance.Open<PetNewWindow>(1);
                }
                else if (index == 3)
                {
                    Singleton<WindowManager>.Instance.Open<PetNewWindow>(2);
                }
                else
                {
                    Singleton<WindowManager>.Instance.Open<PetNewWindow>();
                }
            });
        }
    }
}
