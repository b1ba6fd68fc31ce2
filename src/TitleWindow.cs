/*
 * Shows the player's titles in two tabs: tab 0 lists owned titles, the other tab lists every
 * configured title. UpdateView rebuilds the owned list from PlayerModel.Ins.TitleDic, which maps a
 * title id to a time value. It runs on Show and on every Role_TitleUpdate event. It then calls
 * updateTitleMessage, which re-renders the list and simulates a click on the remembered row, so
 * the detail panel stays in step with the list. A row click fills the detail panel with text,
 * remaining time (counted down by a one-second timer), a title preview and attribute bonuses. The
 * two wear buttons send a look request (type 0) or an attribute request (type 1), and send id 0
 * when the selected title is already worn.
 */
using System;
using System.Collections.Generic;
using BrinoVex;
using Zero;
using FairyGUI;
using ProtoVO;
using ILGame;
using UI_RoleAttributes;

public class TitleWindow : UIBaseViewMode
{
    private UI_TitleWindow window;
    /// <summary>
    /// Detail panel that holds the description, the how-to-get text, the time text and the
    /// attribute text.
    /// </summary>
    private UI_roleTitleAttriCom roleTitleAttriCom;
    // 称号列表
    private List<ConfigTitleVO> configTitleVOList;
    /// <summary>
    /// Role animator created on the first Show and only switched to the current animation on later
    /// Shows.
    /// </summary>
    private UIModel petModel;

    /// <summary>
    /// Title id to time value. A value of -1 is shown as a fixed text instead of a countdown; any
    /// other value is a duration in seconds.
    /// </summary>
    private Dictionary<int,int> titleDic;

    /// <summary>
    /// Config entries for the owned ids, in the dictionary's enumeration order; ids without a
    /// config entry are left out.
    /// </summary>
    private List<ConfigTitleVO> alreadyOwnedConfigTitleList;

    // 当前选中称号
    private ConfigTitleVO nowSelectTitle;

    // 当前点击Index
    private int nowSelectIndex;

    /// <summary>
    /// Seconds left on the selected owned title; TimeDownCallBack lowers it by one per tick.
    /// </summary>
    private int numTime;

    // 定时器
    Zero.FixedTimer fixedTimee;

    UI_TitleView titleView;

    public override string name
    {
        get
        {
            return "TitleWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_RoleAttributes";
        }
    }

