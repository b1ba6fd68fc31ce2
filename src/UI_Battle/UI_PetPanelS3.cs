/*
 * Typed binding for the PetPanelS3 component, held by UI_BattleWindow as child 8. ConstructFromXML
 * runs after the base build and stores the first controller and nine children by position: three
 * lists, two buttons, two plain components and two text fields.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the PetPanelS3 component of UI_Battle.
    /// </summary>
    public class UI_PetPanelS3 : FairyGUI.GComponent
    {
        public FairyGUI.GList m_AttrItemList1;
        public FairyGUI.GButton m_callBtn;
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.Controller m_ctrl_detail;
        public FairyGUI.GList m_list_items;
        public FairyGUI.GComponent m_petAptitudeTextItem;
        public FairyGUI.GList m_petList;
        public FairyGUI.GComponent m_quality;
        public FairyGUI.GTextField m_txt_left;
        public FairyGUI.GTextField m_txt_loer;
        public const string URL = "ui://z3vqi2mxnpgxl";

        public static UI_PetPanelS3 CreateInstance()
        {
            return (UI_PetPanelS3)FairyGUI.UIPackage.CreateObject("UI_Battle", "PetPanelS3");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_detail = GetControllerAt(0);
            // Indices 0 to 8 must follow the child order exactly. The three GList fields, the two
            // GButton fields, the two GComponent fields and the two GTextField fields can each
            // swap among themselves without any cast error, so such a reorder shows up only as
            // wrong behavior on screen.
            m_AttrItemList1 = (FairyGUI.GList)GetChildAt(0);
            m_callBtn = (FairyGUI.GButton)GetChildAt(1);
            m_closeBtn = (FairyGUI.GButton)GetChildAt(2);
            m_list_items = (FairyGUI.GList)GetChildAt(3);
            m_petAptitudeTextItem = (FairyGUI.GComponent)GetChildAt(4);
            m_petList = (FairyGUI.GList)GetChildAt(5);
            m_quality = (FairyGUI.GComponent)GetChildAt(6);
            m_txt_left = (FairyGUI.GTextField)GetChildAt(7);
            m_txt_loer = (FairyGUI.GTextField)GetChildAt(8);
        }
    }
}
