/*
 * GM command panel. Init wires the buttons, lets TestGMModel build its data and then selects the
 * first type and its first command, including that command's parameter rows. Clicking a type loads
 * its commands from GmDataByType, keyed by the name in GmDataByTypeNum. Clicking a command loads
 * its parameters. Both keep the current lists on the shared TestGMModel and the chosen command in
 * mSelectedData. SendGm joins Main with the edited parameter inputs. It then either requests a pay
 * test for @recharge strings or sends the text as a chat message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using UI_GM;
using BrinoVex;

public class TestGMWindow : UIBaseViewMode
{
    UI_TestGMWindow window;

    /// <summary>
    /// Maps a list index to the button item rendered there. RefreshGmBtnUI walks it to toggle
    /// highlights, and entries are overwritten as rows re-render.
    /// </summary>
    Dictionary<int, UI_GmItem> mUI_GmBtn_dic = new Dictionary<int, UI_GmItem>();
    /// <summary>
    /// Command text. Every selection resets it, and SendGm rebuilds it from scratch.
    /// </summary>
    string m_GMstring = "";
    /// <summary>
    /// The command SendGm builds from. InitBtnList, TypeItemOnClick and GmBtnOnClick each set it.
    /// </summary>
    ConfigGMVO mSelectedData;

    /// <summary>
    /// Full command list of the current type. Searches filter from it rather than from the last
    /// filtered result.
    /// </summary>
    private List<ConfigGMVO> SearchBase;

    private List<string> ConstStr = new List<string> { "@player", "@bag" };

    public override string name => nameof(TestGMWindow);
    public override string Package => UIPackage.UI_GM;
    public override List<string> DependPackageList => new List<string> { UIPackage.UI_Public, UIPackage.UI_Common };
    public override EUILayer UILayer => EUILayer.Middle;
    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override void Init()
    {
        base.Init();
        window = this.getUiWindow<UI_TestGMWindow>();
        // InitData has to run before InitBtnList, which reads GmDataByTypeNum[0] and GmDataByType.
        InitView();
    }

    private void InitView()
    {
        InitButtons();
        InitData();
        InitBtnList();
    }

    private void InitButtons()
    {
        window.m_BGCloseBtn.onClick.Add(CloseView);
        window.m_Close_Btn.onClick.Add(CloseView);
        window.m_SendBtn.onClick.Add(SendGm);
    }

    private void InitData()
    {
        // Fills the model's GmDataByType and GmDataByTypeNum that every list here reads.
        HotSingleton<TestGMModel>.Ins.InitData();
        InitLists();
    }

    private void InitLists()
    {
        if (window.m_TypeList != null)
        {
            window.m_TypeList.itemRenderer = TypeItemRenderer;
        }
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // The type list count is refreshed on every Show.
        UpdateUI();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void AddListener()
    {
    }

    public override void RemoveListener()
    {
    }

    private void CloseView()
    {
        Singleton<WindowManager>.Instance.Close<TestGMWindow>();
    }

    
    private void TypeItemRenderer(int index, GObject obj)
    {
        if (HotSingleton<TestGMModel>.Ins.GmDataByType == null || index >= HotSingleton<TestGMModel>.Ins.GmDataByType.Count)
            return;

        // The row shows the type name from GmDataByTypeNum, which is also the key into
        // GmDataByType.
        string typeItem = HotSingleton<TestGMModel>.Ins.GmDataByTypeNum[index];
        UI_TypeItemBtn item = obj as UI_TypeItemBtn;
        item.m_typeText.text = typeItem;
        // The lambda captures this row's index, so the click loads the matching type.
        item.onClick.Add((context) => TypeItemOnClick(context, index));
    }

    private void UpdateUI()
    {
        UpdateTypeList();
    }

    private void UpdateTypeList()
    {
        if (HotSingleton<TestGMModel>.Ins.GmDataByType != null && window.m_TypeList != null)
        {
            window.m_TypeList.numItems = HotSingleton<TestGMModel>.Ins.GmDataByTypeNum.Count;
        }
        else
        {
            window.m_TypeList.numItems = 0;
        }
    }

    private void InitBtnList()
    {
        // Marks the first type as selected to match the first-type defaults loaded below.
        window.m_TypeList.selectedIndex = 0;// 设置固定选项
        if (window.m_GmBtnList != null)
        {
            window.m_GmBtnList.itemRenderer = GmBtnItemRenderer;
            // Initially provide default selected list
            string itemName = HotSingleton<TestGMModel>.Ins.GmDataByTypeNum[0];
            // The type name is used as the dictionary key to get that type's command list.
            HotSingleton<TestGMModel>.Ins.CurrSelectedGmList = HotSingleton<TestGMModel>.Ins.GmDataByType[itemName];
            SearchBase = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList;

            if (HotSingleton<TestGMModel>.Ins.CurrSelectedGmList != null && window.m_GmBtnList != null)
            {
                window.m_GmBtnList.numItems = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList.Count;
            }
            else
            {
                window.m_GmBtnList.numItems = 0;
            }

            // The first type must hold at least one command, because element 0 is read without a
            // check.
            m_GMstring = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList[0].Main;
            // 检查Main是否属于constStr，如果是则添加一个额外的空格
            if (ConstStr.Contains(HotSingleton<TestGMModel>.Ins.CurrSelectedGmList[0].Main))
            {
                m_GMstring += " ";
            }

            mSelectedData = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList[0];

            // Refresh the selected btn state
            RefreshGmBtnUI(window.m_GmBtnList.GetChildAt(0) as UI_GmItem);
        }

        // !! Right param UI container
        if (window.m_paramList != null)
        {
            // The raw input fields are hidden, and parameters are edited through the m_paramList
            // rows instead.
            window.m_paramInput.visible = false;
            window.m_paramInputBG.visible = false;



            window.m_paramList.itemRenderer = ParamRenderer;
            // Initially provide default selected pram list
            HotSingleton<TestGMModel>.Ins.CurrSelectedParamList = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList[0].parameterList;
            HotSingleton<TestGMModel>.Ins.CurrSelectedParamExplainList = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList[0].parameterExplainList;
            if (HotSingleton<TestGMModel>.Ins.CurrSelectedParamList != null && window.m_paramList != null)
            {
                window.m_paramList.numItems = HotSingleton<TestGMModel>.Ins.CurrSelectedParamList.Count;
            }
            else
            {
                window.m_paramList.numItems = 0;
            }


        }

    }

    private void UpdateGmBtnList()
    {
        if (HotSingleton<TestGMModel>.Ins.CurrSelectedGmList != null && window.m_GmBtnList != null)
        {
            window.m_GmBtnList.numItems = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList.Count;
        }
        else
        {
            window.m_GmBtnList.numItems = 0;
        }
    }

    private void TypeItemOnClick(EventContext context, int index)
    {
        GObject item = context.sender as GObject;

        // Fetch the actual desc (which is the key in GmDataByType)
        string itemName = HotSingleton<TestGMModel>.Ins.GmDataByTypeNum[index];
        // SearchBase follows the new type, so a later search only covers this type's commands.
        HotSingleton<TestGMModel>.Ins.CurrSelectedGmList = HotSingleton<TestGMModel>.Ins.GmDataByType[itemName];
        SearchBase = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList;
        // Update the GmBtnList based on this type's list
        UpdateGmBtnList();

        // !! Update the param List (FGUI list by default selected the first element)
        
        HotSingleton<TestGMModel>.Ins.CurrSelectedParamList = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList[0].parameterList;
        HotSingleton<TestGMModel>.Ins.CurrSelectedParamExplainList = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList[0].parameterExplainList;
        UpdateParamList();

        // Refresh the selected btn state
        RefreshGmBtnUI(window.m_GmBtnList.GetChildAt(0) as UI_GmItem);

        m_GMstring = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList[0].Main;

        // 如果常量字符串，额外添加一个空格
        if (ConstStr.Contains(HotSingleton<TestGMModel>.Ins.CurrSelectedGmList[0].Main))
        {
            m_GMstring += " ";
        }

        mSelectedData = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList[0];
    }

    private void GmBtnItemRenderer(int index, GObject obj)
    {
        if (HotSingleton<TestGMModel>.Ins.CurrSelectedGmList == null || index >= HotSingleton<TestGMModel>.Ins.CurrSelectedGmList.Count)
            return;

        ConfigGMVO descItem = HotSingleton<TestGMModel>.Ins.CurrSelectedGmList[index];
        UI_GmItem item = obj as UI_GmItem;
        // The button label is the command's effect text, which is also what the search matches
        // against.
        item.m_GmText.text = descItem.effect;

        // 先清除旧的事件监听
        item.onClick.Clear();

        // 然后添加新的事件监听
        item.onClick.Add((context) => GmBtnOnClick(context, descItem));

        // Keyed by index, so a row re-rendered at another index leaves its old key in place.
        mUI_GmBtn_dic[index] = item;
    }

    private void GmBtnOnClick(EventContext context, ConfigGMVO configGMVO)
    {
        UI_GmItem item = context.sender as UI_GmItem;
        // Point the parameter lists at this command, then re-render the rows.
        HotSingleton<TestGMModel>.Ins.CurrSelectedParamList = configGMVO.parameterList;
        HotSingleton<TestGMModel>.Ins.CurrSelectedParamExplainList = configGMVO.parameterExplainList;
        UpdateParamList();

        RefreshGmBtnUI(item);//刷新UI

        m_GMstring = configGMVO.Main;

        // 检查Main是否属于constStr，如果是则添加一个额外的空格
        if (ConstStr.Contains(configGMVO.Main))
        {
            m_GMstring += " ";
        }

        mSelectedData = configGMVO;
    }

    private void RefreshGmBtnUI(UI_GmItem GmItem)
    {
        // Only the passed item shows m_GmBtn2. Every other item shows m_GmBtn, so passing null
        // shows m_GmBtn on all of them.
        foreach (var kvp in mUI_GmBtn_dic)
        {
            if (kvp.Value == GmItem)
            {
                kvp.Value.m_GmBtn2.visible = true;
                kvp.Value.m_GmBtn.visible = false;
            }
            else
            {
                kvp.Value.m_GmBtn2.visible = false;
                kvp.Value.m_GmBtn.visible = true;
            }
        }
    }

    /// <summary>
    /// Initialize GM param UI container
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void ParamRenderer(int index, GObject obj)
    {
        // Values come from CurrSelectedParamList and the explanations come by the same index.
        string param = HotSingleton<TestGMModel>.Ins.CurrSelectedParamList[index];
        string paramExplain = "配置的参数说明为空";

        // Example: three parameters with two explanations give the third row the fixed fallback
        // text.
        if (index >= 0 && index < HotSingleton<TestGMModel>.Ins.CurrSelectedParamExplainList.Count)
        {
            paramExplain = HotSingleton<TestGMModel>.Ins.CurrSelectedParamExplainList[index];
        }

        // Empty parameters clear any text the recycled item showed before.
        if (string.IsNullOrEmpty(param)) { param = ""; }
        UI_ParamItem item = obj as UI_ParamItem;
        item.m_ParamExplainText.text = paramExplain;//参数说明
        // The configured value is pre-filled as the default input the user can edit.
        item.m_ParamInput.text = param;//参数值
    }

    private void UpdateParamList()
    {
        if (HotSingleton<TestGMModel>.Ins.CurrSelectedParamList != null && window.m_paramList != null)
        {
            window.m_paramList.numItems = HotSingleton<TestGMModel>.Ins.CurrSelectedParamList.Count;
        }
        else
        {
            window.m_paramList.numItems = 0;
        }
    }

    private void SendGm()
    {
        // Piece together the complete input string
        m_GMstring = mSelectedData.Main;
        // 检查Main是否属于constStr，如果是则添加一个额外的空格
        if (ConstStr.Contains(mSelectedData.Main))
        {
            m_GMstring += " ";
        }

        // Example: Main "@player" with inputs "5", "" and "7" gives "@player 5,7". Empty inputs
        // are skipped without placeholders, and an empty first input with a second input "x" gives
        // "@player ,x".
        for (int i = 0; i < mSelectedData.parameterList.Count; i++)
        {
            if (i == 0)
            {
                // The parameter text is read from the list row at the same index as the parameter.
                var item = window.m_paramList.GetChildAt(i) as UI_ParamItem;
                if (!string.IsNullOrEmpty(item.m_ParamInput.text))
                {
                    m_GMstring += item.m_ParamInput.text;
                }
            }
            else
            {
                var item = window.m_paramList.GetChildAt(i) as UI_ParamItem;
                if (!string.IsNullOrEmpty(item.m_ParamInput.text))
                {
                    m_GMstring = m_GMstring + "," + item.m_ParamInput.text;
                }
            }
        }

        Zero.Log.Zero2("GM命令====" + m_GMstring);
        // 如果是直接进行充值，那么不走服务器发送GM的流程
        if (m_GMstring.Contains("@recharge"))
        {
            // 拆分并检查数值是否符合
            // 尝试解析后续的数值
            string[] parts = m_GMstring.Split(',');
            // The string must contain exactly one comma, and the part after it must parse as an
            // int. For example, "@recharge,1001" calls ReqPayTest(1001), and any other shape sends
            // nothing.
            if (parts.Length == 2 && int.TryParse(parts[1], out int rechargeId))
            {
                // 调用充值测试接口
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqPayTest(rechargeId);
            }
        }
        else
        {
            // Every other command goes to the server as chat text.
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqChat(m_GMstring);
        }

    }

    private void SearchInputOnChanged(EventContext context)
    {
        string inputStr = (context.sender as GObject).text;
        // Splitting on spaces gives OR matching. Example: "add gold" keeps commands whose effect
        // contains "add" or "gold", ignoring case. An empty key from a double or trailing space
        // matches every command.
        string[] searchKeys = inputStr.Split(' ');

        Zero.Log.Zero1("inputStr_________________   " + inputStr);

        List<ConfigGMVO> filteredBtnInfos = new List<ConfigGMVO>();

        foreach (var item in SearchBase)
        {
            if (searchKeys.Any(k => item.effect.IndexOf(k, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                filteredBtnInfos.Add(item);
            }
        }

        // When nothing matches, the shown list stays as it was.
        if (filteredBtnInfos.Count > 0)
        {
            // The filtered list replaces CurrSelectedGmList, so button indices now refer to it,
            // while SearchBase keeps the full type list.
            HotSingleton<TestGMModel>.Ins.CurrSelectedGmList = filteredBtnInfos;
            window.m_GmBtnList.numItems = filteredBtnInfos.Count;
        }
    }
}
