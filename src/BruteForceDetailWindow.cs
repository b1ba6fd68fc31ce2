/*
 * Shows the level, ratio and attribute list of one brute-force entry, together with the upgrade
 * cost and the unmet condition for the selected attribute. Show takes a BruteForceInfo as its
 * first argument, and UpdateView re-fetches it from WorldBossModel by Type and Belong to fill the
 * header and list. The first attribute's click is fired so that one attribute starts selected.
 * Whenever WorldBoss_BrutalInfo_Update fires, UpdateView runs again and re-finds the selected
 * attribute by id in the fresh list. The up button sends an upgrade request for the selected
 * attribute through worldBossProxy.
 */
using System;
using System.Collections.Generic;

using FairyGUI;
using ILGame;
using UI_Public;
using UI_WorldBoss;
using Zero;
using BrinoVex;

using UnityEngine;

public class BruteForceDetailWindow : UIBaseViewMode
{
    private UI_BruteForceDetailWindow window;

    FixedTimer _timer;
    private int counter = 0;

    public override string name
    {
        get
        {
            return "BruteForceDetailWindow";
        }
    }
    public override string Package
    {
        get
        {
            return "UI_WorldBoss";
        }
    }
    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Middle;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.HideDispose;
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> dependPackageList = new List<string>();
            dependPackageList.Add("UI_Public");
            dependPackageList.Add("UI_Pet");
            return dependPackageList;
        }
    }

    public override void Init()
    {
        base.Init();
        AddBlackView();
        window = getUiWindow<UI_BruteForceDetailWindow>();
        InitData();
        initView();
    }

    private void InitData()
    {
    }

    private void initView()
    {
        window.m_bg.GetChild("closeButton").asButton.onClick.Add(OnClickClose);
        window.m_list_attris.itemRenderer = RendererAttris;
        window.m_btn_up.onClick.Add(onClickUpBtn);
    }

    public override void AddListener()
    {
        // Paired with RemoveListener below. This event is the only path besides Show that
        // refreshes the view.
        EventDispatcher.AddEventListener(EventID.WorldBoss_BrutalInfo_Update, UpdateView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.WorldBoss_BrutalInfo_Update, UpdateView);
    }

    /// <summary>
    /// Replaced by a fresh model lookup on each UpdateView, so any older reference held elsewhere
    /// may be stale.
    /// </summary>
    ILGame.BruteForceInfo bruteForceInfo;
    /// <summary>
    /// Points into bruteForceInfo.AttrisList and is re-resolved by AttriID after each refresh.
    /// </summary>
    ILGame.BruteForceAttri selectedAttri;

    public override void Show(params object[] data)
    {
        base.Show(data);

        // Only the first argument is used. If none is passed, the previously held info stays in
        // place.
        if(data != null && data.Length > 0)
        {
            bruteForceInfo = (ILGame.BruteForceInfo)data[0];
        }
        UpdateView();

        // This assumes the attribute list has at least one item.
        window.m_list_attris.GetChildAt(0).onClick.Call();
    }

    public override void Close()
    {
        clearTimer();
        base.Close();
    }

    private void UpdateView()
    {
        if (bruteForceInfo != null)
        {
            // The old Type and Belong act as the lookup key, so an update event shows the model's
            // newest data.
            bruteForceInfo = WorldBossModel.Ins.GetBruteForceInfo(bruteForceInfo.Type, bruteForceInfo.Belong);
            // The remainder of Belong divided by 1000 picks the header page. For example, 2003
            // selects page 3.
            var tIndex = bruteForceInfo.Belong % 1000;
            window.m_item_brute.m_ctrl_type.selectedIndex = tIndex;
            window.m_item_brute.m_txt_level.SetVar("value", bruteForceInfo.Level.ToString()).FlushVars();
            window.m_item_brute.m_txt_value.SetVar("value", bruteForceInfo.AttriRatio.ToString()).FlushVars();
            // Type 1 shows page 0 and any other type shows page 1, and the help text below follows
            // this page.
            window.m_ctrl_type.selectedIndex = bruteForceInfo.Type == 1 ? 0 : 1;
            window.m_list_attris.numItems = bruteForceInfo.AttrisList.Count;
            // A match by AttriID is needed because the refreshed list holds new objects. With no
            // match, selectedAttri stays null and UpdateSelectedAttri changes nothing.
            if (selectedAttri != null)
            {
                var oldAttriId = selectedAttri.AttriID;
                selectedAttri = null;
                foreach (var attri in bruteForceInfo.AttrisList)
                {
                    if (attri.AttriID == oldAttriId)
                    {
                        selectedAttri = attri;
                    }
                }
                UpdateSelectedAttri();
            }
        }
        // This runs even without info and uses whichever controller page is current.
        window.m_txt_help.text = window.m_ctrl_type.selectedIndex == 0 ? FGUIUtils.GetStringByLangID(891002) : FGUIUtils.GetStringByLangID(891003);
    }

    private void clearTimer()
    {
        if (_timer != null)
        {
            _timer.Stop();
            _timer = null;
        }
    }

    private void RendererAttris(int index, GObject item)
    {
        var btn = (UI_BtnBruteAttriItem)item;
        var attri = bruteForceInfo.AttrisList[index];
        var itemView = btn.m_item as UI_ItemPublicFrame;
        var config = attri.Config;
        // An attribute at level 0 takes its icon and name from ConfigNext instead of Config.
        if(attri.AttriLevel == 0)
        {
            config = attri.ConfigNext;
        }
        itemView.m_itemIcon.url = FGUIUtils.GetLoaderUrl("UI_Public", config.attriIcon);
        btn.m_txt_name.text = FGUIUtils.GetStringByLangID(config.attriText);   
        
        // The "% 100" keeps bar values between 0 and 99 out of a max of 100, so a ratio of 135
        // draws as 35. The back bar shows the next ratio and the front bar the current one.
        btn.m_bar_back.value = attri.ConfigNext != null ? attri.ConfigNext.attriRatio % 100 : 0;
        btn.m_bar_back.max = 100;
        btn.m_bar_front.value = attri.AttriRatio % 100;
        btn.m_bar_front.max = 100;
        // With a current ratio of 20 and a next ratio of 30 this reads "20%+30%"; with no next
        // config it reads "20%".
        btn.m_bar_front.GetChild("title").asTextField.text = string.Format("{0}%{1}", attri.AttriRatio, attri.ConfigNext != null ? "+" + attri.ConfigNext.attriRatio.ToString() + "%" : "");
        btn.data = attri;
        btn.onClick.Add(OnClickAttrisItem);

        Zero.Log.Zero1(string.Format("attriID={0},AttriLevel={1},AttriRatio={2}", attri.AttriID, attri.AttriLevel, attri.AttriRatio));
    }

    private void OnClickAttrisItem(EventContext context)
    {
        var item = context.sender as GButton;
        // This is the attribute stored in btn.data by RendererAttris.
        selectedAttri = item.data as BruteForceAttri;
        UpdateSelectedAttri();
    }

    private void UpdateSelectedAttri()
    {
        if (selectedAttri != null)
        {
            // The condition text starts hidden and is shown only when a condition below fails.
            window.m_txt_condition.visible = false;
            if (selectedAttri.ConfigNext != null)
            {
                // Setting numItems first creates the children the loop fills. Each upgradeCost row
                // holds [item id, amount].
                window.m_list_res.numItems = selectedAttri.ConfigNext.upgradeCost.Count;
                for (var i = 0; i < window.m_list_res.numItems; i++)
                {
                    var item = window.m_list_res.GetChildAt(i) as UI_CntRes;
                    var itemId = selectedAttri.ConfigNext.upgradeCost[i][0];
                    var itemConfig = ConfigItemMgr.Ins.getVO(itemId);
                    
                    // Storing the item id on the icon lets resourceIconClick know which item was
                    // tapped.
                    item.m_res1.GetChild("icon").data = itemId;
                    FGUIUtils.ShowItemIcon(item.m_res1.GetChild("icon").asLoader, itemConfig.icon, IconType.PropItem);
                    item.m_res1.text = selectedAttri.ConfigNext.upgradeCost[i][1].ToString();
                    item.m_res1.GetChild("icon").onClick.Add(resourceIconClick);
                }

                // The boss condition is checked before the level condition, so at most one message
                // shows and the boss condition takes priority.
                if(!WorldBossModel.Ins.IsPassWorldBoss(selectedAttri.ConfigNext.upgradeCondition2))
                {
                    window.m_txt_condition.visible = true;
                    window.m_txt_condition.SetVar("value", FGUIUtils.FormatStringByLangID(selectedAttri.ConfigNext.upgradeCondition2Text, selectedAttri.ConfigNext.upgradeCondition2)).FlushVars();
                }
                else if(bruteForceInfo.Level < selectedAttri.ConfigNext.upgradeCondition1)
                {
                    window.m_txt_condition.visible = true;
                    window.m_txt_condition.SetVar("value", FGUIUtils.FormatStringByLangID(selectedAttri.ConfigNext.upgradeCondition1Text, selectedAttri.ConfigNext.upgradeCondition1)).FlushVars();
                }
                
            }
            else
            {
                // With no next config there is nothing to upgrade, so no costs are listed.
                window.m_list_res.numItems = 0;
            }
        }
    }

    private void onClickUpBtn()
    {
        if (selectedAttri != null)
        {
            // Nothing changes locally here. The view refreshes only through the
            // WorldBoss_BrutalInfo_Update listener.
            ProxyMgr.Ins.worldBossProxy.ReqUpYahooPowerLv(selectedAttri.Type, selectedAttri.Belong, selectedAttri.AttriID);
        }      
    }
}
