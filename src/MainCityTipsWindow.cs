/*
 * Shows a HUD banner with a map name. Calling Show with a name in data[0] reveals the banner
 * group, sets the show controller to its first page and plays the show transition. When that ends,
 * the transition plays in reverse and the group is hidden again. Without data the banner stays
 * hidden, as Init left it.
 */
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using UI_MainCity;
using BrinoVex;

public class MainCityTipsWindow : UIBaseViewMode
{
    UI_MainCityTipsWindow window;
    Controller mCtrlShow;
    GRichTextField mTxtMapName;
    Transition mMapNameTran;
    public override string name => "MainCityTipsWindow";

    public override string Package => "UI_MainCity";

    public override EUILayer UILayer => EUILayer.HUD;

    /// <summary>
    /// A new list is built on every access.
    /// </summary>
    public override List<string> DependPackageList { get {
            List<string> m = new List<string>();
            m.Add("UI_Public");
            m.Add("UI_Common");
            return m; } }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        window = this.getUiWindow<UI_MainCity.UI_MainCityTipsWindow>();
        mCtrlShow = window.m_ctrl_show;
        mTxtMapName = window.m_txt_map_name;
        window.m_group_map_name.visible = false;
        mMapNameTran = window.GetTransition("show");
    }

    private void OnClose()
    {
        
    }

    public override void AddListener()
    {
        base.AddListener();
       
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length != 0)
        {
            window.m_group_map_name.visible = true;
            mCtrlShow.selectedIndex = 0;
            // A first argument that is not a string gives null text.
            var curMapName = data[0] as string;
            mTxtMapName.text = curMapName;
            // Nested callbacks keep the order fixed: forward, then reverse, then hide.
            mMapNameTran.Play(()=> {
                mMapNameTran.PlayReverse(()=> {
                    window.m_group_map_name.visible = false;
                });
            });
        }

    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
