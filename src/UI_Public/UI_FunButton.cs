using UI_Public;

namespace UI_Public
{
	/// <summary>
	/// Exposes FunButton as a typed button. ConstructFromXML binds controller 1 and the loader at
	/// child 2, leaving controller 0 and the other children unbound.
	/// </summary>
	public class UI_FunButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_btnType;
		public FairyGUI.GLoader m_costIcon;
		public const string URL = "ui://h3h6a5f0kmzn6k";

		public static UI_FunButton CreateInstance()
		{
			return (UI_FunButton)FairyGUI.UIPackage.CreateObject("UI_Public", "FunButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_btnType = GetControllerAt(1);
			m_costIcon = (FairyGUI.GLoader)GetChildAt(2);
		}
	}
}
