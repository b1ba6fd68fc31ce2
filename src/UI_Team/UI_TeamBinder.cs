/*
 * Maps ten UI_Team package items to their C# types so the factory builds these subclasses, which
 * the casts in CreateInstance and ConstructFromXML need.
 */
using FairyGUI;

namespace UI_Team
{
	public class UI_TeamBinder
	{
		public static void BindAll()
		{
			// This registration and three later ones pass literal URL strings rather than a class
			// constant, so each string must match its package item exactly.
			UIObjectFactory.SetPackageItemExtension("ui://fna1qsu2iya6r", typeof(UI_ComListTeam));
			UIObjectFactory.SetPackageItemExtension(UI_TeamListWindow.URL, typeof(UI_TeamListWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ComitemTeamInfo.URL, typeof(UI_ComitemTeamInfo));
			UIObjectFactory.SetPackageItemExtension(UI_TeamMemberListWindow.URL, typeof(UI_TeamMemberListWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ComTeamMember.URL, typeof(UI_ComTeamMember));
			UIObjectFactory.SetPackageItemExtension("ui://fna1qsu2ucs9n", typeof(UI_ComChoisePartner));
			UIObjectFactory.SetPackageItemExtension("ui://fna1qsu2ucs9o", typeof(UI_ComPartnerItem));
			UIObjectFactory.SetPackageItemExtension("ui://fna1qsu2ucs9p", typeof(UI_ComBtnList));
			UIObjectFactory.SetPackageItemExtension(UI_SettingPopupBtn.URL, typeof(UI_SettingPopupBtn));
			UIObjectFactory.SetPackageItemExtension(UI_SettingPopupList.URL, typeof(UI_SettingPopupList));
		}
	}
}
