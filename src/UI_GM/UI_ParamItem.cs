/*
 * Wraps the ParamItem resource and exposes an explanation label and a text input. CreateInstance
 * creates the resource as this class once UI_GMBinder has registered its URL.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_GM
{
    public class UI_ParamItem : GComponent
    {
        public GTextField m_ParamExplainText;
        public GTextInput m_ParamInput;

        public const string URL = "ui://u39taffbkvxk5";

        public static UI_ParamItem CreateInstance()
        {
            return (UI_ParamItem)UIPackage.CreateObject("UI_GM", "ParamItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 and 1 are not exposed, so the label is the third child and the input is
            // the fourth.
            m_ParamExplainText = (GTextField)GetChildAt(2);
            m_ParamInput = (GTextInput)GetChildAt(3);
        }
    }
}
