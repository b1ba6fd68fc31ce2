/*
 * Shows the character-creation screen, where a row of "playerN" slots shows role models and a
 * large portrait plays the chosen role's Spine animation. Init builds three dictionaries keyed by
 * slot name from the configured player models, and OnClickModel reads them when a
 * ROLE_SELECT_MODEL event names a slot. The chosen model's first colour id becomes curAniId, which
 * OnClickGo passes to CreateDetailedNewWindow before closing this window.
 */
using System.Collections.Generic;
using UnityEngine;
using ILGame;
using BrinoVex;
using Spine;
using System;
using FairyGUI;

public class CreateNewWindow : UIBaseViewMode
{
    UI_CreateRole.UI_CreateNewWindow window;
    public override string name => "CreateNewWindow";
    public override string Package => "UI_CreateRole";
    public override List<string> DependPackageList
    {
        get
        {
            List<string> res = new List<string>();
            res.Add("UI_Public");
            res.Add("UI_Spine");
            return res;
        }
    }
    public override EUILiveModel UILiveModel { get => EUILiveModel.Normal; }
    private Dictionary<string, UIModel> uiModelDic = new Dictionary<string, UIModel>();
    private Dictionary<string, GComponent> uiModelComDic = new Dictionary<string, GComponent>();
    private Dictionary<string, UIModelParam> modelDataDic = new Dictionary<string, UIModelParam>();
    /// <summary>
    /// Slot name of the current choice, such as "player1"; it must match a key shared by the three
    /// dictionaries.
    /// </summary>
    string mSelectModel = "";
    /// <summary>
    /// Index into the model's colorList; it is always 0 here, so each role uses its first colour
    /// entry.
    /// </summary>
    private int indexColor = 0;
    private Vector3 addVector = Vector3.zero;
    private int curAniId = 0;

    public override void Init()
    {
        window = (UI_CreateRole.UI_CreateNewWindow)getUiWindow<UI_CreateRole.UI_CreateNewWindow>();
        window.m_goButton.onClick.Add(OnClickGo);
        if (HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge())//是否审核服
        {
            // This branch skips the selection screen: it opens the detail window with a fixed id
            // and returns, so no slots are built and cutAniEnd is never hooked.
            curAniId = 100160;
            window.m_goButton.onClick.Call();
            return;
        }
        int index = 1;
        // Slots are bound by enumeration order: the first config entry goes to child "player1",
        // the next to "player2", and so on. Calling Init twice would throw on the duplicate Add
        // keys.
        foreach (var item in HotSingleton<ConfigAllControlMgr>.Ins.PlayerModelsDic())
        {
            var pl = "player" + index;
            var com = window.GetChild(pl).asCom;
            UIModel model = AddAnimator((uint)HotSingleton<ConfigRoleModelMgr>.Ins.getRidePortrait(item.Value.colorList[indexColor]), com, item.Value);
            uiModelDic.Add(pl, model);
            uiModelComDic.Add(pl, com);
            modelDataDic.Add(pl, item.Value);
            if (Application.platform == UnityEngine.RuntimePlatform.Android && Application.identifier.Equals("com.examplestudio.game.bytedance.gamecenter"))
            {
                // On this Android package, slots 11 and 12 stay built and registered but hidden.
                if (index == 11 || index ==12)
                {
                    com.visible = false;
                }
            }
            index++;
        }
        mSelectModel = "player1";
        curAniId = modelDataDic[mSelectModel].colorList[indexColor];
        uiModelDic[mSelectModel].GetController().selectedIndex = 1;
        window.m_portraitIcon.url =HotSingleton<ConfigRoleModelMgr>.Ins.getSpine(curAniId);

 
        // The action clip plays once, then its completion callback switches the portrait to a
        // looping idle.
        Play(window.m_portraitIcon, "action", false,a=> {


            Play(window.m_portraitIcon, "idle",true);
        
        
        });

        window.m_cutAni.onPlayEnd.Add(cutAniEnd);
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<GComponent>(EventID.ROLE_SELECT_MODEL, OnClickModel);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<GComponent>(EventID.ROLE_SELECT_MODEL, OnClickModel);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Reset on every Show so a half-finished transition from an earlier visit is not left on
        // screen.
        window.m_cutAni.visible = false;
        window.m_selectRoleAniButton.visible = false;

    }

    public void OnClickModel(GComponent obj)
    {
        mSelectModel = obj.name;
        indexColor = 0;
        // Unknown slot names are ignored, though mSelectModel and indexColor have already changed.
        if (modelDataDic.ContainsKey(mSelectModel))
        {
            curAniId = modelDataDic[mSelectModel].colorList[indexColor];

            refreshModelSelectState(mSelectModel);
            window.m_selectRoleAniButton.visible = true;
       
            // Adds half the slot's size so the effect starts at the slot's centre. For example, a
            // 200×300 slot at (40, 60) starts it at (140, 210).
            addVector.Set(obj.width / 2f, obj.height/2f, 0);
            window.m_selectRoleAniButton.position = obj.position + addVector;
            window.m_selectRoleAniButton.SetPlaySettings(0, -1, 1, -1);
            window.m_cutAni.playing = true;
            // The portrait is swapped only after the 0.2-second move ends, so the new role appears
            // when the effect reaches the portrait area.
            window.m_selectRoleAniButton.TweenMove(window.m_cutAni.position, 0.2f).OnComplete(() =>
            {
                window.m_selectRoleAniButton.visible = false;
                window.m_cutAni.visible = true;
                window.m_cutAni.SetPlaySettings(0, -1, 1, -1);
                window.m_cutAni.playing = true;

                window.m_portraitIcon.url = HotSingleton<ConfigRoleModelMgr>.Ins.getSpine(curAniId);
                Play(window.m_portraitIcon, "action", false, a =>
                {


                    Play(window.m_portraitIcon, "idle", true);


                });

            });
        }
    }
    /// <summary>
    /// Called when the cut clip finishes, so the clip does not stay frozen on its last frame.
    /// </summary>
    private void cutAniEnd() 
    {
        window.m_cutAni.playing = false;
        window.m_cutAni.visible = false;
    }
    void refreshModelSelectState(string name)
    {
        // Sets the chosen slot's controller to page 1 and every other slot to page 0.
        foreach (var item in uiModelComDic)
        {
            if (item.Value.name != name && uiModelDic.ContainsKey(item.Value.name))
            {
                uiModelDic[item.Value.name].GetController().selectedIndex = 0;
            }
            else
            {
                uiModelDic[item.Value.name].GetController().selectedIndex = 1;
            }
        }
    }

    public void OnClickGo()
    {
        // The detail window opens before this one closes, so curAniId is handed over first.
        Singleton<WindowManager>.Instance.Open<CreateDetailedNewWindow>(curAniId);
        closeButtonClick();
    }
    void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<CreateNewWindow>();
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
