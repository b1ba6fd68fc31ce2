/*
 * Typed binding for the PetItem1 component. After the base class builds it, ConstructFromXML reads
 * one controller and six children, each at a fixed index: two nested UI_Public.UI_CntAttrisLabel
 * bindings, two text fields and two GLoader children.
 */
namespace UI_Battle
{
    /// <summary>
    /// Binding of the PetItem1 component of UI_Battle.
    /// </summary>
    public class UI_PetItem1 : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_battleState;
        public UI_Public.UI_CntAttrisLabel m_lb_attri1;
        public UI_Public.UI_CntAttrisLabel m_lb_attri2;
        public FairyGUI.GTextField m_lv;
        public FairyGUI.GTextField m_name;
        public FairyGUI.GLoader m_petFrame;
        public FairyGUI.GLoader m_petIcon;
        public const string URL = "ui://z3vqi2mxn1wb9";

        public static UI_PetItem1 CreateInstance()
        {
            return (UI_PetItem1)FairyGUI.UIPackage.CreateObject("UI_Battle", "PetItem1");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_battleState = GetControllerAt(0);
            // The two UI_CntAttrisLabel casts need that class registered for its URL before
            // creation. m_petFrame and m_petIcon share the GLoader type, so only their positions
            // keep them apart.
            m_lb_attri1 = (UI_Public.UI_CntAttrisLabel)GetChildAt(0);
            m_lb_attri2 = (UI_Public.UI_CntAttrisLabel)GetChildAt(1);
            m_lv = (FairyGUI.GTextField)GetChildAt(2);
            m_name = (FairyGUI.GTextField)GetChildAt(3);
            m_petFrame = (FairyGUI.GLoader)GetChildAt(4);
            m_petIcon = (FairyGUI.GLoader)GetChildAt(5);
        }
    }
}
