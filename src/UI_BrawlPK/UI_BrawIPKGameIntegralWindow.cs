/*
 * Wraps the BrawIPKGameIntegralWindow component, whose first child is bound as a
 * UI_BrawIPKGameIntegralView. That cast succeeds only when FairyGUI builds the child as that
 * class.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_BrawlPK
{
	public class UI_BrawIPKGameIntegralWindow : GComponent
	{
		public UI_BrawIPKGameIntegralView m_dragFrame;
		public const string URL = "ui://e90mvc84ig2xy";

		public static UI_BrawIPKGameIntegralWindow CreateInstance()
		{
			return (UI_BrawIPKGameIntegralWindow)UIPackage.CreateObject("UI_BrawlPK", "BrawIPKGameIntegralWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_dragFrame = (UI_BrawIPKGameIntegralView)GetChildAt(0);
		}
	}
}
