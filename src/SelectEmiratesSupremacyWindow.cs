/*
 * Lets the player choose one of three camps or a random camp, or replace a camp already held. Show
 * reads the page state from data[0] (0 for a first choice, 1 for a replacement), copies it into
 * both state controllers and highlights buttons through SetViewByIndex. A button click maps its
 * index to a chief id, shows that camp's text and reveals the button group. Confirm then sends the
 * chief id, or asks for confirmation first when replacing. The server reply arrives through
 * ACTIVITY_CHIEFMYINFO_UPDATE, and RefreshView moves the view to state 2 showing only the chosen
 * camp.
 */
using ProtoVO;
using System;
using System.Collections.Generic;
using System.Linq;
using UI_EmiratesSupremacy;
using UnityEngine;
using BrinoVex;

/// <summary>
/// 选择势力界面（第一次点击势力按钮自动弹出该界面）
/// </summary>
public class SelectEmiratesSupremacyWindow : ILGame.UIBaseViewMode
{
    #region m_data
    private UI_EmiratesSupremacy.UI_SelectEmiratesSupremacyWindow window;
    private List<UI_SelectCampBtn> selectBtns;
    private List<ILGame.ConfigcampNameVO> configcampNameVoList;
    /// <summary>
    /// Page state: 0 for a first choice, 1 for a replacement, 2 once the result is shown. It starts
    /// at -1 until Show or Confirm sets it.
    /// </summary>
    private int selectIndex = -1;
    /// <summary>
    /// Chief id sent by Confirm: -1 until a camp is picked, 0 for the random button, and 1 to 3 for
    /// the camp buttons.
    /// </summary>
    private int selectChiefId = -1;
    /// <summary>
    /// cmdInfo holds the server reply received in RefreshView, while localInfo is the model's copy
    /// taken at each Show.
    /// </summary>
    private AckChiefMyInfo cmdInfo;
    private AckChiefMyInfo localInfo;
    /// <summary>
    /// Rows of config id, count and bind state for the random-camp reward; link holds the item link
    /// built from them for the random tip text.
    /// </summary>
    private int[,] randomReward;
    string link = "";
    #endregion

    #region view
    public override string name { get => "SelectEmiratesSupremacyWindow"; }

