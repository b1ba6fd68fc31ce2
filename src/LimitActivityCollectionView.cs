/*
 * Shows the word-collection exchange list of the limited-time activity. Each row shows its reward
 * items, its required materials next to the owned bag counts, and how many exchanges have been
 * used out of the cap. UpdateView reads the activity info, rebuilds the per-entry exchange counts
 * from Ext2, picks the entry list from the number in Ext1, and sets the list size so that the row
 * renderer runs. Pressing a row's button sends a reward request for that entry, and the next
 * activity update redraws the page.
 */
using System;
using System.Collections.Generic;
using ILGame;
using FairyGUI;
using ProtoVO;
using UI_LimitActivity;
using UnityEngine;
using BrinoVex;
using Zero;

public class LimitActivityCollectionView : UIViewBase
{
    UI_LimitActivityWindow limitActivityWindow;
    UI_LimitActivityCollectionView collectionView;
    private LimitActivityWindow m_mainWindow;
    private FixedTimer timer;
    private int timeNum = 0;
    private List<ConfigSetsWordVO> setsWordVOList;
    private ActivityInfo activityInfo;
    /// <summary>
    /// Exchange count per entry ID, rebuilt by UpdateView; entries that are absent are shown with a
    /// count of 0.
    /// </summary>
    private Dictionary<int, int> activityDic;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
	    
        activityDic = new Dictionary<int, int>();
        limitActivityWindow = getUiWindow<UI_LimitActivityWindow>();
        collectionView = limitActivityWindow.m_LimitActivityCollectionView;
        collectionView.m_collectionViewList.itemRenderer = collectionViewListRenderer;
    }

    private void collectionViewListRenderer(int index, GObject obj)
    {
        UI_collectionButton view = obj as UI_collectionButton;
        // Guards against rows beyond the current entry list, which setsWordVOList may not cover.
        if (index < setsWordVOList.Count)
        {
            ConfigSetsWordVO configVo = setsWordVOList[index];
            bool isExchange = false;
            // Each reward row [0], [1] and [2] is passed to CommonConfigItemData.Creation as
            // shown. The captured configVo ties the row to this entry.
            view.m_finishedItemList.itemRenderer = (int index1, GObject obj1) =>
            {
                CommonConfigItemData item =
                    new CommonConfigItemData().Creation(configVo.reward[index1][0], 0, configVo.reward[index1][1], 0,
                        configVo.reward[index1][2],true,false);
                m_mainWindow.setItemData(obj1,item);
            };
            // Each material row is [item id, required count]. The renderer shows the owned bag
            // count against the requirement, and marks isExchange once any material falls short.
            view.m_convertList.itemRenderer = (int index1, GObject obj1) =>
            {
                int bagCount = (int)HotSingleton<BagModel>.Ins.GetBagItemCount(configVo.materials[index1][0]);
                if (configVo.materials[index1][1] > bagCount)
                {
                    isExchange = true;
                }
                CommonConfigItemData item =
                    new CommonConfigItemData().Creation(configVo.materials[index1][0], 0, bagCount, configVo.materials[index1][1],
                        0,true,false);
                m_mainWindow.setItemData(obj1,item);
            };
            // Setting numItems renders the material list at this point, so isExchange has its
            // final value before the button checks below read it.
            view.m_finishedItemList.numItems = configVo.reward.Count;
            view.m_convertList.numItems = configVo.materials.Count;
            view.m_generalButton.data = configVo;
            view.m_generalButton.onClick.Add(generalButtonClick);
            if (activityDic.ContainsKey(configVo.ID))
            {
                view.m_numText.SetVar("num", activityDic[configVo.ID].ToString())
                    .SetVar("maxNum", configVo.ForCeiling.ToString()).FlushVars();
                // The button is disabled when the cap is reached or any material is short. For
                // example, 3 used of a cap of 3 disables it, and so does 1 of 3 when a material is
                // missing.
                if (activityDic[configVo.ID] >= configVo.ForCeiling)
                {
                    view.m_generalButton.enabled = false;
                }
                else
                {
                    if (isExchange)
                    {
                        view.m_generalButton.enabled = false;
                    }
                    else
                    {
                        view.m_generalButton.enabled = true;
                    }
                }
            }
            else
            {
                view.m_numText.SetVar("num", "0")
                    .SetVar("maxNum", configVo.ForCeiling.ToString()).FlushVars();
                if (isExchange)
                {
                    view.m_generalButton.enabled = false;
                }
                else
                {
                    view.m_generalButton.enabled = true;
                }
            }
        }
    }

    private void generalButtonClick(EventContext obj)
    {
        ConfigSetsWordVO vo= (obj.sender as GComponent).data as ConfigSetsWordVO;
        if (vo != null)
        {
            // Sends the exchange request for the entry stored on the button, under the
            // collection-word activity type.
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward((int)ActivityType.CollectionWord, vo.ID);
        }
    }

    public void UpdateView()
    {
        // With no activity info the view keeps whatever it showed last.
        activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityById((int) ActivityType.CollectionWord);
        if (activityInfo == null)
        {
            return;
        }
	    
        // Ext2 holds exchange counts as "id_count" pairs separated by commas. Malformed pairs are
        // skipped, but int.Parse throws on text that is not a number. activityDic is rebuilt on
        // each update, so ids missing from a later update count as 0.
        activityDic.Clear();
        if (activityInfo.Ext2 != "")
        {
            string[] DiyConsis = activityInfo.Ext2.Split(',');
            foreach (var item in DiyConsis)
            {
                string[] _DiyConsis = item.Split('_');
                if (_DiyConsis.Length == 2)
                {
                    activityDic[int.Parse(_DiyConsis[0])] = int.Parse(_DiyConsis[1]);
                }
            }
        }

        if (activityInfo.Ext1 != "")
        {
            // Ext1 holds a number that selects both the entry list and the background selected by
            // m_activityType. int.Parse throws when Ext1 is not numeric.
            setsWordVOList = HotSingleton<ConfigSetsWordMgr>.Ins.getSetsWordVOList(int.Parse(activityInfo.Ext1));
            collectionView.m_collectionViewList.numItems = setsWordVOList.Count;
            collectionView.m_activityType.selectedIndex =
                HotSingleton<ConfigSetsWordMgr>.Ins.getSetsWordInmage(int.Parse(activityInfo.Ext1));
        }
        collectionView.m_tipsText.text = FGUIUtils.FormatStringByLangID(71378);
        collectionView.m_txt_time
            .SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime)).FlushVars();
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdateView();
    }

    public override void Close()
    {
        base.Close();
    }
}
