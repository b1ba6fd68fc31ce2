/*
 * Binds the BagComposeSelectWindow component: CreateInstance builds it from the UI_Bag package,
 * and ConstructFromXML then stores its two controllers and seven children in typed fields by
 * position. The URL constant is the key under which UI_BagBinder maps this item to this class.
 */
namespace UI_Bag
{
    /// <summary>
    /// Binding of the BagComposeSelectWindow component of UI_Bag.
    /// </summary>
    public class UI_BagComposeSelectWindow : FairyGUI.GComponent
    {
        public FairyGUI.GList m_bagList;
        public FairyGUI.GButton m_closeBtn;
        public UI_composeSelectShowItemDescView m_composeSelectShowItemDescView;
        public FairyGUI.GProgressBar m_developBar;
        public FairyGUI.Controller m_isShowFoster;
        public FairyGUI.GTextField m_oneAddDevelopBarText;
        public FairyGUI.GButton m_selectBtn;
        public FairyGUI.Controller m_selectCtrl;
        public FairyGUI.GTextField m_titleText;
        public const string URL = "ui://5iorjarhnfgbo";

        public static UI_BagComposeSelectWindow CreateInstance()
        {
            return (UI_BagComposeSelectWindow)FairyGUI.UIPackage.CreateObject("UI_Bag", "BagComposeSelectWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers and children are numbered separately, each from 0. Index i must match
            // the i-th item in the package, or the cast throws or the field gets the wrong object.
            m_isShowFoster = GetControllerAt(0);
            m_selectCtrl = GetControllerAt(1);
            m_bagList = (FairyGUI.GList)GetChildAt(0);
            m_closeBtn = (FairyGUI.GButton)GetChildAt(1);
            m_composeSelectShowItemDescView = (UI_composeSelectShowItemDescView)GetChildAt(2);
            m_developBar = (FairyGUI.GProgressBar)GetChildAt(3);
            m_oneAddDevelopBarText = (FairyGUI.GTextField)GetChildAt(4);
            m_selectBtn = (FairyGUI.GButton)GetChildAt(5);
            m_titleText = (FairyGUI.GTextField)GetChildAt(6);
        }
    }
}
