/*
 * Drives the character-creation screen. It builds one animated preview per configured player model
 * and lets the player pick a model, cycle its color entry, turn it and toggle a riding state, then
 * submits the chosen model id and name. Init fills three dictionaries keyed by the same "playerN"
 * strings, and every later handler uses mSelectModel to look up all three. curAniId holds the
 * animation id of the current model and color; showSelectPet combines it with curRideIndex to
 * choose the animation actually played. The name arrives asynchronously: a request is sent and the
 * ROLE_CREATE_RANDNAME event fills the field.
 */
using System.Collections.Generic;
using UnityEngine;
using ILGame;
using BrinoVex;
using FairyGUI;

public class CreateWindow : UIBaseViewMode
{
    UI_CreateRole.UI_CreateWindow window;
    UI_CreateRole.UI_CharacterSelection character_select;
    public override string name => "CreateWindow";
    public override string Package => "UI_CreateRole";
    public override List<string> DependPackageList
    {
        get
        {
            List<string> res = new List<string>();
            res.Add("UI_Common");
            res.Add("UI_Public");
            return res;
        }
    }
    public override EUILiveModel UILiveModel { get => EUILiveModel.Normal; }

    /// <summary>
    /// All three dictionaries share the keys "player1", "player2", ... in config order. Each key is
    /// also the name of the child component holding that preview, which lets OnClickModel use the
    /// clicked component's name as the key.
    /// </summary>
    private Dictionary<string, UIModel> uiModelDic = new Dictionary<string, UIModel>();
    private Dictionary<string, GComponent> uiModelComDic = new Dictionary<string, GComponent>();
    private Dictionary<string, UIModelParam> modelDataDic = new Dictionary<string, UIModelParam>();
    string mSelectModel = "";
    /// <summary>
    /// Position in the selected model's colorList; reset to 0 whenever another model is picked.
    /// </summary>
    private int indexColor = 0;
    /// <summary>
    /// Animation id for the selected model and color; OnClickGo stores it as the account's ModelId.
    /// </summary>
    private int curAniId = 0;
    /// <summary>
    /// -1 means not riding; 0 and 1 index the role model's ridePet entries.
    /// </summary>
    int curRideIndex = -1;

    public override void Init()
    {
        window = getUiWindow<UI_CreateRole.UI_CreateWindow>();
        character_select = window.m_CharacterSelection;
        character_select.m_btn_ok.onClick.Add(OnClickGo);
        character_select.m_btn_back.onClick.Add(onBack);
        character_select.m_btn_name.onClick.Add(RefreshRandName);
        character_select.m_btn_model_left.onClick.Add(onClickBtn);
        character_select.m_btn_model_right.onClick.Add(onClickBtn);
        character_select.m_btn_dir_left.onClick.Add(onClickBtn);
        character_select.m_btn_dir_right.onClick.Add(onClickBtn);
        character_select.m_btn_modelstate_left.onClick.Add(onClickBtn);
        character_select.m_btn_modelstate_right.onClick.Add(onClickBtn);
 
        // Requests a random name from the server; the text field is filled later by
        // onRandNameRefresh when the name event arrives.
        RefreshRandName();
        // Starts at 1 so the first config entry maps to child "player1"; previews are created with
        // color entry 0 because indexColor is still 0 here.
        int index = 1;
        foreach (var item in HotSingleton<ConfigAllControlMgr>.Ins.PlayerModelsDic())
        {
            var pl = "player" + index;
            var com = window.GetChild(pl).asCom;
            UIModel model = AddAnimator((uint)item.Value.colorList[indexColor], com, item.Value);
            uiModelDic.Add(pl, model);
            uiModelComDic.Add(pl, com);
            modelDataDic.Add(pl, item.Value);
            // On Android under one specific application identifier, the eleventh and twelfth
            // previews are hidden, though they are still created and stored in the dictionaries.
            if (Application.platform == UnityEngine.RuntimePlatform.Android && Application.identifier.Equals("com.examplestudio.game.bytedance.gamecenter"))
            {
                if (index == 11 || index ==12)
                {
                    com.visible = false;
                }
            }
            index++;
  
            
        }
        // Defaults the selection to the first model and puts it on controller page 1, the page
        // refreshModelSelectState uses for the selected preview.
        mSelectModel = "player1";
        curAniId = modelDataDic[mSelectModel].colorList[indexColor];
        uiModelDic[mSelectModel].GetController().selectedIndex = 1;
    }

    public override void AddListener()
    {
        base.AddListener();
        // Paired with the removals in RemoveListener, which use the same handlers.
        EventDispatcher.AddEventListener(EventID.ROLE_CREATE_RANDNAME, onRandNameRefresh);
        EventDispatcher.AddEventListener<GComponent>(EventID.ROLE_SELECT_MODEL,OnClickModel);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ROLE_CREATE_RANDNAME, onRandNameRefresh);
        EventDispatcher.RemoveEventListener<GComponent>(EventID.ROLE_SELECT_MODEL, OnClickModel);

    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    public override void Close()
    {
        base.Close();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }





    //----------------responsive event block【响应事件区】--------------
    private void onBack()
    {
        // With existing roles the player goes back to role selection; with none, the client asks
        // the server to quit and logs out of the SDK. This window is closed in both cases.
        if (GlobalMgr.playerModel.GetRoleList().Count > 0)
        {
            Singleton<WindowManager>.Instance.Open<RoleSelectWindow>();

        }
        else
        {
            GlobalMgr.proxyMgr.loginProxy.ReqClientQuit();
            HotSingleton<SDKManager>.Ins.LoginOut(false);

        }

        Singleton<WindowManager>.Instance.Close<CreateWindow>();
    }

