/*
 * A button from the UI_Stall package's Equipment item. Once the base layout is built,
 * ConstructFromXML stores its first two controllers by position.
 */
using FairyGUI;

namespace UI_Stall
{
    public class UI_Equipment : GButton
    {
        public Controller m_petEquipPosCon;
        public Controller m_isShowAddCon;
        public const string URL = "ui://954w4d4gjdl4q";

        public static UI_Equipment CreateInstance()
        {
            return (UI_Equipment)UIPackage.CreateObject("UI_Stall", "Equipment");
        }

        /// <summary>
        /// The base call must run first because it creates the controllers that GetControllerAt
        /// reads.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_petEquipPosCon = GetControllerAt(0);
            m_isShowAddCon = GetControllerAt(1);
        }
    }
}
