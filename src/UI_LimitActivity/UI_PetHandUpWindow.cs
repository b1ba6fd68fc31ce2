/*
 * Binds a close button, two separate lists, an action button and a tips label of a window in the
 * UI_LimitActivity package. Each field is fetched by a fixed child index during construction.
 */
namespace UI_LimitActivity
{
    public class UI_PetHandUpWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.GList m_selectPetList;
        public FairyGUI.GList m_handUpPetList;
        public FairyGUI.GButton m_handUpBtn;
        public FairyGUI.GLabel m_handUpTIpsText;
        public const string URL = "ui://icm5cc7sd446b53";

        public static UI_PetHandUpWindow CreateInstance() 
        {
            return (UI_PetHandUpWindow)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "PetHandUpWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            m_closeBtn = (FairyGUI.GButton)GetChildAt(2);
            // The two lists are distinct children, at 8 and 10, so they can be filled
            // independently.
            m_selectPetList = (FairyGUI.GList)GetChildAt(8);
            m_handUpPetList = (FairyGUI.GList)GetChildAt(10);
            m_handUpBtn = (FairyGUI.GButton)GetChildAt(11);
            // The field is typed GLabel rather than GTextField, so child 13 must be a label
            // component; a bare text field there would fail the cast.
            m_handUpTIpsText = (FairyGUI.GLabel)GetChildAt(13);
        }
    }
}