    public void OnClickGo()
    {
        // The check reads the nickname AccountModel already holds, and the text field's value is
        // copied in only after the check passes. ReqValidName then asks the server to validate the
        // name; no reply is handled here.
        if (string.IsNullOrEmpty(HotSingleton<AccountModel>.Ins.NickName))
        {
            HotSingleton<TipsMgr>.Ins.ShowTips(FGUIUtils.GetStringByLangID(750105, true), TipsViewType.WordTips);
            return;
        }

        HotSingleton<AccountModel>.Ins.ModelId = curAniId;
        HotSingleton<AccountModel>.Ins.NickName = character_select.m_txt_name.text;

        GlobalMgr.proxyMgr.loginProxy.ReqValidName();
    }

    public void OnClickModel(GComponent obj)
    {
        // obj.name is the "playerN" key; a component without a matching key still changes
        // mSelectModel but skips the refresh.
        mSelectModel = obj.name;
        indexColor = 0;
        if (modelDataDic.ContainsKey(mSelectModel))
        {
            curAniId = modelDataDic[mSelectModel].colorList[indexColor];

            // Switching model resets riding to -1 so showSelectPet plays the plain animation of
            // color entry 0.
            curRideIndex = -1;
            refreshModelSelectState(mSelectModel);
            showSelectPet();
        }
    }
    void refreshModelSelectState(string name)
    {
        // Sets controller page 1 on the preview whose component name matches and page 0 on every
        // other one.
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

    /// <summary>
    /// 随机名字
    /// </summary>
    void RefreshRandName()
    {
        GlobalMgr.proxyMgr.loginProxy.ReqRandName();
    }

    void onRandNameRefresh()
    {
        character_select.m_txt_name.text = HotSingleton<AccountModel>.Ins.GetNickName();
    }

    /// <summary>
    /// 更换颜色
    /// </summary>
    void ChangeColor(int value)
    {
        // Example: with entry 0 selected, the left button gives -1, which goes through
        // Utils.LoopMixMax with bounds 0 and 3 before it indexes colorList; the label shows the
        // index plus one.
        indexColor += value;
        indexColor = Utils.LoopMixMax(indexColor, 0, 3);
        character_select.m_txt_model.text = FGUIUtils.GetStringByLangID(20002) + (indexColor + 1);
        // The riding state is kept, so showSelectPet replays the current state with the new
        // color's id.
        curAniId = modelDataDic[mSelectModel].colorList[indexColor];
        showSelectPet();
    }

    /// <summary>
    /// 方向
    /// </summary>
    void ChangeDir(int value)
    {
        var model = uiModelDic[mSelectModel];
        // Adds the step to the model's current direction and bounds the result with 0 and 7 via
        // Utils.LoopMixMax; only the selected preview turns.
        int indexDir = Utils.LoopMixMax((int)model.GetDirection() + value, 0, 7);
        model.ChangeActionDirection(-1, indexDir);
    }

    /// <summary>
    /// 骑宠
    /// </summary>
    void ChangeModelState()
    {
        // Both state buttons call this, so the order is the same from either side: not riding
        // (-1), then 1, then 0, then back to -1. Any other value resets to -1.
        switch (curRideIndex)
        {
            case -1:
                curRideIndex = 1;
                break;
            case 0:
                curRideIndex = -1;
                break;
            case 1:
                curRideIndex = 0;
                break;
            default:
                curRideIndex = -1;
                break;
        }

        showSelectPet();
    }

    void showSelectPet()
    {
        switch (curRideIndex)
        {
            case -1:
                character_select.m_txt_modelstate.text = FGUIUtils.GetStringByLangID(30034);
                break;
            case 0:
                character_select.m_txt_modelstate.text = FGUIUtils.GetStringByLangID(90049);
                break;
            case 1:
                character_select.m_txt_modelstate.text = FGUIUtils.GetStringByLangID(90050);
                break;
            default:
                character_select.m_txt_modelstate.text = FGUIUtils.GetStringByLangID(30034);
                break;
        }
        // Both the role-model and mount configs are looked up by curAniId. When riding, the
        // ridePet entry at curRideIndex is parsed as an integer (0 if it does not parse) and
        // mapped through the mount's getAniModelId, and that code is played instead of curAniId.
        var vo = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(curAniId);
        if (curRideIndex != -1)
        {
            var tag = vo.ridePet[curRideIndex];
            var mountVo = HotSingleton<ConfigMountMgr>.Ins.getVO(curAniId);
            int aniCodeModel = 0;
            int.TryParse(tag, out aniCodeModel);
            int aniCode = mountVo.getAniModelId((int)aniCodeModel);
            uiModelDic[mSelectModel].SetAnimation((uint)aniCode);
        }
        else
        {
            uiModelDic[mSelectModel].SetAnimation((uint)curAniId);
        }
    }

    void onClickBtn(EventContext context)
    {
        // Dispatches on the sender's component name, so the six buttons must keep these exact
        // names; a name matching none of them does nothing.
        GObject tab = (context.sender as GComponent);
        if (tab.name == "btn_model_left")
        {
            ChangeColor(-1);
        }
        if (tab.name == "btn_model_right")
        {
            ChangeColor(1);
        }
        if (tab.name == "btn_dir_left")
        {
            ChangeDir(-1);
        }
        if (tab.name == "btn_dir_right")
        {
            ChangeDir(1);
        }
        if (tab.name == "btn_modelstate_left")
        {
            ChangeModelState();
        }
        if (tab.name == "btn_modelstate_right")
        {
            ChangeModelState();
        }
    }
}
