/*
 * Binds two lists, an inner button and a count text of a button in the UI_LimitActivity package.
 * Each is looked up by child index after the base GButton processes the XML.
 */
namespace UI_LimitActivity
{
    public class UI_collectionButton : FairyGUI.GButton
    {
        public FairyGUI.GList m_convertList;
        public FairyGUI.GList m_finishedItemList;
        public FairyGUI.GButton m_generalButton;
        public FairyGUI.GTextField m_numText;
        public const string URL = "ui://icm5cc7spn4ib3l";

        public static UI_collectionButton CreateInstance() 
        {
            return (UI_collectionButton)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "collectionButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The two lists are children 1 and 2, the inner button is child 4 and the text is
            // child 5. Children 0 and 3 have no field.
            m_convertList = (FairyGUI.GList)GetChildAt(1);
            m_finishedItemList = (FairyGUI.GList)GetChildAt(2);
            m_generalButton = (FairyGUI.GButton)GetChildAt(4);
            m_numText = (FairyGUI.GTextField)GetChildAt(5);
        }
    }
}
