/*
 * Shows a popup describing one daily activity beside the icon that opened it, and sends its join
 * button to the activity's destination. Show reads the click target and the activity config from
 * the third show argument. UpdateView then fills the level, state and description text from that
 * config and from the runtime data ActivityModel returns for the activity id. setViewPos places
 * the window next to the target. The join handler reads the same config field and closes the popup
 * on each path where an activity is set.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using UI_Popup;
using UI_Public;
using Zero;
using BrinoVex;
using ILGame;
public class DailyActivitiesPopUpView : PopupBaseView
{
    UI_DailyActivitiesPopUpView window => getUiWindow<UI_DailyActivitiesPopUpView>();
    /// <summary>
    /// Activity config shared by UpdateView and the join handler. It is replaced only when Show
    /// receives a new one, so a Show without one keeps the previous activity.
    /// </summary>
    private ConfigActivitiesDailyVO dailyVo;
    // 点击目标
    private GLoader m_clickTarget;

    public override void Init(GComponent ui)
    {
        base.Init(ui);
        // The join handler is wired once in Init, and every later Show reuses it with whatever
        // dailyVo is current.
        window.m_btnJoin.onClick.Add(particiButtonClick);
    }
    private void itemListRenderer(int index, GObject obj)
    {
        var listItem = obj as UI_ItemPublicFrame;
        if (dailyVo != null)
        {
            var data = dailyVo.award[index];
            FGUIUtils.ShowItemIcon(listItem.GetChild("itemIcon") as GLoader, HotSingleton<ConfigItemMgr>.Ins.getVO(data[0]).icon, IconType.PropItem);
            listItem.m_num.SetVar("num", data[1].ToString()).FlushVars();
            listItem.m_bindCtrl.selectedIndex = data[2];
            listItem.data = data;
            listItem.m_qualityCon.selectedIndex = HotSingleton<ConfigItemMgr>.Ins.getVO(data[0]).itemQuality;
            listItem.onClick.Add(itemListRenderClick);
        }
    }

    private void itemListRenderClick(EventContext obj)
    {
        var itemData = obj.sender.data as List<int>;
        if (itemData != null)
        {
            HotSingleton<TipsMgr>.Ins.OpenPopup(itemData[0], PopupViewType.ItemTips, TipsType.NormalItem);
        }
    }

    public void UpdateView()
    {
        if (dailyVo != null)
        {
            var data = HotSingleton<ActivityModel>.Ins.GetDataById(dailyVo.id);
            // Levels above 140 are split into the quotient and remainder of 140 for format 520331,
            // so level 150 gives 1 and 10. Levels up to 140 go whole into format 520334.
            if (dailyVo.level > 140)
            {
                window.m_levelText.SetVar("lv", FGUIUtils.FormatStringByLangID(520331, dailyVo.level/140, dailyVo.level%140)).FlushVars();
            }
            else
            {
                window.m_levelText.SetVar("lv", FGUIUtils.FormatStringByLangID(520334, dailyVo.level)).FlushVars();
            }
            // A runtime state of 2 selects page 1 of the level controller; any other state selects
            // page 0.
            window.m_LvCtrl.selectedIndex = data.State==2?1:0;
            //仙灵森林描述特殊处理
            if (dailyVo.id == 203)
            {
                // For activity 203, a FightType of 1 swaps in the fixed text 743010. Any other
                // fight type uses the config's taskDesc, as other activities do.
                if (data.FightType == 1)
                {
                    window.m_taskDescText.SetVar("desc", FGUIUtils.FormatStringByLangID(743010)).FlushVars();
                }
                else
                {
                    window.m_taskDescText.SetVar("desc", FGUIUtils.FormatStringByLangID(dailyVo.taskDesc)).FlushVars();
                }
			}
            else
            {
                window.m_taskDescText.SetVar("desc", FGUIUtils.FormatStringByLangID(dailyVo.taskDesc)).FlushVars();
            }
            // The finish controller is set to page 1 whatever the state is.
            window.m_finishCtrl.selectedIndex = 1;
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
        // The old anchor is cleared so that a Show without a target leaves the window where it is.
        m_clickTarget = null;
        // The popup arguments put an object array in data[2]: element 0 is the GLoader that was
        // clicked and element 1 is the activity config. Either one is ignored when it is missing
        // or of another type.
        if (data != null && data.Length >= 3 && data[2] != null)
        {
            object[] customData = data[2] as object[];
            if (customData.Length >= 1 && customData[0] is GLoader)
            {
                m_clickTarget = customData[0] as GLoader;
            }
            if (customData.Length >= 2 && customData[1] is ConfigActivitiesDailyVO)
            {
                dailyVo = customData[1] as ConfigActivitiesDailyVO;
            }
        }
        // When no config has ever been set, UpdateView changes nothing and only the positioning
        // step takes effect.
        UpdateView();
        setViewPos();
    }
    private void particiButtonClick()
    {
        var daily = this.dailyVo;
        var data = daily != null ? HotSingleton<ActivityModel>.Ins.GetDataById(daily.id) : null;
        if (daily != null)
        {
            // A nonzero state counts as already joined, so only the prompt[1] tip is shown.
            // Activity 211 skips this check and can be entered again.
            if (data.State != 0 && daily.id != 211) //只能参加一次
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(daily.prompt[1]);
                GRoot.inst.HidePopup(window);
                return;
            }

            // Destinations are tried in a fixed order: NPC travel, then a window by id, then the
            // activity-specific requests below. The first match closes the popup and returns, so a
            // config with both toNPC and toUI only walks to the NPC.
            if (daily.toNPC != 0)
            {
                FGUIUtils.AutoMoveNPCPos(daily.toNPC);
                GRoot.inst.HidePopup(window);
                return;
            }

            if (daily.toUI != 0)
            {
                Singleton<WindowManager>.Instance.OpenWindowById(daily.toUI);
                GRoot.inst.HidePopup(window);
                return;
            }

            if (daily.id == 204)//20级主线探险
            {
                HotSingleton<ProxyMgr>.Ins.npcProxy.ReqTakeDayTask(daily.task);
                GRoot.inst.HidePopup(window);
                return;
            }

            if (daily.id == 211)//龙潮
            {
                Log.Zero2("请求龙潮数据");
                HotSingleton<ProxyMgr>.Ins.dragonProxy.ReqDragonInfo();
                GRoot.inst.HidePopup(window);
                return;
            }

            // Activity 209 shows tip 70541 and then falls through to the common close.
            if (daily.id == 209)//商会竞速
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70541);
            }
            GRoot.inst.HidePopup(window);
        }
    }
    private void setViewPos()
    {
        // Without a click target, the window keeps its current position.
        if (m_clickTarget != null)
        {
            GLoader loader = m_clickTarget;
            Vector2 targetRootPos = loader.LocalToRoot(Vector2.zero, GRoot.inst);
            float viewWidth = window.m_bg1.width;
            
            // A target right of x 640 in root coordinates gets the window flush on its left; any
            // other target gets it on its right. For example, a target at x 800 with a 300-wide
            // background puts the window at x 500.
            if (targetRootPos.x > 640)
            {
                window.position = new Vector3(targetRootPos.x - viewWidth, targetRootPos.y, 0);
            }
            else
            {
                window.position = new Vector3(targetRootPos.x + loader.width, targetRootPos.y, 0);
            }
            
            // Vertical clamp against 720: a bottom edge at 800 (y 600, height 200) moves the
            // window up by 80 to y 520. A negative bottom edge moves the window down by that
            // amount, so the bottom lands on 0.
            float viewBottom = window.position.y + window.m_bg1.height;
            if (viewBottom > 720)
            {
                window.position = new Vector3(window.position.x, window.position.y - (viewBottom - 720), 0);
            }
            else if (viewBottom < 0)
            {
                window.position = new Vector3(window.position.x, window.position.y - viewBottom, 0);
            }
        }
    }
    private void closeButtonClick()
	{}
}
