using UI_Public;

namespace UI_Public
{
	/// <summary>
	/// Binds FunButton1 exactly like FunButton, with controller 1 and the loader at child 2. It is
	/// created from its own package item.
	/// </summary>
	public class UI_FunButton1 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_btnType;
		public FairyGUI.GLoader m_costIcon;
		public const string URL = "ui://h3h6a5f0asuybnw";

		public static UI_FunButton1 CreateInstance()
		{
			return (UI_FunButton1)FairyGUI.UIPackage.CreateObject("UI_Public", "FunButton1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_btnType = GetControllerAt(1);
			m_costIcon = (FairyGUI.GLoader)GetChildAt(2);
		}
	}
}
