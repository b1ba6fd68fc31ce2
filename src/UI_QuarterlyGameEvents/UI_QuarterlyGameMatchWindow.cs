/*
 * Binds a state controller, an icon loader, a rich-text time field and the draggable match view.
 * m_dragFrame is cast to UI_QuarterlyGameMatchView, whose fields are bound while that child is
 * built, before this method runs.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_QuarterlyGameMatchWindow : GComponent
    {
        public FairyGUI.Controller m_isState;
        public FairyGUI.GLoader m_iconName;
        public FairyGUI.GRichTextField m_erternalTime;
        public UI_QuarterlyGameMatchView m_dragFrame;
        public const string URL = "ui://qfwrcxi9qpb42k";

        public static UI_QuarterlyGameMatchWindow CreateInstance()
        {
            return (UI_QuarterlyGameMatchWindow)UIPackage.CreateObject("UI_QuarterlyGameEvents", "QuarterlyGameMatchWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_isState = GetControllerAt(0);
            m_iconName = (FairyGUI.GLoader)GetChildAt(0);
            // Because this is a GRichTextField, the time text can carry UBB or HTML markup.
            m_erternalTime = (FairyGUI.GRichTextField)GetChildAt(1);
            // Child 2 is not bound.
            m_dragFrame = (UI_QuarterlyGameMatchView)GetChildAt(3);
        }
    }
}
