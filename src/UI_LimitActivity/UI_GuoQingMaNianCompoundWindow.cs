/*
 * Wraps a window whose child 1 is a background button and whose child 2 is an embedded
 * UI_GuoQingMaNianCompoundView, created by name from UI_LimitActivity.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_GuoQingMaNianCompoundWindow : GComponent
    {
        public GButton m_bg;
        public UI_GuoQingMaNianCompoundView m_GuoQingMaNianCompoundView;
        public const string URL = "ui://icm5cc7sdgigrbfj";

        public static UI_GuoQingMaNianCompoundWindow CreateInstance()
        {
            return (UI_GuoQingMaNianCompoundWindow)UIPackage.CreateObject("UI_LimitActivity", "GuoQingMaNianCompoundWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg = (GButton)GetChildAt(1);
            // This cast succeeds only when the nested component is instantiated as
            // UI_GuoQingMaNianCompoundView through its package-item extension binding.
            m_GuoQingMaNianCompoundView = (UI_GuoQingMaNianCompoundView)GetChildAt(2);
        }
    }
}