    public override string Package => "UI_EmiratesSupremacy";
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }
    public override EUILayer UILayer => EUILayer.Middle;

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override void Init()
    {
        base.Init();
        InitView();
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitView()
    {
        //获取界面引用
        window = getUiWindow<UI_SelectEmiratesSupremacyWindow>();
        //数据
        InitData();
        //选择大势力
        InitBtnList();
        //按钮
        InitBtns();
        //提示
        InitTips();
    }
    void InitData()
    {
        //获取按钮列表（有序字典）
        configcampNameVoList = BrinoVex.HotSingleton<ILGame.ConfigcampNameMgr>.Ins.GetAllTab().Values.ToList();
    }
    void InitTips()
    {
    }
    void InitBtns()
    {
        //取消
        window.m_cancelBtn.onClick.Add(Cancel);
        //确认
        window.m_confirmBtn.onClick.Add(Confirm);
        //阵营列表按钮
        for (int i = 0; i < selectBtns.Count; i++)
        {
            // The list index stored in data lets SelectClick recover which button was pressed.
            selectBtns[i].data = i;
            selectBtns[i].onClick.Add(SelectClick);
        }
        //确认查看成功按钮
        window.m_confirmShowBtn.onClick.Add(CloseView);
    }

    void CloseView()
    {
        Singleton<WindowManager>.Instance.Close<SelectEmiratesSupremacyWindow>();
    }

    void SelectClick(FairyGUI.EventContext context)
    {
        int clickIndex = Convert.ToInt32((context.sender as FairyGUI.GObject).data);
        // Index 3 is the random button appended after the three camp buttons, so it maps to chief
        // id 0. Other indexes add one, so button 1 gives chief id 2.
        if (clickIndex == 3)
        {
            ChangeTips(0);
        }
        else
        {
            ChangeTips(clickIndex + 1);
        }

        ChangeButton(clickIndex);

        for (int i = 0; i < selectBtns.Count; i++)
        {
            UI_SelectCampBtn btn = selectBtns[i];
            if (clickIndex == i)
            {
                //true代表该势力被选择
                btn.m_clickFrame.visible = true;
            }
            else
            {
                //false代表该势力没被选择
                btn.m_clickFrame.visible = false;
            }
        }
    }
    void ChangeButton(int campSelecIndex)
    {
        // Show hides the button group, and it first appears here, once a camp is clicked.
        window.m_btnGroup.visible = true;
        //重置选择阵营
        if (selectIndex == 1)
        {
            // The confirm title changes only in replacement mode: picking the current camp shows
            // text 10001, and any other camp shows the replacement text formatted with
            // CampReplace.
            if (campSelecIndex + 1 == localInfo.ChiefId)
            {
                window.m_confirmBtn.title = FGUIUtils.FormatStringByLangID(10001);
            }
            else
            {
                window.m_confirmBtn.title = string.Format(FGUIUtils.GetStringByLangID(ILGame.ConfigMiscellaneousVO.CampReplaceQT, true), ILGame.ConfigMiscellaneousVO.CampReplace);
            }
        }
    }
    void ChangeTips(int chiefId)
    {
        // The -1 case clears the text without touching selectChiefId, so an earlier pick keeps its
        // value.
        if (chiefId == -1) //默认无点击任何阵营
        {
            window.m_tipsText.text = "";
        }
        else if (chiefId == 0) //点击随机阵营
        {
            selectChiefId = chiefId;

            string strID = FGUIUtils.GetStringByLangID(ILGame.ConfigMiscellaneousVO.RandomCampCopywriting, true);
            window.m_tipsText.text = string.Format(strID, link);
            window.m_tipsText.data = link;
            // The random text carries the reward link, so the link click handler is attached here
            // and removed again when a camp's own text is shown.
            window.m_tipsText.onClickLink.Add(FGUIUtils.ClickLink);
        }
        else
        {
            selectChiefId = chiefId;

            ILGame.ConfigcampNameVO vo = BrinoVex.HotSingleton<ILGame.ConfigcampNameMgr>.Ins.getVO(chiefId);
            //显示对应阵营的介绍
            window.m_tipsText.text = FGUIUtils.GetStringByLangID(vo.camppresent, true);
            window.m_tipsText.onClickLink.Remove(FGUIUtils.ClickLink);
        }
    }
    void Confirm(FairyGUI.EventContext context)
    {
        Zero.Log.Zero2($"发送过去的势力id：{selectChiefId}");
        selectIndex = window.m_campCom.m_stateCtr.selectedIndex;
        Zero.Log.Zero2($"当前页签状态:{selectIndex}");
        // A reply with a nonzero ChiefId means the choice is already done, so confirming only
        // closes the window.
        if (cmdInfo != null && cmdInfo.ChiefId != 0)
        {
            Singleton<WindowManager>.Instance.Close<SelectEmiratesSupremacyWindow>();
            return;
        }

        if (selectIndex == 0) //首次选择打开该界面
        {
            Zero.Log.Zero2("选择势力");
            BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.chiefProxy.ReqChiefChoose(selectChiefId);
        }
        else if (selectIndex == 1) //替换势力
        {
            Zero.Log.Zero2("重置势力");
            // Replacing with the camp already held sends nothing and closes. Any other camp first
            // opens notice 900018 with ChiefInitialIntegral as its parameter, and only its confirm
            // callback sends the request.
            if (localInfo.ChiefId == selectChiefId)
            {
                CloseView();
            }
            else
            {
                int reward = ILGame.ConfigMiscellaneousVO.ChiefInitialIntegral;
                BrinoVex.HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(900018, ConfirmResetCamp, Cancel, reward);
            }
        }
        else //其他情况直接关闭界面
        {
            Singleton<WindowManager>.Instance.Close<SelectEmiratesSupremacyWindow>();
        }
    }
    void Cancel()
    {
        Singleton<WindowManager>.Instance.Close<SelectEmiratesSupremacyWindow>();
    }

    void ConfirmResetCamp()
    {
        Zero.Log.Zero2("确认重置势力");
        BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.chiefProxy.ReqChiefChoose(selectChiefId);
    }

    /// <summary>
    /// 初始化阵营列表
    /// </summary>
    void InitBtnList()
    {
        selectBtns = new List<UI_SelectCampBtn>();
        // Children named camp0 to camp2 become indexes 0 to 2, and the random button is appended
        // as index 3 with its m_selcetCtr set to index 2.
        for (int i = 0; i < 3; i++)
        {
            UI_SelectCampBtn btn = window.m_campCom.GetChild("camp" + i) as UI_SelectCampBtn;
            selectBtns.Add(btn);
        }
        selectBtns.Add(window.m_campCom.m_randomCamp);
        window.m_campCom.m_randomCamp.m_selcetCtr.selectedIndex = 2;

        //初始化随机阵营奖励物品
        randomReward = ILGame.ConfigMiscellaneousVO.RandomCampReward;
        for (int i = 0; i < randomReward.GetLength(0); i++)
        {
            ILGame.BagItem item = new ILGame.BagItem();
            item.UpdateConfigId(randomReward[i, 0]);
            item.UpdateCount(randomReward[i, 1]);
            item.UpdateBindState(randomReward[i, 2]);
            // link is overwritten on each row, so it ends up holding the link of the last reward
            // row.
            link = FGUIUtils.MakeItemLink(item, "#FFFFFF");
        }
    }

    public override void AddListener()
    {
        BrinoVex.EventDispatcher.AddEventListener<ProtoVO.AckChiefMyInfo>(BrinoVex.EventID.ACTIVITY_CHIEFMYINFO_UPDATE, RefreshView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener<ProtoVO.AckChiefMyInfo>(BrinoVex.EventID.ACTIVITY_CHIEFMYINFO_UPDATE, RefreshView);
        base.RemoveListener();
    }
    /// <summary>
    /// 界面刷新（首次用户没加入阵营：select状态为0，回传加入阵营数据）
    /// </summary>
    /// <param name="obj"></param>
    void RefreshView(ProtoVO.AckChiefMyInfo obj)
    {
        Zero.Log.Zero2("数据返回");
        cmdInfo = obj;
        // The chained assignment puts the window controller, this field and the camp controller
        // all into state 2.
        window.m_stateCtr.selectedIndex = selectIndex = window.m_campCom.m_stateCtr.selectedIndex = 2;

        // Chief ids start at 1 while button indexes start at 0, so ChiefId 2 selects button 1 and
        // camp controller index 1.
        int localClickCampId = obj.ChiefId - 1;
        window.m_campCom.m_campCtr.selectedIndex = localClickCampId;
        selectBtns[localClickCampId].visible = selectBtns[localClickCampId].m_clickFrame.visible = true;

        for (int i = 0; i < selectBtns.Count; i++)
        {
            UI_SelectCampBtn btn = selectBtns[i];
            // This resets the chosen button's frame on every pass. After the loop the chosen
            // button is still visible with its frame hidden, and every other button is hidden.
            selectBtns[localClickCampId].m_clickFrame.visible = false;

            if (localClickCampId == i)
            {
                btn.m_selcetCtr.selectedIndex = 1;
            }
            else
            {
                btn.visible = false;
            }
        }
        ChangeTips(localClickCampId + 1);

        window.m_confirmBtn.title = FGUIUtils.FormatStringByLangID(10001);
    }
    #region window
    public override void Show(params object[] data)
    {
        base.Show(data);
        localInfo = HotSingleton<ChiefModel>.Ins.ackChiefMyInfo; //自己的信息
        // A null data array logs an error and calls Close; an empty array leaves selectIndex at
        // its previous value.
        if (data != null)
        {
            if (data.Length >= 1)
            {
                selectIndex = Convert.ToInt32(data[0]);
                Zero.Log.Zero2($"当前页签状态:{selectIndex}");
            }
        }
        else
        {
            Zero.Log.ZeroError("需要传参");
            Close();
        }
        for (int i = 0; i < selectBtns.Count; i++)
        {
            // Buttons are made visible again because RefreshView hides every button that was not
            // chosen.
            selectBtns[i].visible = true; //阵营按钮默认可见
        }
        //初始化stateController和确认按钮
        window.m_stateCtr.selectedIndex = window.m_campCom.m_stateCtr.selectedIndex = selectIndex;
        window.m_btnGroup.visible = false;//先隐藏，做完相应操作后显示

        SetViewByIndex();
    }
    /// <summary>
    /// 根据页签状态设置界面UI
    /// </summary>
    void SetViewByIndex()
    {
        if (selectIndex == 0) //首次
        {
            //阵营按钮不亮起
            for (int i = 0; i < selectBtns.Count; i++)
            {
                selectBtns[i].m_clickFrame.visible = false;
            }
            //选择阵营，此时没有阵营被点击到
            ChangeTips(-1);
        }
        else if (selectIndex == 1) //重置
        {
            // In replacement mode the held camp starts highlighted with its description shown.
            // This also sets selectChiefId to the held id, so picking that camp again leads
            // Confirm to close without a request.
            for (int i = 0; i < selectBtns.Count; i++)
            {
                UI_SelectCampBtn btn = selectBtns[i];
                //选中当前阵营
                if (localInfo.ChiefId - 1 == i)
                {
                    btn.m_selcetCtr.selectedIndex = 1;
                    btn.m_clickFrame.visible = true;
                    ChangeTips(localInfo.ChiefId);
                }
                else
                {
                    btn.m_clickFrame.visible = false;
                }
            }
        }
    }
    public override void Close()
    {
        base.Close();
    }
    #endregion

    #endregion
}
