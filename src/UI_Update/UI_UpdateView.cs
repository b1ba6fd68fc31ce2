/*
 * Binds the update screen's two background loaders, progress bar, two labels and alert component
 * to fields, after the base class builds the children from the package.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Update
{
	public class UI_UpdateView : GComponent
	{
		public GLoader m_loginBackground;
		public GLoader m_loginBackgroundMovie;
		public GProgressBar m_progressbar;
		public GTextField m_progresslb;
		public GTextField m_desclb;
		public GComponent m_alertcom;
		public const string URL = "ui://u58iiadtrxid0";

		public static UI_UpdateView CreateInstance()
		{
			return (UI_UpdateView)UIPackage.CreateObject("UI_Update", "UpdateView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 to 5 are each bound in order, so adding or reordering children in the
			// package shifts every index below.
			m_loginBackground = (GLoader)GetChildAt(0);
			m_loginBackgroundMovie = (GLoader)GetChildAt(1);
			m_progressbar = (GProgressBar)GetChildAt(2);
			m_progresslb = (GTextField)GetChildAt(3);
			m_desclb = (GTextField)GetChildAt(4);
			m_alertcom = (GComponent)GetChildAt(5);
		}
	}
}
