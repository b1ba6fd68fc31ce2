/*
 * Wraps a FairyGUI component whose first controller and first child, a loader, are exposed after
 * the base constructor builds them; callers set the page and loader content through these fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Pet
{
    public class UI_petAptitudeTextItemNew : GComponent
    {
        public Controller m_levelCon;
        public GLoader m_title;

        public const string URL = "ui://cgim7o6cjngsbge";

        public static UI_petAptitudeTextItemNew CreateInstance()
        {
            return (UI_petAptitudeTextItemNew)UIPackage.CreateObject("UI_Pet", "petAptitudeTextItemNew");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_levelCon = GetControllerAt(0);
            m_title = (GLoader)GetChildAt(0);
        }
    }
}
