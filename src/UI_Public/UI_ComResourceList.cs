/*
 * Holds one GList bound from child 0. The two activity background views reach this list through
 * their m_cnt_resource fields.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_ComResourceList : FairyGUI.GComponent
	{
		public FairyGUI.GList m_resourceList;
		public const string URL = "ui://h3h6a5f0hrpq1ix";

		public static UI_ComResourceList CreateInstance()
		{
			return (UI_ComResourceList)FairyGUI.UIPackage.CreateObject("UI_Public", "ComResourceList");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_resourceList = (FairyGUI.GList)GetChildAt(0);
		}
	}
}
