/*
 * Lets the player spread nature points over earth, water, fire and wind for an attacking side and
 * a defending side, then shows the damage difference between them. Init builds two BaseAttributes
 * objects from zeroed parameters and links each one to its own set of bars, left/right buttons and
 * a total label through UIComNatureInfo. UpdateView runs when the nature-attribute event arrives:
 * it reads both allocations back and shows up to two element icons with values per side.
 * OnClickBtnOK accepts the result only when neither side has points left, passes all eight values
 * to PlayerModel.DiffAttack and prints the signed percentage.
 */
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using BrinoVex;
using UI_RoleAttributes;

public class NatureAttrisWindow : UIBaseViewMode
{
    private UI_NatureAttrisWindow window;

    /// <summary>
    /// Attacking-side controls, bound to mAttParams; the def fields below do the same for the
    /// defending side.
    /// </summary>
    private UIComNatureInfo mAttNature;
    private UIComNatureInfo mDefNature;

    /// <summary>
    /// Holds the attacking side's point allocation, read by OnClickBtnOK and UpdateView.
    /// </summary>
    private BaseAttributes mAttParams;
    private BaseAttributes mDefParams;

    private GLoader mAttIcon1;
    private GLoader mAttIcon2;
    private GLoader mDefIcon1;
    private GLoader mDefIcon2;

    private GTextField mTxtAttIcon1;
    private GTextField mTxtAttIcon2;
    private GTextField mTxtDefIcon1;
    private GTextField mTxtDefIcon2;

    /// <summary>
    /// Indexed in the same earth, water, fire, wind order that UpdateView uses for its value
    /// arrays, so entry i is the icon for element i.
    /// </summary>
    private string[] iconArray = { "ui://UI_LanguageResources/attribute_tb_001", "ui://UI_LanguageResources/attribute_tb_004", "ui://UI_LanguageResources/attribute_tb_003", "ui://UI_LanguageResources/attribute_tb_002" };

    public override string name { get { return "NatureAttrisWindow"; } }
    public override string Package { get { return "UI_RoleAttributes"; } }
    public override List<string> DependPackageList
    {
        get
        {
            List<string> pkList = new List<string>();
            pkList.Add("UI_Common");
            pkList.Add("UI_Public");
            return pkList;
        }
    }
    public override EUILiveModel UILiveModel { get { return EUILiveModel.Normal; } }

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_NatureAttrisWindow>();
        SetCloseBtn(window.m_Bg.GetChild("closeButton"));

        // Both sides start from the same zero allocation for every base stat and element.
        BaseAttriParams bp = default(BaseAttriParams);
        bp.dex = 0;
        bp.str = 0;
        bp.vit = 0;
        bp.tgh = 0;

        bp.earth = 0;
        bp.fire = 0;
        bp.water = 0;
        bp.wind = 0;
        mAttParams = new BaseAttributes(bp, 20, 10);
        mAttNature = new UIComNatureInfo(window.m_att_bar_earth, window.m_att_bar_water, window.m_att_bar_fire, window.m_att_bar_wind,
            window.m_att_btn_earth_l, window.m_att_btn_earth_r, window.m_att_btn_fire_l, window.m_att_btn_fire_r,
            window.m_att_btn_water_l, window.m_att_btn_water_r, window.m_att_btn_wind_l, window.m_att_btn_wind_r,
            window.m_att_txt_total,mAttParams);

        mDefParams = new BaseAttributes(bp, 20, 10);
        mDefNature = new UIComNatureInfo(window.m_def_bar_earth, window.m_def_bar_water, window.m_def_bar_fire, window.m_def_bar_wind,
            window.m_def_btn_earth_l, window.m_def_btn_earth_r, window.m_def_btn_fire_l, window.m_def_btn_fire_r,
            window.m_def_btn_water_l, window.m_def_btn_water_r, window.m_def_btn_wind_l, window.m_def_btn_wind_r,
            window.m_def_txt_total, mDefParams);

        mAttIcon1 = window.m_att_icon_1;
        mAttIcon2 = window.m_att_icon_2;

        mDefIcon1 = window.m_def_icon_1;
        mDefIcon2 = window.m_def_icon_2;

        mTxtAttIcon1 = window.m_att_txt_icon_1;
        mTxtAttIcon2 = window.m_att_txt_icon_2;

        mTxtDefIcon1 = window.m_def_txt_icon_1;
        mTxtDefIcon2 = window.m_def_txt_icon_2;

        // Icons and result text start hidden until an allocation or a calculation gives them
        // something to show.
        mAttIcon1.visible = false;
        mAttIcon2.visible = false;
        mDefIcon1.visible = false;
        mDefIcon2.visible = false;

        mTxtAttIcon1.visible = false;
        mTxtAttIcon2.visible = false;
        mTxtDefIcon1.visible = false;
        mTxtDefIcon2.visible = false;


        window.m_txt_result.visible = false;
        window.m_txt_result_title.visible = false;

