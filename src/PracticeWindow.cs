/*
 * Runs the cultivation window for the role tab and the pet tab. Page data from the server arrives
 * through Show or the Role_PracticeUpdate event. updateAttriShow then regroups it by effect type
 * and addition type, sums the configured bonuses and refreshes the views. updateViewShow selects
 * the current tab's entries and replays a click on the remembered row, which fills the progress
 * bar, stars, attributes and materials. Upgrade buttons send ReqPracticeLvUp. A breakthrough
 * acknowledgement starts a short countdown before the display refreshes. lastTimeSelectData holds
 * the previous selection so the next refresh can tell whether the same row advanced.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Public;
using UI_RoleAttributes;
using UnityEngine;
using Zero;
using BrinoVex;

public class PracticeWindow : UIBaseViewMode
{
    /// <summary>
    /// 主界面
    /// </summary>
    private UI_PracticeWindow window;

    /// <summary>
    /// 宠物挂点
    /// </summary>
    private UIModel petModel;

    /// <summary>
    /// 该层所有修炼数据的字典表
    /// </summary>
    private Dictionary<int, Dictionary<int, PBPracticeInfo>> pbPracticeDic;

    /// <summary>
    /// 当前选择人物还是宠物的修炼数据
    /// </summary>
    private Dictionary<int, PBPracticeInfo> nowSelectTypeDic;

    /// <summary>
    /// 所有属性加成
    /// </summary>
    private Dictionary<int, Dictionary<int, int>> nowAllAttriDic = new Dictionary<int, Dictionary<int, int>>();

    /// <summary>
    /// 当前修炼的数据
    /// </summary>
    private ConfigPracticeVO nowPractice;

    /// <summary>
    /// 当前修炼的实时信息
    /// </summary>
    private PBPracticeInfo nowPBPracticeInfo;

    /// <summary>
    /// 人物和宠物的属性列表
    /// </summary>
    private Dictionary<int, List<List<int>>> AllAttriDic;

    private List<List<int>> allAttriDicList;

    /// <summary>
    /// 当前修炼项的星级列表
    /// </summary>
    private List<ConfigPracticeVO> nowLevelSmallList;

    /// <summary>
    /// Item id of the chosen feeding material, taken from column 0 of CultivationexeDaoju. It is
    /// sent with level-up requests and used as the key into Cultivationexe.
    /// </summary>
    [GCIgnore]
    private int nowSelectMater;

    /// <summary>
    /// Coin cost computed by judgeOnKeyUpgradeCon; shown in the confirm dialog and reset to 0 once
    /// the one-key request is sent.
    /// </summary>
    [GCIgnore]
    private int nowOnKeyUpgradeCon;

    /// <summary>
    /// Sum of the config levels of all practice entries; divided down into the m_isLevel controller
    /// state in calculateViewShow.
    /// </summary>
    [GCIgnore]
    private int nowAllLevel;

    /// <summary>
    /// 当前选择属性项
    /// </summary>
    private int nowSelectIndex;

    /// <summary>
    /// 当前选择物品项
    /// </summary>
    private int nowSelectMaterIndex;

    /// <summary>
    /// 修炼前列表
    /// </summary>
    private List<List<int>> CultivationexeList;

    /// <summary>
    /// 服务器返回的信息
    /// </summary>
    private AckPracticePage practiceInfo;

    private UI_PracticeChoose practiceChoose;

    /// <summary>
    /// 上一次的界面选择
    /// </summary>
    private int lastTimeId;

    /// <summary>
    /// 上一次选择的界面数据
    /// </summary>
    private List<int> lastTimeSelectData;

    /// <summary>
    /// 计时器
    /// </summary>
    private FixedTimer fixedTimee;

    /// <summary>
    /// Ticks left before a breakthrough result is applied; set to 2 on each acknowledgement.
    /// </summary>
    private int fixedTimeNum;

    //突破返回信息
    private AckPracticeLvUp ackPracticeLvUp;

    private UI_PracticeView practiceView;

    public override string name => "PracticeWindow";

    public override string Package => "UI_RoleAttributes";

    /// <summary>
    /// Builds a new list on every read.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    /// <summary>
    /// Must run before Show or UpdateView, because those rely on practiceView, pbPracticeDic and
    /// lastTimeSelectData created here.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_PracticeWindow>();
        practiceView = window.m_PracticeView;
        pbPracticeDic = new Dictionary<int, Dictionary<int, PBPracticeInfo>>();

        AllAttriDic = ConfigPracticeMgr.Ins.getAtttriDic();

        CultivationexeList = ConfigAllControlMgr.Ins.getCultivationexeList();

        lastTimeSelectData = new List<int>();

        practiceChoose = window.m_practiceChoose;
        practiceChoose.m_closeButton.onClick.Add(chooseCloseButton);
        practiceChoose.m_refuseButton.onClick.Add(refuseButtonClick);
        practiceChoose.m_affirmButton.onClick.Add(affirmButtonClick);

        window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);

        practiceView.m_theKeyToUpgradeButton.onClick.Add(theKeyToUpgradeButtonClick);
        practiceView.m_upgradeButton.onClick.Add(upgradeButtonClick);


        // Setting numItems on these lists later is what calls these renderers.
        practiceView.m_attriList.itemRenderer = attriListRenderer;
        practiceView.m_attriSelectList.itemRenderer = attriSelectListRenderer;
        practiceView.m_starList.itemRenderer = starListRenderer;

        window.m_tipsButton.onClick.Add(tipsBtnClick);
        window.m_tagList.onClickItem.Add(tagListClick);

        window.m_roleAttriTitleList.itemRenderer = RoleAttriTitleListRender;
        window.m_petAttriTitleList.itemRenderer = PetAttriTitleListRender;

    }

    private void tipsBtnClick()
    {
        TipsMgr.Ins.OpenPopup(50, PopupViewType.HelpTips, TipsType.NormalItem);
    }


    /// <summary>
    /// Keeps nowSelectIndex, so the same row position is selected in the newly shown tab.
    /// </summary>
    private void tagListClick()
    {
        updateViewShow();
    }

    /// <summary>
    /// Label is the attribute name plus the summed role bonus, or 0 when no entry adds to it;
    /// data[1] == 0 appends a percent sign. For example, a summed bonus of 12 with data[1] == 0
    /// shows the name followed by "12%".
    /// </summary>
    private void RoleAttriTitleListRender(int index, GObject obj)
    {
        var data = AllAttriDic[1][index];
        UI_attriTitleButton button = obj as UI_attriTitleButton;
        if (data != null && data.Count > 1)
        {
            if (nowAllAttriDic.ContainsKey(1) && nowAllAttriDic[1].ContainsKey(data[0]))
            {
                if (data[1] == 0)
                {
                    button.m_name.text = ConfingAttrTranslationMgr.Ins.getAttriName(data[0]) +
                                         nowAllAttriDic[1][data[0]] + "%";
                }
                else
                {
                    button.m_name.text =
                        ConfingAttrTranslationMgr.Ins.getAttriName(data[0]) + nowAllAttriDic[1][data[0]];
                }
            }
            else
            {
                if (data[1] == 0)
                {
                    button.m_name.text = ConfingAttrTranslationMgr.Ins.getAttriName(data[0]) + 0 + "%";
                }
                else
                {
                    button.m_name.text = ConfingAttrTranslationMgr.Ins.getAttriName(data[0]) + 0;
                }
            }
        }
    }

    /// <summary>
    /// Same as the role title renderer, but reads effect type 2 for both the config list and the
    /// summed bonuses.
    /// </summary>
    private void PetAttriTitleListRender(int index, GObject obj)
    {
        var data = AllAttriDic[2][index];
        UI_attriTitleButton button = obj as UI_attriTitleButton;
        if (data != null && data.Count > 1)
        {
            if (nowAllAttriDic.ContainsKey(2) && nowAllAttriDic[2].ContainsKey(data[0]))
            {
                if (data[1] == 0)
                {
                    button.m_name.text = ConfingAttrTranslationMgr.Ins.getAttriName(data[0]) +
                                         nowAllAttriDic[2][data[0]] + "%";
                }
                else
                {
                    button.m_name.text =
                        ConfingAttrTranslationMgr.Ins.getAttriName(data[0]) + nowAllAttriDic[2][data[0]];
                }
            }
            else
            {
                if (data[1] == 0)
                {
                    button.m_name.text = ConfingAttrTranslationMgr.Ins.getAttriName(data[0]) + 0 + "%";
                }
                else
                {
                    button.m_name.text = ConfingAttrTranslationMgr.Ins.getAttriName(data[0]) + 0;
                }
            }
        }
    }


    /// <summary>
    /// Disables the upgrade button and defers the refresh until the countdown finishes. The timer
    /// is created on first use and restarted afterwards, using fixedTimeNum ticks at a 1.0f
    /// interval. The shake transition plays during the wait.
    /// </summary>
    private void BreakStateUpdate(AckPracticeLvUp data)
    {
        practiceView.m_upgradeButton.enabled = false;
        ackPracticeLvUp = data;
        fixedTimeNum = 2;
        if (fixedTimee == null)
        {
            fixedTimee = ZeroTimerManager.Ins.StartRepeatFixTimer(fixedTimeNum, 1.0f, TimeDownCallBack);
        }
        else
        {
            fixedTimee.Start(fixedTimeNum);
        }

        window.m_shakeShow.Play();
    }


    /// <summary>
    /// Each tick decrements the counter. At zero the timer is stopped and dropped so the next
    /// breakthrough creates a new one. A nonzero ack code is reported as an error tip. The view
    /// refreshes only if page data exists, using the page that UpdateView stored without
    /// displaying.
    /// </summary>
    private void TimeDownCallBack(FixedTimer timer)
    {
        fixedTimeNum--;
        if (fixedTimeNum <= 0)
        {
            if (fixedTimee != null)
            {
                fixedTimee.Stop();
                fixedTimee = null;
            }

            if (ackPracticeLvUp != null && ackPracticeLvUp.Code != 0)
            {
                TipsMgr.Ins.ShowErrorTips(ackPracticeLvUp.Code);
            }

            if (practiceInfo != null)
            {
                practiceView.m_upgradeButton.enabled = true;
                updateAttriShow();
            }
        }
    }


    /// <summary>
    /// The page is stored even when IsBreach is set. In that case the display is left for
    /// TimeDownCallBack, so the breakthrough result appears after the countdown.
    /// </summary>
    public void UpdateView(AckPracticePage info)
    {
        practiceInfo = info;
        if (practiceInfo == null)
            return;

        if (!info.IsBreach)
        {
            updateAttriShow();
        }
    }

    /// <summary>
    /// 运算人物加宠物的属性
    /// </summary>
    private void updateAttriShow()
    {
        // Totals are rebuilt on each call so repeated pages do not add up twice.
        nowAllLevel = 0;
        nowAllAttriDic.Clear();
        foreach (var data in practiceInfo.Infos)
        {
            if (pbPracticeDic.ContainsKey(data.EffectType))
            {
                pbPracticeDic[data.EffectType][data.Additiontype] = data;
            }
            else
            {
                pbPracticeDic[data.EffectType] = new Dictionary<int, PBPracticeInfo>();
                pbPracticeDic[data.EffectType][data.Additiontype] = data;
            }

            // An entry whose config is missing is still stored in pbPracticeDic but adds no level
            // and no bonus.
            ConfigPracticeVO practiceTemp = ConfigPracticeMgr.Ins.getVO(data.ConfigId);
            if (practiceTemp != null)
            {
                nowAllLevel += practiceTemp.level;
                if (nowAllAttriDic.ContainsKey(data.EffectType))
                {
                    // Each attribute row is [attribute id, value]. For example, configs giving
                    // [[5,10]] and [[5,4],[6,2]] to effect type 1 produce {5:14, 6:2}.
                    for (int i = 0; i < practiceTemp.attribute.Count; i++)
                    {
                        var attriTemp = practiceTemp.attribute[i];
                        if (nowAllAttriDic[data.EffectType].ContainsKey(attriTemp[0]))
                        {
                            nowAllAttriDic[data.EffectType][attriTemp[0]] += attriTemp[1];
                        }
                        else
                        {
                            nowAllAttriDic[data.EffectType][attriTemp[0]] = attriTemp[1];
                        }
                    }
                }
                else
                {
                    nowAllAttriDic[data.EffectType] = new Dictionary<int, int>();
                    for (int i = 0; i < practiceTemp.attribute.Count; i++)
                    {
                        var attriTemp = practiceTemp.attribute[i];
                        nowAllAttriDic[data.EffectType][attriTemp[0]] = attriTemp[1];
                    }
                }
            }
        }

        // Row detail refreshes first, then the level controller and the title lists that read the
        // new totals.
        updateViewShow();
        calculateViewShow();
    }

    /// <summary>
    /// 更新页面显示  选择人物还是宠物的
    /// </summary>
    private void updateViewShow()
    {
        // If the tab's effect type has no data, nowSelectTypeDic keeps whatever it held before.
        if (window.m_tagCon.selectedIndex == 0)
        {
            if (pbPracticeDic.ContainsKey(1))
            {
                nowSelectTypeDic = pbPracticeDic[1];
            }
        }
        else
        {
            if (pbPracticeDic.ContainsKey(2))
            {
                nowSelectTypeDic = pbPracticeDic[2];
            }
        }

        if (nowSelectTypeDic != null)
        {
            practiceView.m_attriList.numItems = nowSelectTypeDic.Count;
            // Replays a click on the remembered row to refresh its detail, but only when that row
            // exists in the current tab.
            if (nowSelectTypeDic.Count > nowSelectIndex)
            {
                practiceView.m_attriList.GetChildAt(nowSelectIndex).onClick.Call();
            }
        }
    }

    /// <summary>
    /// 计算该人物和宠物的具体计算和显示
    /// </summary>
    private void calculateViewShow()
    {
        // Integer division. With 95 practice entries the divisor is 95 / 10 + 1 = 10, so a total
        // level of 37 selects state 3.
        window.m_isLevel.selectedIndex =
            nowAllLevel / (ConfigPracticeMgr.Ins.getAllPracticeListCount() / 10 + 1);
        window.m_roleAttriTitleList.numItems = AllAttriDic[1].Count;
        window.m_petAttriTitleList.numItems = AllAttriDic[2].Count;
    }

    /// <summary>
    /// Shows a confirm dialog carrying the cost computed by judgeOnKeyUpgradeCon; the request uses
    /// the one-key flag and material id 0.
    /// </summary>
    private void theKeyToUpgradeButtonClick()
    {
        if (nowPractice != null)
        {
            TipsMgr.Ins.OpenNoticeConfirmWindow(900012,
                () =>
                {
                    ProxyMgr.Ins.loginProxy.ReqPracticeLvUp(true, false, 0, nowPractice.id);
                    nowOnKeyUpgradeCon = 0;
                }, null, nowOnKeyUpgradeCon);
        }
    }

    /// <summary>
    /// 判断一键秘功需要多少精力
    /// </summary>
    private void judgeOnKeyUpgradeCon()
    {
        // Estimates how much exp the bag can supply toward the current level and what the one-key
        // upgrade costs, then enables or disables its button.
        if (nowPractice != null && nowPBPracticeInfo != null)
        {
            int exp = 0;
            // Exp still missing before the level is full.
            int NumExe = nowPractice.upneedexe - nowPBPracticeInfo.Exp;
            for (int i = 0; i < CultivationexeList.Count; i++)
            {
                var list = CultivationexeList[i];

                int count = (int)BagModel.Ins.GetBagItemCount(list[0]);
                // Items are used in list order. The first kind that can cover the remainder uses
                // only the count it needs, rounded up. For example, needing 260 with 100 already
                // gathered and 50 exp per item gives 160 / 50 = 3 remainder 10, so 4 items and exp
                // 300. If no kind covers it, exp is the full bag total.
                if (exp + count * list[1] >= NumExe)
                {
                    var daoNum = 0; //需要多少道具
                    daoNum = (NumExe - exp) / list[1];


                    var remainder = (NumExe - exp) % list[1];
                    if (remainder > 0)
                        ++daoNum;
                    exp += daoNum * list[1];


                    break;
                }
                else
                {
                    exp += count * list[1];
                }
            }

            // Less than one CultivationLevelupEXE unit disables the button and returns before the
            // cost is updated.
            if (exp < ConfigAllControlVO.CultivationLevelupEXE)
            {
                practiceView.m_theKeyToUpgradeButton.enabled = false;
                return;
            }
            else
            {
                // Enabled only when the coin count is strictly greater than upgrade_money[0].
                if (BagModel.Ins.GetBagItemCount(ConfigDefinitionVO.stone_coin) > nowPractice.upgrade_money[0])
                {
                    practiceView.m_theKeyToUpgradeButton.enabled = true;
                }
                else
                {
                    practiceView.m_theKeyToUpgradeButton.enabled = false;
                }
            }

            // Integer division by exp unit. For example, exp 300 with a unit of 100 and
            // upgrade_money[0] of 5 costs 15.
            nowOnKeyUpgradeCon = (exp / ConfigAllControlVO.CultivationLevelupEXE) * nowPractice.upgrade_money[0];
        }
    }

    /// <summary>
    /// 视图进阶
    /// </summary>
    private void upgradeButtonClick()
    {
        openSelectView();
    }

    /// <summary>
    /// 打开进阶选择界面
    /// </summary>
    private void openSelectView()
    {
        // With full exp this is a breakthrough. It shows the choice panel when a success item is
        // configured and the probability is below 100, otherwise it sends the request directly.
        // With exp not yet full, the selected material is fed in, after a confirmation when one
        // item gives more exp than is still needed (for example, 30 missing and 50 per item).
        if (nowPractice != null && nowPBPracticeInfo != null)
        {
            if (nowPBPracticeInfo.Exp >= nowPractice.upneedexe)
            {
                if (nowPractice.successProp.Count > 0 && nowPractice.success_probability < 100)
                {
                    // successProp is [item id, required count].
                    CommonConfigItemData materialItem = new CommonConfigItemData()
                        .Creation(nowPractice.successProp[0], 0,
                            (int)BagModel.Ins.GetBagItemCount(
                                nowPractice.successProp[0]),
                            nowPractice.successProp[1], 0, true, false);
                    setItemData(practiceChoose.m_itemButton, materialItem);
                    window.m_isShowSelect.selectedIndex = 1;
                }
                else
                {
                    window.m_isShowSelect.selectedIndex = 0;
                    ProxyMgr.Ins.loginProxy.ReqPracticeLvUp(false, false, 0, nowPractice.id);
                }
            }
            else
            {
                if (nowPractice.upneedexe - nowPBPracticeInfo.Exp < ConfigAllControlVO.Cultivationexe[nowSelectMater])
                {
                    TipsMgr.Ins.OpenNoticeConfirmWindow(900016,
                        () => { ProxyMgr.Ins.loginProxy.ReqPracticeLvUp(false, false, nowSelectMater, nowPractice.id); }
                    );
                }
                else
                {
                    ProxyMgr.Ins.loginProxy.ReqPracticeLvUp(false, false, nowSelectMater, nowPractice.id);
                }
            }
        }
    }

    /// <summary>
    /// 修炼属性列表
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void attriListRenderer(int index, GObject obj)
    {
        // Row index maps to key index + 1, so the rows assume Additiontype keys run from 1 to
        // Count. button.data is only set when that key exists, and the click handler reads it.
        UI_attriTotalButton button = obj as UI_attriTotalButton;

        if (nowSelectTypeDic.ContainsKey(index + 1))
        {
            var data = nowSelectTypeDic[index + 1];
            var practice = ConfigPracticeMgr.Ins.getVO(data.ConfigId);
            if (practice != null)
            {
                button.m_attriName.text = FGUIUtils.FormatStringByLangID(practice.typename);
                UI_ItemPublicFrame itemPublicFrame = button.m_itemPublic as UI_ItemPublicFrame;
                itemPublicFrame.m_itemIcon.url =
                    FGUIUtils.GetLoaderUrl("UI_RoleAttributes", practice.typeimage);
                itemPublicFrame.m_isMaxCount.selectedIndex = 1;
                itemPublicFrame.m_num.SetVar("num", practice.level.ToString())
                    .SetVar("MaxNum",
                        ConfigPracticeMgr.Ins.getMaxLevel(window.m_tagCon.selectedIndex + 1, data.Additiontype)
                            .ToString()
                    )
                    .FlushVars();
            }

            button.data = index;
        }

        button.onClick.Add(attriListRenderClick);
    }

    private void attriListRenderClick(EventContext obj)
    {
        // Selects the row, loads its config and star list, and refreshes progress, attributes,
        // stars and materials.
        nowSelectIndex = (int)((obj.sender as GObject).data);
        if (nowSelectTypeDic != null)
        {
            nowPBPracticeInfo = nowSelectTypeDic[nowSelectIndex + 1];
            if (nowPBPracticeInfo != null)
            {
                nowPractice = ConfigPracticeMgr.Ins.getVO(nowPBPracticeInfo.ConfigId);
                nowLevelSmallList = ConfigPracticeMgr.Ins.getNowLevleStallList(nowPBPracticeInfo.EffectType,
                    nowPBPracticeInfo.Additiontype);
                if (nowPractice != null)
                {
                    practiceView.m_attriSelectList.numItems = nowPractice.attribute.Count;


                    practiceView.m_levelScheduleButton.max = nowPractice.upneedexe;

                    // Tweens only when a full snapshot exists for the same tab and row and exp
                    // grew. For example, 40 rising to 70 animates over 0.25 s, while a drop to 0
                    // after leveling sets the value directly.
                    if (lastTimeSelectData.Count > 3)
                    {
                        if (lastTimeSelectData[0] == window.m_tagCon.selectedIndex + 1 &&
                            nowSelectIndex == lastTimeSelectData[1])
                        {
                            if (nowPBPracticeInfo.Exp > lastTimeSelectData[3])
                            {
                                practiceView.m_levelScheduleButton.TweenValue(nowPBPracticeInfo.Exp, 0.25f);
                            }
                            else
                            {
                                practiceView.m_levelScheduleButton.value = nowPBPracticeInfo.Exp;
                            }
                        }
                        else
                        {
                            practiceView.m_levelScheduleButton.value = nowPBPracticeInfo.Exp;
                        }
                    }
                    else
                    {
                        practiceView.m_levelScheduleButton.value = nowPBPracticeInfo.Exp;
                    }

                    showItemList();
                }

                // The star renderer runs here, before the snapshot below is replaced, so it
                // compares against the previous selection.
                practiceView.m_starList.numItems = nowLevelSmallList.Count;


                lastTimeSelectData.Clear();
                lastTimeSelectData.Add(window.m_tagCon.selectedIndex + 1);
                lastTimeSelectData.Add(nowSelectIndex);
                lastTimeSelectData.Add(nowPBPracticeInfo.ConfigId);
                lastTimeSelectData.Add(nowPBPracticeInfo.Exp);
            }
        }
    }

    /// <summary>
    /// 选中修炼属性项的属性列表
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void attriSelectListRenderer(int index, GObject obj)
    {
        UI_attriButton button = obj as UI_attriButton;

        // Here the percent flag is data[2] == 0, read only when a third value exists; the title
        // lists use data[1] instead.
        if (index < nowPractice.attribute.Count)
        {
            var data = nowPractice.attribute[index];
            if (data != null)
            {
                button.m_attriName.text = ConfingAttrTranslationMgr.Ins.getAttriName(data[0]);
                if (data.Count > 2 && data[2] == 0)
                {
                    button.m_attriValue.text = data[1] + "%";
                }
                else
                {
                    button.m_attriValue.text = data[1].ToString();
                }

                FGUIUtils.SetSignTipsDec(ConfingAttrTranslationMgr.Ins.getShowDecAttri(data[0]), obj);
            }
        }
    }

    private void starListRenderer(int index, GObject obj)
    {
        UI_starButton button = obj as UI_starButton;
        // A star is lit when its level is at or below the current level. The open effect plays
        // only for lit stars whose id exceeds the previous snapshot's ConfigId on the same tab and
        // row, so only newly reached stars animate.
        if (nowLevelSmallList != null && nowPractice != null)
        {
            var data = nowLevelSmallList[index];
            if (data.level <= nowPractice.level)
            {
                button.m_isOpen.selectedIndex = 1;
            }
            else
            {
                button.m_isOpen.selectedIndex = 0;
            }

            if (lastTimeSelectData.Count > 2 &&
                lastTimeSelectData[0] == window.m_tagCon.selectedIndex + 1 &&
                nowSelectIndex == lastTimeSelectData[1] && data.id > lastTimeSelectData[2] &&
                button.m_isOpen.selectedIndex == 1)
            {
                button.m_openEffect.Play();
            }
        }
    }

    /// <summary>
    /// Each subscription here is matched in RemoveListener; BagList_Update re-runs showItemList so
    /// counts and cost colors follow bag changes.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckPracticePage>(EventID.Role_PracticeUpdate, UpdateView);
        EventDispatcher.AddEventListener<AckPracticeLvUp>(EventID.Role_PracticeUpdate_Break, BreakStateUpdate);
        EventDispatcher.AddEventListener(EventID.BagList_Update, showItemList);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckPracticePage>(EventID.Role_PracticeUpdate, UpdateView);
        EventDispatcher.RemoveEventListener<AckPracticeLvUp>(EventID.Role_PracticeUpdate_Break, BreakStateUpdate);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, showItemList);
    }

    /// <summary>
    /// 进阶物品显示
    /// </summary>
    private void showItemList()
    {
        // Switches between breakthrough mode (exp full) and feeding mode, then sets the material
        // flag and the minimum-item slot for either mode.
        if (nowPractice != null && nowPBPracticeInfo != null)
        {
            if (nowPBPracticeInfo.Exp >= nowPractice.upneedexe)
            {
                practiceView.m_theKeyToUpgradeButton.visible = false;

                practiceView.m_levelScheduleButton.m_isBreak.selectedIndex = 1;
                practiceView.m_levelScheduleButton.m_breathe.Play();

                // upgrade_stuff is [item id, required count], shown in one slot when configured.
                var materialTemp = nowPractice.upgrade_stuff;


                practiceView.m_isBreakthrough.selectedIndex = 1;
                practiceView.m_upgradeMaterListTwo.itemRenderer = (index, obj) =>
                {
                    CommonConfigItemData materialItem = new CommonConfigItemData()
                        .Creation(nowPractice.upgrade_stuff[0], 0,
                            (int)BagModel.Ins.GetBagItemCount(
                                nowPractice.upgrade_stuff[0]),
                            nowPractice.upgrade_stuff[1], 0, true, false);
                    setItemData(obj, materialItem);
                };
                if (materialTemp != null && materialTemp.Count > 0)
                {
                    practiceView.m_upgradeMaterListTwo.numItems = 1;
                }
                else
                {
                    practiceView.m_upgradeMaterListTwo.numItems = 0;
                }

                // Breakthrough coin cost is upgrade_money[1], shown in red when the bag holds
                // less.
                if (nowPractice.upgrade_money.Count > 1)
                {
                    practiceView.m_resourceExp.icon = FGUIUtils.GetCoinUrl(ConfigDefinitionVO.stone_coin);
                    practiceView.m_resourceExp.title = nowPractice.upgrade_money[1].ToString();
                    if (BagModel.Ins.GetBagItemCount(ConfigDefinitionVO.stone_coin) < nowPractice.upgrade_money[1])
                    {
                        practiceView.m_resourceExp.titleColor = new Color((float)(255 / 255.0), 0, 0);
                    }
                    else
                    {
                        practiceView.m_resourceExp.titleColor = new Color(0, 0, 0);
                    }

                    practiceView.m_resourceExp.visible = true;
                }
                else
                {
                    practiceView.m_resourceExp.visible = false;
                }

                practiceView.m_successRate.SetVar("num", nowPractice.success_probability.ToString()).FlushVars();
            }
            else
            {
                practiceView.m_isBreakthrough.selectedIndex = 0;
                practiceView.m_levelScheduleButton.m_breathe.Stop();
                practiceView.m_levelScheduleButton.m_isBreak.selectedIndex = 0;
                practiceView.m_theKeyToUpgradeButton.visible = true;

                // Three feeding slots come from CultivationexeDaoju rows, with columns 0, 1 and 2
                // passed to the item data.
                var List = ConfigAllControlVO.CultivationexeDaoju;

                practiceView.m_upgradeMaterList.itemRenderer = (index, obj) =>
                {
                    CommonConfigItemData materialItem = new CommonConfigItemData()
                        .Creation(List[index, 0], 0, (int)BagModel.Ins.GetBagItemCount(List[index, 0]),
                            List[index, 1], List[index, 2], false, true);
                    setItemData(obj, materialItem);
                    obj.data = index;
                    obj.onClick.Add(upgradeMaterListClick);
                };
                practiceView.m_upgradeMaterList.numItems = 3;


                // Replays a click on the remembered slot so nowSelectMater and the coin cost are
                // refreshed.
                if (practiceView.m_upgradeMaterList.numItems > nowSelectMaterIndex)
                {
                    practiceView.m_upgradeMaterList.GetChildAt(nowSelectMaterIndex).onClick.Call();
                }

                practiceView.m_successRate.SetVar("num", 100 + "").FlushVars();


                // Runs after the slot click so the one-key button state uses current bag counts.
                judgeOnKeyUpgradeCon();
            }

            // State 1 when neither breakthrough items nor coins are configured.
            if (nowPractice.upgrade_stuff.Count <= 0
                &&
                nowPractice.upgrade_money.Count <= 0)
            {
                practiceView.m_isMaterials.selectedIndex = 1;
            }
            else
            {
                practiceView.m_isMaterials.selectedIndex = 0;
            }


            // Shows the success item whenever one is configured, in either mode.
            if (nowPractice.successProp.Count > 0)
            {
                CommonConfigItemData materialItem = new CommonConfigItemData()
                    .Creation(nowPractice.successProp[0], 0,
                        (int)BagModel.Ins.GetBagItemCount(
                            nowPractice.successProp[0])
                        , nowPractice.successProp[1], 0, true, false);
                setItemData(window.m_minimumItem, materialItem);
                window.m_minimumItem.visible = true;
            }
            else
            {
                window.m_minimumItem.visible = false;
            }
        }
    }

    private void upgradeMaterListClick(EventContext obj)
    {
        // Stores the slot index so later refreshes reselect it. A non-positive item id returns
        // early and leaves the cost display unchanged.
        var List = ConfigAllControlVO.CultivationexeDaoju;

        var index = (int)((obj.sender as GObject).data);
        nowSelectMaterIndex = index;

        nowSelectMater = List[index, 0];
        if (nowSelectMater <= 0)
        {
            return;
        }

        if (nowPractice.upgrade_money.Count > 0)
        {
            practiceView.m_resourceExp.icon = FGUIUtils.GetCoinUrl(ConfigDefinitionVO.stone_coin);
            // Cost is (exp per item / exp unit) * upgrade_money[0]. For example, 500 / 100 * 20
            // gives 100. The comparison below parses this text back into a number.
            practiceView.m_resourceExp.title =
                ((ConfigAllControlVO.Cultivationexe[nowSelectMater] / ConfigAllControlVO.CultivationLevelupEXE) *
                 nowPractice.upgrade_money[0])
                .ToString();

            if (BagModel.Ins.GetBagItemCount(ConfigDefinitionVO.stone_coin) <
                int.Parse(practiceView.m_resourceExp.title))
            {
                practiceView.m_resourceExp.titleColor = new Color((float)(255 / 255.0), 0, 0);
            }
            else
            {
                practiceView.m_resourceExp.titleColor = new Color(0, 0, 0);
            }

            practiceView.m_resourceExp.visible = true;
        }
        else
        {
            practiceView.m_resourceExp.visible = false;
        }
    }

    public override void Show(params object[] data)
    {
        // Resets the row, slot and snapshot so the first refresh neither tweens nor plays star
        // effects.
        base.Show(data);
        practiceView.m_upgradeButton.enabled = true;
        nowSelectIndex = 0;
        nowSelectMaterIndex = 0;
        lastTimeSelectData.Clear();

        if (data != null && data.Length > 0 && data[0] is AckPracticePage)
        {
            practiceInfo = data[0] as AckPracticePage;
            UpdateView(practiceInfo);
        }

        // The model is created once and then only has its animation switched on later shows.
        if (petModel == null)
        {
            petModel = AddAnimator((uint)ThingMgr.gRole.getPlayerAnimationId(), window.m_petModel);
        }
        else
        {
            petModel.SetAnimation((uint)ThingMgr.gRole.getPlayerAnimationId(), true);
        }
    }

    /// <summary>
    /// Hides the choice panel without sending a request.
    /// </summary>
    private void chooseCloseButton()
    {
        window.m_isShowSelect.selectedIndex = 0;
    }

    /// <summary>
    /// 拒绝按钮
    /// </summary>
    private void refuseButtonClick()
    {
        if (nowPractice != null)
        {
            ProxyMgr.Ins.loginProxy.ReqPracticeLvUp(false, false, nowSelectMater, nowPractice.id);

            window.m_isShowSelect.selectedIndex = 0;
        }
    }

    private void affirmButtonClick()
    {
        if (nowPractice != null)
        {
            ProxyMgr.Ins.loginProxy.ReqPracticeLvUp(false, true, nowSelectMater, nowPractice.id);
            window.m_isShowSelect.selectedIndex = 0;
        }
    }

    private void closeButtonClick()
    {
        WindowManager.Instance.Close<PracticeWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
        // Stopping here drops any pending breakthrough refresh; the next acknowledgement creates a
        // new timer.
        if (fixedTimee != null)
        {
            fixedTimee.Stop();
            fixedTimee = null;
        }
    }
}
