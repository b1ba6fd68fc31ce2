namespace UI_Battle
{
    /// <summary>
    /// Binding of the RecordLabel component of UI_Battle: one line of the battle record.
    /// </summary>
    public class UI_RecordLabel : FairyGUI.GLabel
    {
        public FairyGUI.Controller m_styleCtrl;
        public const string URL = "ui://z3vqi2mxrecl1";

        public static UI_RecordLabel CreateInstance()
        {
            return (UI_RecordLabel)FairyGUI.UIPackage.CreateObject("UI_Battle", "RecordLabel");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_styleCtrl = GetControllerAt(0);
        }
    }
}