        window.m_btn_ok.onClick.Add(OnClickBtnOK);


    }
    #region Event

    public override void AddListener()
    {
        base.AddListener();
	    EventDispatcher.AddEventListener(BrinoVex.EventID.ROLE_UPDATE_NATUREATTRIS, UpdateView);
    }
    public override void RemoveListener()
    {
	    base.RemoveListener();
	    EventDispatcher.RemoveEventListener(BrinoVex.EventID.ROLE_UPDATE_NATUREATTRIS, UpdateView);
    }
    #endregion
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

    private void OnClickBtnOK()
    {
        // Both sides must have spent all their points; otherwise a tip asks the player to finish
        // allocating.
        if (mAttParams.TotalNaturePointLeft == 0 && mDefParams.TotalNaturePointLeft == 0)
        {
            int att_earth = mAttParams.GetAttriByType(ConfigDefinitionVO.earth);
            int att_water = mAttParams.GetAttriByType(ConfigDefinitionVO.water);
            int att_fire = mAttParams.GetAttriByType(ConfigDefinitionVO.fire);
            int att_wind = mAttParams.GetAttriByType(ConfigDefinitionVO.wind);

            int def_earth = mDefParams.GetAttriByType(ConfigDefinitionVO.earth);
            int def_water = mDefParams.GetAttriByType(ConfigDefinitionVO.water);
            int def_fire = mDefParams.GetAttriByType(ConfigDefinitionVO.fire);
            int def_wind = mDefParams.GetAttriByType(ConfigDefinitionVO.wind);
            double res = PlayerModel.Ins.DiffAttack(att_earth,att_water,att_fire,att_wind,def_earth,def_water,def_fire,def_wind);

            string numStr = "";
            // A positive result gets an explicit "+" and title 30039; a negative value keeps its
            // own minus sign under title 30040, and exactly 0 also uses title 30040 with no sign.
            // For example, res 12.5 prints "+12.5%" after label 30038.
            if (res > 0)
            {
                window.m_txt_result_title.text = FGUIUtils.GetStringByLangID(30039);
                numStr = FGUIUtils.GetStringByLangID(30038) + "+[color=#6B1300]" + res + "%[/color]";
            }
            else
            {
                window.m_txt_result_title.text = FGUIUtils.GetStringByLangID(30040);
                numStr = FGUIUtils.GetStringByLangID(30038) + "[color=#6B1300]" + res + "%[/color]";
            }
            
            window.m_txt_result.text = numStr;
            window.m_txt_result.visible = true;
            window.m_txt_result_title.visible = true;
        }
        else
        {
            //需要分配完成
            TipsMgr.Ins.ShowTips(FGUIUtils.GetStringByLangID(520033), ILGame.TipsViewType.WordTips);
        }



    }

    /// <summary>
    /// Runs on ROLE_UPDATE_NATUREATTRIS and redraws both sides' icon pairs from the current
    /// allocations.
    /// </summary>
    private void UpdateView()
    {
        int att_earth = mAttParams.GetAttriByType(ConfigDefinitionVO.earth);
        int att_water = mAttParams.GetAttriByType(ConfigDefinitionVO.water);
        int att_fire = mAttParams.GetAttriByType(ConfigDefinitionVO.fire);
        int att_wind = mAttParams.GetAttriByType(ConfigDefinitionVO.wind);

        int def_earth = mDefParams.GetAttriByType(ConfigDefinitionVO.earth);
        int def_water = mDefParams.GetAttriByType(ConfigDefinitionVO.water);
        int def_fire = mDefParams.GetAttriByType(ConfigDefinitionVO.fire);
        int def_wind = mDefParams.GetAttriByType(ConfigDefinitionVO.wind);

        int[] att_arr = new int[] { att_earth, att_water, att_fire, att_wind };
        int[] def_arr = new int[] { def_earth, def_water, def_fire, def_wind };


        mAttIcon1.visible = false;
        mAttIcon2.visible = false;
        mDefIcon1.visible = false;
        mDefIcon2.visible = false;

        mTxtAttIcon1.visible = false;
        mTxtAttIcon2.visible = false;
        mTxtDefIcon1.visible = false;
        mTxtDefIcon2.visible = false;


        // Any change to the allocation hides the last result, so a result is only ever shown for
        // the allocation it was computed from.
        window.m_txt_result.visible = false;
        window.m_txt_result_title.visible = false;


        // Elements are checked in earth, water, fire, wind order, and each side fills slot 1 and
        // then slot 2. For example, attack values {0, 6, 4, 0} put iconArray[1] with "6" in slot 1
        // and iconArray[2] with "4" in slot 2. A third positive element finds both slots visible
        // and is not shown.
        for (int i = 0; i < att_arr.Length; i++)
        {
            if (att_arr[i] > 0 && !mAttIcon1.visible)
            {
                mAttIcon1.visible = true;
                mTxtAttIcon1.visible = true;
                mAttIcon1.url = iconArray[i];
                mTxtAttIcon1.text = att_arr[i] + "";
            }
            else if (att_arr[i] > 0 && !mAttIcon2.visible)
            {
                mAttIcon2.visible = true;
                mTxtAttIcon2.visible = true;
                mAttIcon2.url = iconArray[i];
                mTxtAttIcon2.text = att_arr[i] + "";
            }

            if (def_arr[i] > 0 && !mDefIcon1.visible)
            {
                mDefIcon1.visible = true;
                mTxtDefIcon1.visible = true;
                mDefIcon1.url = iconArray[i];
                mTxtDefIcon1.text = def_arr[i] + "";
            }
            else if (def_arr[i] > 0 && !mDefIcon2.visible)
            {
                mDefIcon2.visible = true;
                mTxtDefIcon2.visible = true;
                mDefIcon2.url = iconArray[i];
                mTxtDefIcon2.text = def_arr[i] + "";
            }

        }


    }


}