    /// <summary>
    /// Builds a new list on every read.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    /// <summary>
    /// Wires the button, list and tab handlers. The title list is virtual, so rows are recycled and
    /// item indexes differ from child indexes.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_TitleWindow>();
        configTitleVOList = ConfigTitleMgr.Ins.getConfigTitleVOList();
        alreadyOwnedConfigTitleList = new List<ConfigTitleVO>();
        titleView = window.m_TitleView;
        // 关闭按钮监听
        titleView.m_btn_close.onClick.Add(closeButtonClick);
        titleView.m_list_title.itemRenderer = listTitleRenderer;
        titleView.m_list_title.SetVirtual();
        titleView.m_btn_show_model.onClick.Add(btnShowModelClick);
        titleView.m_btn_equitment.onClick.Add(btnEquitmentClick);
        roleTitleAttriCom = titleView.m_roleTitleAttriCom;
        titleView.m_tagList.onClickItem.Add(tagListClick);
    }

    private void listTitleRenderer(int index, GObject obj)
    {
        UI_ComItemTitle btn = obj as UI_ComItemTitle;
        btn.m_roleTitleCom.m_ctrl_bg.selectedIndex = 0;
        // Tab 0 renders from the owned list, any other tab from the full config list; the two
        // branches are otherwise the same.
        if (titleView.m_tagCut.selectedIndex == 0)
        {
            ConfigTitleVO configTitleVO = alreadyOwnedConfigTitleList[index];
            if (configTitleVO != null)
            {

                // Remembers the child index of the selected title so updateTitleMessage can click
                // the same row again after a refresh.
                if (nowSelectTitle != null && nowSelectTitle.id == configTitleVO.id)
                {
                    nowSelectIndex = titleView.m_list_title.ItemIndexToChildIndex(index);
                }
                // Titles with an image show only the icon. Text titles show a background and a
                // name, and titleType 1 inserts the player's family name into the name.
                if (configTitleVO.titleIMage != "")
                {
                    btn.m_roleTitleCom.m_isShowIcon.selectedIndex = 1;
                    btn.m_roleTitleCom.icon = FGUIUtils.GetLoaderUrl("UI_Components", configTitleVO.titleIMage);
                }
                else
                {
                    btn.m_roleTitleCom.m_isShowIcon.selectedIndex = 0;
                    btn.m_roleTitleCom.m_ctrl_bg.selectedIndex = configTitleVO.bg;
                    if (configTitleVO.titleType == 1)
                    {
                        btn.m_roleTitleCom.title = FGUIUtils.FormatStringByLangID(configTitleVO.titleName, PlayerModel.Ins.PlayerData.FamilyName);
                    }
                    else
                    {
                        btn.m_roleTitleCom.title = FGUIUtils.GetStringByLangID(configTitleVO.titleName);
                    }
                }
                // In tab 0 this is always true for rows built from titleDic keys; in the other tab
                // it marks which titles are owned.
                if (titleDic.ContainsKey(configTitleVO.id))
                {
                    btn.m_isGet.selectedIndex = 1;
                }
                else
                {
                    btn.m_isGet.selectedIndex = 0;
                }
                // Marks the title worn for attributes, not the one worn for looks.
                if (PlayerModel.Ins.wearAttr == configTitleVO.id)
                {
                    btn.m_isEquip.selectedIndex = 1;
                }
                else
                {
                    btn.m_isEquip.selectedIndex = 0;
                }
                btn.data = configTitleVO;

            }
        }
        else
        {
            ConfigTitleVO configTitleVO = configTitleVOList[index];
            if (configTitleVO != null)
            {

                if (nowSelectTitle != null && nowSelectTitle.id == configTitleVO.id)
                {
                    nowSelectIndex = titleView.m_list_title.ItemIndexToChildIndex(index);
                }
                if (configTitleVO.titleIMage != "")
                {
                    btn.m_roleTitleCom.m_isShowIcon.selectedIndex = 1;
                    btn.m_roleTitleCom.icon = FGUIUtils.GetLoaderUrl("UI_Components", configTitleVO.titleIMage);
                }
                else
                {
                    btn.m_roleTitleCom.m_isShowIcon.selectedIndex = 0;
                    btn.m_roleTitleCom.m_ctrl_bg.selectedIndex = configTitleVO.bg;
                    if (configTitleVO.titleType == 1)
                    {
                        btn.m_roleTitleCom.title = FGUIUtils.FormatStringByLangID(configTitleVO.titleName, PlayerModel.Ins.PlayerData.FamilyName);
                    }
                    else
                    {
                        btn.m_roleTitleCom.title = FGUIUtils.GetStringByLangID(configTitleVO.titleName);
                    }
                }
                if (titleDic.ContainsKey(configTitleVO.id))
                {
                    btn.m_isGet.selectedIndex = 1;
                }
                else
                {
                    btn.m_isGet.selectedIndex = 0;
                }
                if (PlayerModel.Ins.wearAttr == configTitleVO.id)
                {
                    btn.m_isEquip.selectedIndex = 1;
                }
                else
                {
                    btn.m_isEquip.selectedIndex = 0;
                }
                btn.data = configTitleVO;

            }
        }
    

        // Every row shares this handler, and updateTitleMessage also calls it through
        // onClick.Call.
        btn.onClick.Add(listTitleRenderClick);
    }

    // 设置称号具体内容
    private void listTitleRenderClick(EventContext obj)
    {

        // Selecting a title sets the two wear controllers, which the wear buttons read to decide
        // between wearing and taking off.
        ConfigTitleVO titleVO = (obj.sender as GObject).data as ConfigTitleVO;
        nowSelectTitle = titleVO;
        if (titleVO != null)
        {
            if (PlayerModel.Ins.wearAttr == nowSelectTitle.id)
            {
                titleView.m_isWearAttr.selectedIndex = 1;
            }
            else
            {
                titleView.m_isWearAttr.selectedIndex = 0;
            }

            if (PlayerModel.Ins.wearLook == nowSelectTitle.id)
            {
                titleView.m_isWearLook.selectedIndex = 1;
            }
            else
            {
                titleView.m_isWearLook.selectedIndex = 0;
            }

            roleTitleAttriCom.m_titleDec.text = FGUIUtils.GetStringByLangID(titleVO.text);
            roleTitleAttriCom.m_getText.text = FGUIUtils.GetStringByLangID(titleVO.titleGet);
            titleView.m_roleTitleCom.m_ctrl_bg.selectedIndex = 0;
            // For an owned title, the remaining time counts from
            // PlayerModel.Ins.receivesTitleTime, and the preview shows the look title currently
            // worn.
            if (titleDic.ContainsKey(titleVO.id))
            {
                int time = titleDic[titleVO.id];
                if (time == -1)
                {
                    if (fixedTimee != null)
                    {
                        fixedTimee.Stop();
                        fixedTimee = null;
                    }
                    roleTitleAttriCom.m_timeText.text = FGUIUtils.GetStringByLangID(520446);
                }
                else
                {
                    // For example, a time of 3600, a receive time of 1000 and a server time of
                    // 1600 give 3600 - 600 = 3000 seconds left.
                    numTime = time - (ZeroTimerManager.Ins.ServerTime - PlayerModel.Ins.receivesTitleTime);
                    if (numTime > 0)
                    {
                        roleTitleAttriCom.m_timeText.text =  Utils.TimeFormat(numTime,Utils.TimeFormatFlags.All);
                        if (fixedTimee != null)
                        {
                            // An existing timer is restarted with the new count instead of
                            // creating a second timer.
                            fixedTimee.Start(numTime);
                        }
                        else
                        {
                            // Calls TimeDownCallBack every second to tick numTime down.
                            fixedTimee = ZeroTimerManager.Ins.StartRepeatFixTimer(numTime, 1, TimeDownCallBack, null);
                        }
                    }
                    else
                    {
                        roleTitleAttriCom.m_timeText.text = Utils.TimeFormat(0);
                        if (fixedTimee != null)
                        {
                            fixedTimee.Stop();
                            fixedTimee = null;
                        }
                    }
                }                
                // wearLook 0 means no look title is worn, so the preview is cleared.
                if (PlayerModel.Ins.wearLook != 0)
                {
                    var configTitleVO = ConfigTitleMgr.Ins.getVO(PlayerModel.Ins.wearLook);
                    if (configTitleVO.titleIMage != "")
                    {
                        titleView.m_isTitlePos.selectedIndex = 0;
                        titleView.m_roleTitleCom.m_isShowIcon.selectedIndex = 1;
                        titleView.m_roleTitleCom.icon = FGUIUtils.GetLoaderUrl("UI_Components", configTitleVO.titleIMage);
                    }
                    else
                    {
                        titleView.m_roleTitleCom.m_isShowIcon.selectedIndex = 0;
                        titleView.m_isTitlePos.selectedIndex = 0;                                               
                        titleView.m_roleTitleCom.m_ctrl_bg.selectedIndex = configTitleVO.bg;
                        if (configTitleVO.titleType == 1)
                        {
                            titleView.m_roleTitleCom.title = FGUIUtils.FormatStringByLangID(configTitleVO.titleName, PlayerModel.Ins.PlayerData.FamilyName);
                        }
                        else
                        {
                            titleView.m_roleTitleCom.title =FGUIUtils.GetStringByLangID(configTitleVO.titleName);
                        }
                    }
                }
                else
                {
                    titleView.m_roleTitleCom.m_isShowIcon.selectedIndex = 0;
                    titleView.m_roleTitleCom.title = "";
                }
            }
            else
            {
                // For a title that is not owned, no countdown runs. The time text is the config's
                // timeText if it is set, otherwise the permanent text for -1, otherwise the config
                // duration formatted in days. The preview shows the selected title itself.
                if (fixedTimee != null)
                {
                    fixedTimee.Stop();
                    fixedTimee = null;
                }
                if (titleVO.timeText != 0)
                {
                    roleTitleAttriCom.m_timeText.text = FGUIUtils.GetStringByLangID(titleVO.timeText);
                }
                else
                {
                    if (titleVO.time == -1)
                    {
                        roleTitleAttriCom.m_timeText.text = FGUIUtils.GetStringByLangID(520446);
                    }
                    else
                    {
                        roleTitleAttriCom.m_timeText.text = Utils.TimeFormat(titleVO.time, Utils.TimeFormatFlags.Day);
                    }
                }

                if (titleVO.titleIMage != "")
                {
                    titleView.m_isTitlePos.selectedIndex = 0;
                    titleView.m_roleTitleCom.m_isShowIcon.selectedIndex = 1;
                    titleView.m_roleTitleCom.icon = FGUIUtils.GetLoaderUrl("UI_Components", titleVO.titleIMage);
                }
                else
                {
                    titleView.m_isTitlePos.selectedIndex = 0;
                    titleView.m_roleTitleCom.m_isShowIcon.selectedIndex = 0;
                    titleView.m_roleTitleCom.m_ctrl_bg.selectedIndex = titleVO.bg;
                    if (titleVO.titleType == 1)
                    {
                        titleView.m_roleTitleCom.title = FGUIUtils.FormatStringByLangID(titleVO.titleName, PlayerModel.Ins.PlayerData.FamilyName);
                    }
                    else
                    {
                        titleView.m_roleTitleCom.title = FGUIUtils.GetStringByLangID(titleVO.titleName);
                    }
                }
            }

            // 属性加成
            if (titleVO.attri.Count>0)
            {
                roleTitleAttriCom.m_attrAdd.text = ConfingAttrTranslationMgr.Ins.getAttriAddDec(titleVO.attri);
            }
            else
            {
                roleTitleAttriCom.m_attrAdd.text = FGUIUtils.GetStringByLangID(71263);
            }
        }
    }

    /// <summary>
    /// Runs once per second while an owned, expiring title is selected.
    /// </summary>
    private void TimeDownCallBack(Zero.FixedTimer timer)
    {
        numTime--;
        // At zero the timer is stopped and released, so the next selection creates a new one.
        if (numTime <= 0)
        {
            if (fixedTimee != null)
            {
                fixedTimee.Stop();
                fixedTimee = null;
            }
            return;
        }
        roleTitleAttriCom.m_timeText.text = Utils.TimeFormat(numTime, Utils.TimeFormatFlags.All);
    }

    // 装饰称号
    private void btnShowModelClick()
    {
        if (nowSelectTitle != null)
        {
            // Sends id 0 when the selected title is already the worn look, so the same button
            // toggles wearing it on and off.
            ProxyMgr.Ins.loginProxy.ReqWearTitle((titleView.m_isWearLook.selectedIndex == 1) ? 0 : nowSelectTitle.id, 0);
        }
    }

    // 装备称号
    private void btnEquitmentClick()
    {
        if (nowSelectTitle != null)
        {
            // Same toggle as the look button, but for the attribute slot (type 1), based on
            // m_isWearAttr.
            ProxyMgr.Ins.loginProxy.ReqWearTitle((titleView.m_isWearAttr.selectedIndex == 1) ? 0 : nowSelectTitle.id,1);
        }
    }

    // 页签按钮
    private void tagListClick(EventContext obj)
    {
        // Switching tabs resets the selection to the first row.
        nowSelectIndex = 0;
        updateTitleMessage();
    }

    // 更新称号列表
    private void updateTitleMessage()
    {
        // Clears the list selection, sets the row count for the active tab, then clicks the
        // remembered row so the detail panel refreshes. Nothing is clicked when that index is not
        // below the item count, so an empty list leaves the panel as it was.
        titleView.m_list_title.SelectNone();
        if (titleView.m_tagCut.selectedIndex == 0)
        {
            titleView.m_list_title.numItems = alreadyOwnedConfigTitleList.Count;
            if (nowSelectIndex < alreadyOwnedConfigTitleList.Count)
            {
                titleView.m_list_title.GetChildAt(nowSelectIndex).onClick.Call();
            }
        }
        else
        {
            titleView.m_list_title.numItems = configTitleVOList.Count;
            if (nowSelectIndex < configTitleVOList.Count) {
                titleView.m_list_title.GetChildAt(nowSelectIndex).onClick.Call();
            }
        }
    }

    public void UpdateView()
    {
        // The dictionary is read again on every call, so the owned list follows the latest player
        // data.
        titleDic = PlayerModel.Ins.TitleDic;
        if (titleDic.Count > 0)
        {
            alreadyOwnedConfigTitleList.Clear();
            foreach (var item in titleDic)
            {
                var configTitleVO = ConfigTitleMgr.Ins.getVO(item.Key);
                if (configTitleVO != null)
                {
                    alreadyOwnedConfigTitleList.Add(configTitleVO);
                }

            }
        }
        else
        {
            alreadyOwnedConfigTitleList.Clear();
        }
        updateTitleMessage();    
    }

    public override void AddListener()
    {
        base.AddListener();
        // Rebuilds the list each time the player's titles change.
        EventDispatcher.AddEventListener(EventID.Role_TitleUpdate,UpdateView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.Role_TitleUpdate, UpdateView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (petModel == null)
        {
            petModel = AddAnimator((uint)ThingMgr.gRole.getPlayerAnimationId(), titleView.m_petModel);
        }
        else
        {
            petModel.SetAnimation((uint)ThingMgr.gRole.getPlayerAnimationId());
        }
        titleView.m_txt_name.text = PlayerModel.Ins.PlayerData.RoleName;
        UpdateView();
        // With no owned titles but some configured ones, the second tab is clicked so the window
        // opens on the full list.
        if (alreadyOwnedConfigTitleList.Count<= 0)
        {
            if (configTitleVOList.Count > 0)
            {
                titleView.m_tagList.GetChildAt(1).onClick.Call();
            }
        }

    }

    // 关闭页面
    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<TitleWindow>();
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    public override void Close()
    {
        base.Close();
        // Stops the countdown so it does not keep updating a closed window.
        if (fixedTimee != null)
        {
            fixedTimee.Stop();
            fixedTimee = null;
        }
    }
}
