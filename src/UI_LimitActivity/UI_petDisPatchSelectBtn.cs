/*
 * A button wrapper that exposes the pet head button and pet name text of petDisPatchSelectBtn,
 * read from children 1 and 3 after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_petDisPatchSelectBtn : GButton
    {
        public GButton m_petHead;
        public GTextField m_petName;

        public const string URL = "ui://icm5cc7st1f8b5f";

        public static UI_petDisPatchSelectBtn CreateInstance()
        {
            return (UI_petDisPatchSelectBtn)UIPackage.CreateObject("UI_LimitActivity", "petDisPatchSelectBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 and 2 remain unbound here.
            m_petHead = (GButton)GetChildAt(1);
            m_petName = (GTextField)GetChildAt(3);
        }
    }
}
