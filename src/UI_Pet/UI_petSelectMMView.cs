/*
 * petSelectMMView holds a controller, a background button, a list and a confirm button. Each is
 * bound to a field by position after base construction.
 */
namespace UI_Pet
{
	public class UI_petSelectMMView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_isShowList;
		public FairyGUI.GButton m_bg;
		public FairyGUI.GList m_maLeiFeiYaList;
		public FairyGUI.GButton m_ensureButton;
		public const string URL = "ui://cgim7o6cvz0mbfo";

		public static UI_petSelectMMView CreateInstance()
		{
			return (UI_petSelectMMView)FairyGUI.UIPackage.CreateObject("UI_Pet", "petSelectMMView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_isShowList = this.GetControllerAt(0);
			this.m_bg = (FairyGUI.GButton)this.GetChildAt(0);
			// Child 1 is skipped, so the list is read at index 2 and the ensure button at index 3.
			this.m_maLeiFeiYaList = (FairyGUI.GList)this.GetChildAt(2);
			this.m_ensureButton = (FairyGUI.GButton)this.GetChildAt(3);
		}
	}
}
