/*
 * Registers every UI_Chat binding class with FairyGUI's UIObjectFactory under the URL constant
 * that class declares. After that, whenever the UIPackage builds one of those package items,
 * whether directly or as a child of another component, it creates the binding class instead of a
 * plain FairyGUI object. BindAll has to run before any UI_Chat component is created. Each
 * CreateInstance method casts the result of UIPackage.CreateObject to its own type, and parent
 * bindings cast children to nested binding types, so an unregistered item makes those casts throw.
 * Once an item is registered, FairyGUI calls that class's ConstructFromXML, which caches children
 * and controllers into public fields.
 */
using FairyGUI;

namespace UI_Chat
{
    /// <summary>
    /// Maps the UI_Chat package item URLs to their binding classes.
    /// </summary>
    public class UI_ChatBinder
    {
        /// <summary>
        /// Each call only records a URL-to-type mapping and creates nothing, so the calls can come
        /// in any order. What matters is that all of them finish before the first UI_Chat object,
        /// or any component that contains one, is built.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_ComboBoxChat_popup.URL, typeof(UI_ComboBoxChat_popup));
            UIObjectFactory.SetPackageItemExtension(UI_ComVoiceChatLeft.URL, typeof(UI_ComVoiceChatLeft));
            UIObjectFactory.SetPackageItemExtension(UI_ComVoiceChatRight.URL, typeof(UI_ComVoiceChatRight));
            UIObjectFactory.SetPackageItemExtension(UI_ComVoiceInput.URL, typeof(UI_ComVoiceInput));
            UIObjectFactory.SetPackageItemExtension(UI_ComHornItem.URL, typeof(UI_ComHornItem));
            UIObjectFactory.SetPackageItemExtension(UI_ComHorn.URL, typeof(UI_ComHorn));
            UIObjectFactory.SetPackageItemExtension(UI_RoleDetailsView.URL, typeof(UI_RoleDetailsView));
            UIObjectFactory.SetPackageItemExtension(UI_Expression_Button.URL, typeof(UI_Expression_Button));
            UIObjectFactory.SetPackageItemExtension(UI_RoleDetailsWindow.URL, typeof(UI_RoleDetailsWindow));
            UIObjectFactory.SetPackageItemExtension(UI_RemarkNameWindow.URL, typeof(UI_RemarkNameWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ComItemChatButton.URL, typeof(UI_ComItemChatButton));
            UIObjectFactory.SetPackageItemExtension(UI_ComFriendItem.URL, typeof(UI_ComFriendItem));
            UIObjectFactory.SetPackageItemExtension(UI_ComFriendRobot.URL, typeof(UI_ComFriendRobot));
            UIObjectFactory.SetPackageItemExtension(UI_ComFriendMsgItem.URL, typeof(UI_ComFriendMsgItem));
            UIObjectFactory.SetPackageItemExtension(UI_FindID.URL, typeof(UI_FindID));
            UIObjectFactory.SetPackageItemExtension(UI_TeamSpeak.URL, typeof(UI_TeamSpeak));
            UIObjectFactory.SetPackageItemExtension(UI_MailButton.URL, typeof(UI_MailButton));
            UIObjectFactory.SetPackageItemExtension(UI_Message_Button.URL, typeof(UI_Message_Button));
            UIObjectFactory.SetPackageItemExtension(UI_ComMailItem.URL, typeof(UI_ComMailItem));
            UIObjectFactory.SetPackageItemExtension(UI_ComChatTask.URL, typeof(UI_ComChatTask));
            UIObjectFactory.SetPackageItemExtension(UI_ComEmoji.URL, typeof(UI_ComEmoji));
            UIObjectFactory.SetPackageItemExtension(UI_ButtonCommunity.URL, typeof(UI_ButtonCommunity));
            UIObjectFactory.SetPackageItemExtension(UI_ApplyFriendWindow.URL, typeof(UI_ApplyFriendWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ChatTipsWindow.URL, typeof(UI_ChatTipsWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ComChatRight.URL, typeof(UI_ComChatRight));
            UIObjectFactory.SetPackageItemExtension(UI_ButtonService.URL, typeof(UI_ButtonService));
            UIObjectFactory.SetPackageItemExtension(UI_ComChatTime.URL, typeof(UI_ComChatTime));
            // UI_ChatWindow casts its children to UI_TeamSpeak2 and UI_ComHorn,
            // UI_ChatSystemWindow casts to UI_MailButton, UI_TeamSpeak and UI_FindID, and
            // UI_ChatTipsWindow casts to UI_CntTask. Those nested types therefore need their
            // entries here as much as the windows do.
            UIObjectFactory.SetPackageItemExtension(UI_ChatWindow.URL, typeof(UI_ChatWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ChatSystemWindow.URL, typeof(UI_ChatSystemWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ComChatLeft.URL, typeof(UI_ComChatLeft));
            UIObjectFactory.SetPackageItemExtension(UI_CntBase.URL, typeof(UI_CntBase));
            UIObjectFactory.SetPackageItemExtension(UI_ChatSettingWindow.URL, typeof(UI_ChatSettingWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ComChatCommon.URL, typeof(UI_ComChatCommon));
            UIObjectFactory.SetPackageItemExtension(UI_CntTask.URL, typeof(UI_CntTask));
            UIObjectFactory.SetPackageItemExtension(UI_ComChatHistory.URL, typeof(UI_ComChatHistory));
            UIObjectFactory.SetPackageItemExtension(UI_CustomerServiceWindow.URL, typeof(UI_CustomerServiceWindow));
            UIObjectFactory.SetPackageItemExtension(UI_TeamSpeak2.URL, typeof(UI_TeamSpeak2));
        }
    }
}
