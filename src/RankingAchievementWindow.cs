/*
 * Hosts the ranking achievement window. Init wires a RankingView to the window, and the window
 * forwards listener, show and close calls to it. The window also drives an award overlay:
 * showCopyAwardView stores a list of ConfigBraveAwardVO, sizes the overlay list from it and
 * reveals the overlay through a controller, and the overlay's close button hides it again. Each
 * row shows a localized title and an inner list of award items built from three-number entries.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using ILGame;
using UnityEngine;
using BrinoVex;

public class RankingAchievementWindow : UIBaseViewMode
{
    private UI_Ranking.UI_RankingAchievementWindow window;
    public override string name
    {
        get
        {
            return "RankingAchievementWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Ranking";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> TempList = new List<string>();
            TempList.Add("UI_Public");
            return TempList;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    RankingView rankingView;
    public override void Init()
    {
        window = this.getUiWindow<UI_Ranking.UI_RankingAchievementWindow>();
        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);

        rankingView = new RankingView();
        rankingView.Init(window, this);

        copyAwardView = window.m_copyAwardView;
        copyAwardView.m_closeButton.onClick.Add(copyAwardViewCloseButtonClick);
        copyAwardView.m_awardRankingList.itemRenderer = awardRankingListRenderer;
    }
    private void copyAwardViewCloseButtonClick()
    {
        window.m_isShowCopyAward.selectedIndex = 0;
    }

    UI_Ranking.UI_CopyAwardView copyAwardView;
    List<ConfigBraveAwardVO> configBraveAwardVOList;
    /// <summary>
    /// Without a list argument, the previously stored list is reused for the row count.
    /// </summary>
    public void showCopyAwardView(object obj = null)
    {
        if (obj != null && obj is List<ConfigBraveAwardVO>)
        {
            configBraveAwardVOList = obj as List<ConfigBraveAwardVO>;
        }
        copyAwardView.m_awardRankingList.numItems = configBraveAwardVOList.Count;
        window.m_isShowCopyAward.selectedIndex = 1;

    }

    private void awardRankingListRenderer(int index, GObject obj)
    {
        if (index < configBraveAwardVOList.Count)
        {
            ConfigBraveAwardVO data = configBraveAwardVOList[index];
            UI_Ranking.UI_copyAwardItem awardDataItem = obj as UI_Ranking.UI_copyAwardItem;
            awardDataItem.m_rankingText.text = data.title.FormatStringByLangID();

            // Each award entry passes its values at positions 0, 1 and 2 to
            // CommonConfigItemData.Creation, with click tips on. The renderer captures this row's
            // data, so each inner list renders its own awards.
            awardDataItem.m_awardList.itemRenderer = (int index1, GObject obj1) =>
            {
                if (index1 < data.award.Count)
                {
                    List<int> award = data.award[index1];
                    CommonConfigItemData configItemData = new CommonConfigItemData().Creation(award[0], 0, award[1], 0, award[2], needClickTips: true);
                    setItemData(obj1, configItemData);
                }
            };
            // Setting numItems after the renderer is assigned makes the inner list render this
            // row's entries.
            awardDataItem.m_awardList.numItems = data.award.Count;
        }
    }
    public void UpdateView()
    {

    }

    public override void AddListener()
    {
        base.AddListener();
        rankingView.AddListener();

    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        rankingView.RemoveListener();
    }

    /// <summary>
    /// UpdateView runs before the ranking view receives the show arguments.
    /// </summary>
    public override void Show(params System.Object[] data)
    {
        base.Show(data);
        UpdateView();
        rankingView.Show(data);
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<RankingAchievementWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Closes the ranking view along with the window.
    /// </summary>
    public override void Close()
    {
        base.Close();
        rankingView.Close();
    }
}
