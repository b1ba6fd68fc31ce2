using FairyGUI;
using FairyGUI.Utils;

namespace UI_GM
{
    /// <summary>
    /// Wraps the SendBtn resource. It derives from GComponent rather than GButton, so it has no
    /// button behaviour of its own. It exposes a loader and a text label, which are bound by child
    /// index.
    /// </summary>
    public class UI_SendBtn : GComponent
    {
        public GLoader m_SendBtn;
        public GTextField m_SendText;

        public const string URL = "ui://u39taffbkvxk4";

        public static UI_SendBtn CreateInstance()
        {
            return (UI_SendBtn)UIPackage.CreateObject("UI_GM", "SendBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_SendBtn = (GLoader)GetChildAt(0);
            m_SendText = (GTextField)GetChildAt(1);
        }
    }
}
