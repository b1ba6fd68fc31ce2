using System.Linq;
using Google.Protobuf;
using Xunit;

namespace Game.Tests
{
    /// <summary>Friends, chat, mail and teams from the main city, with the server stand-in and its own players answering.</summary>
    public class SocialTests
    {
        const string Friends = "click sysFriendButton\nwait 2\n";

        [Fact]
        public void FriendApplicationIsAcceptedAndAPrivateLineComesBack()
        {
            using var server = ServerProcess.Start();
            // The stand-in's first player (Aruna) has asked to be the new role's friend: accepted, then a private line; back in the list (btn_contact), deleted from her card, confirmed.
            string output = MainCity.Run(MainCity.Enter("friend_test", "Friendly") + Friends + "tree list_friend\n" +
                "click list_friend/#0/btn_apply\nwait 1\nclick list_friend/#0/btn_touch\nwait 1\n" +
                "type cnt_input/input_content hello there\nclick btn_send\nwait 2\ntree list_friend_chat\n" +
                "click btn_contact\nwait 1\nclick list_friend/#0/cnt_head\nwait 1\nclick RoleDetailsView/list_btns/#3\nwait 1\ntree PopUp\nclick sureButton\nwait 2\ntree list_friend\n");
            MainCity.NoError(output);
            Assert.Contains("txt_name (GTextField) \"Aruna\"", output);
            string chat = output.Substring(output.LastIndexOf("list_friend_chat (GList)"));
            Assert.Contains("(UI_ComChatRight)", chat);  // the own line, back through the stand-in
            Assert.Contains("(UI_ComChatLeft)", chat);  // Aruna's answer
            Assert.Equal(2, chat.Split('\n').Count(l => l.Contains("\"hello there\"")));
            Assert.Contains("\"Delete your friend Aruna?\"", output);
            Assert.DoesNotContain("\"Aruna\"", output.Substring(output.LastIndexOf("list_friend (GList)")));
            Assert.True(server.Saw("-> 2407") && server.Saw("-> 1295"), server.Log);
        }

        [Fact]
        public void ChatLineReachesAnotherRoleAndAnEmptyOneIsNotSent()
        {
            using var server = new LocalServer();
            using var listener = new HostRun(MainCity.Enter("chat_listener", "Listener"));
            Assert.True(listener.WaitFor("OpenWinClass:MainCityNewWindow"), listener.Output);
            // The sender opens the chat from the main city's chat line, on the local world tab (ChatSelectType 4).
            using var sender = new HostRun(MainCity.Enter("chat_sender", "Chatter") + "click chatInfo/list_chat\n");
            Assert.True(sender.WaitFor("OpenWinClass:ChatSystemWindow"), sender.Output);
            // The stand-in's notice of the sender's coming runs on the listener's marquee.
            listener.Send("tree cnt_notice_marquee\n");
            Assert.True(listener.WaitFor("txt_content (GRichTextField) \"Chatter has come online"), listener.Output);
            object s = server.Session("Chatter");
            LocalServer.Call(s, "ChangeItem", 1014024, 1L);  // a horn for ChatWindow's horn tab
            int tips = sender.Count("OpenWinClass:TipsWindow");
            sender.Send("wait 1\nclick list_btns/btn4\nwait 1\nclick btn_send\n");
            Assert.True(LocalServer.Until(() => sender.Count("OpenWinClass:TipsWindow") > tips, 60), sender.Output);
            sender.Send("wait 1\ntree HUD\ntype cnt_input/input_content hi all\nclick btn_send\nwait 2\ntree list_common_chat\n");
            Assert.True(sender.WaitFor("txt_content (GRichTextField) \"hi all\""), sender.Output);
            // A world line costs a stone (400801) that a new role lacks: refused with a tip.
            sender.Send("click list_btns/btn6\nwait 1\ntype cnt_input/input_content paid\nclick btn_send\nwait 1\nclick sureButton\nwait 1\ntree tipsView\n");
            Assert.True(sender.WaitFor("\"Not enough to pay for this\""), sender.Output);
            // The world channel's 3 seconds between lines over (ConfigChat talk_gap), the horn, confirmed: the item is taken and the line runs on the marquee.
            sender.Send("wait 2\nclick btn_emoticon\nwait 1\nclick Top/#0/list_btns/#5\nwait 1\nclick cnt_horn/list_horn/#0\n" +
                        "type cnt_horn/input_content hear ye\nclick cnt_horn/btn_ok\nwait 1\nclick sureButton\nwait 1\ntree cnt_notice_marquee\n");
            Assert.True(sender.WaitFor("Chatter:[/color]hear ye"), sender.Output);
            Assert.Equal(0L, LocalServer.Items(s, 1014024));
            string output = sender.Finish();
            MainCity.NoError(output);
            Assert.Contains("\"The message is empty\"", output);
            // The other role's main city chat line shows it too; its channel filter window shields the local world channel.
            listener.Send("wait 1\ntree chatInfo/list_chat\nclick chatInfo/btnCustom\nwait 1\nclick local\n");
            Assert.True(listener.WaitFor("hi all</a>"), listener.Output);
            var shielded = (System.Collections.IEnumerable)LocalServer.Field(server.Session("Listener"), "Shielded");
            Assert.True(LocalServer.Until(() => shielded.Cast<int>().SequenceEqual(new[] { 20 })), listener.Output);
            MainCity.NoError(listener.Finish());
        }

        [Fact]
        public void MailAttachmentsGoToTheBagAndTakenMailIsDeleted()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("mail_test", "Mailer") + "click sysMailButton\nwait 2\ntree list_mail\n");
            Assert.True(host.WaitFor("\"Welcome gifts\""), host.Output);
            object s = server.Session("Mailer");
            long gold = LocalServer.Money(s, 400401);
            // Mails come newest first: the gifts (100014 x5, gold 400401 x1000) are the second.
            host.Send("click list_mail/#1\nwait 1\nclick btn_del_mail\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 100014) == 5 && LocalServer.Money(s, 400401) == gold + 1000), host.Output);
            // Taken, it can be deleted; the notice without attachments was never opened and stays.
            host.Send("click btn_del_mail\nwait 1\ntree list_mail\n");
            Assert.True(LocalServer.Until(() => host.Output.Split("list_mail (GList)").Last().Contains("\"Server notice\"")
                                               && !host.Output.Split("list_mail (GList)").Last().Contains("\"Welcome gifts\"")), host.Output);
            MainCity.NoError(host.Finish());
            Assert.Equal(5L, LocalServer.Items(s, 100014));
        }

        [Fact]
        public void TeamIsJoinedFromTheListAndLeft()
        {
            using var server = new LocalServer();
            // The stand-in's team (led by Aruna) on the team list's first map: applied to, joined, then left.
            using var host = new HostRun(MainCity.Enter("team_test", "Teamer") +
                "click cnt_task/btn_team\nwait 1\nclick cnt_task/btn_join_team\nwait 2\ntree list_team_item\n" +
                "click list_team_item/#0/btn_apply\nwait 2\ntree Middle\n");
            Assert.True(host.WaitFor("(UI_TeamMemberListWindow)"), host.Output);
            object s = server.Session("Teamer");
            Assert.Contains("txt_num (GTextField) \"2/5\"", host.Output);
            Assert.Equal(3, Members(s));
            host.Send("click Middle/" + Index(host.Output, "UI_TeamMemberListWindow") + "/btn_exit_team\nwait 1\nclick sureButton\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Field(s, "Team") == null), host.Output);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void LeaderInvitesKicksAndHandsTheLead()
        {
            using var server = new LocalServer();
            // A team of one's own; two of the stand-in's players found by name and invited from their cards.
            string invite = "type cnt_search_id/input_id {0}\nclick btn_search\nwait 2\nclick RoleDetailsView/list_btns/#1\nwait 1\n";
            using var host = new HostRun(MainCity.Enter("lead_test", "Leader") + "click cnt_task/btn_team\nwait 1\nclick cnt_task/btn_create_team\nwait 1\n" +
                Friends + string.Format(invite, "Cyra") + string.Format(invite, "Dorin") + "click cnt_task/btn_team\nwait 2\ntree Middle\n");
            Assert.True(host.WaitFor("(UI_TeamMemberListWindow)", 90), host.Output);
            object s = server.Session("Leader");
            Assert.Equal(3, Members(s));
            // The member menu of the third slot (Dorin): kick (its fourth entry); then the second (Cyra): hand the lead. The window's list
            // (the main city has a list_team too) is found by a tree taken just before each tap: the sweep of hidden windows moves its index.
            string List()
            {
                int trees = host.Count("(UI_TeamMemberListWindow)");
                host.Send("tree Middle\n");
                Assert.True(LocalServer.Until(() => host.Count("(UI_TeamMemberListWindow)") > trees), host.Output);
                return "click Middle/" + Index(host.Output, "UI_TeamMemberListWindow") + "/list_team/";
            }
            // Cyra's "Add friend" (her second entry) makes her a friend at once; asked again, the stand-in refuses with its tip.
            host.Send(List() + "#1\nwait 1\nclick cnt_btns/list_btns/#1\nwait 1\n");
            host.Send(List() + "#1\nwait 1\nclick cnt_btns/list_btns/#1\nwait 1\ntree tipsView\n");
            Assert.True(host.WaitFor("\"You are friends already\""), host.Output);
            host.Send(List() + "#2\nwait 1\nclick cnt_btns/list_btns/#3\nwait 1\n");
            Assert.True(LocalServer.Until(() => Members(s) == 2), host.Output);
            host.Send(List() + "#1\nwait 1\nclick cnt_btns/list_btns/#2\nwait 1\n");
            object team = LocalServer.Field(s, "Team");
            Assert.True(LocalServer.Until(() => (string)Name(team.GetType().GetProperty("Leader").GetValue(team)) == "Cyra"), host.Output);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void LeaderRefusesThenAcceptsAnApplication()
        {
            using var server = new LocalServer();
            using var leader = new HostRun(MainCity.Enter("team_lead", "Captain") + "click cnt_task/btn_team\nwait 1\nclick cnt_task/btn_create_team\nwait 1\n");
            Assert.True(leader.WaitFor("OpenWinClass:MainCityNewWindow", 90), leader.Output);
            object l = server.Session("Captain");
            Assert.True(LocalServer.Until(() => LocalServer.Field(l, "Team") != null), leader.Output);
            object team = LocalServer.Field(l, "Team");
            var applies = (System.Collections.IList)team.GetType().GetField("Applies").GetValue(team);
            // The applicant finds Captain's team on River Town (the list's second map) and applies.
            using var asker = new HostRun(MainCity.Enter("team_ask", "Recruit") + "click cnt_task/btn_team\nwait 1\nclick cnt_task/btn_join_team\nwait 2\n" +
                "click list_btn_levels/#1\nwait 2\ntree list_team_item\n");
            Assert.True(asker.WaitFor("txt_name (GTextField) \"Captain\"", 90), asker.Output);
            string row = asker.Output.Split('\n').TakeWhile(x => !x.Contains("\"Captain\"")).Last(x => x.Contains("(UI_ComitemTeamInfo)")).Trim().Split(' ')[0];
            string apply = "click list_team_item/" + row + "/btn_apply\nwait 2\n";
            asker.Send(apply);
            Assert.True(LocalServer.Until(() => applies.Count == 1), asker.Output);
            // The leader's team window shows it: refused with the list cleared, then, asked again, accepted.
            leader.Send("click cnt_task/btn_team\nwait 2\nclick btn_clear_list\nwait 1\n");
            Assert.True(LocalServer.Until(() => applies.Count == 0), leader.Output);
            asker.Send(apply);
            Assert.True(LocalServer.Until(() => applies.Count == 1), asker.Output);
            leader.Send("wait 1\nclick cnt_list_apply/list_member/#0\nclick btn_accept\nwait 2\n");
            object a = server.Session("Recruit");
            Assert.True(LocalServer.Until(() => LocalServer.Field(a, "Team") == team), leader.Output);
            // Team matching at the PK NPC: the two don't fit its first type (1V1) and are refused with its tip; in 2V2 the leader's start
            // puts both in MatchWindow, and the leader's cancel stops both.
            leader.Send("tapnpc 200106\nwait 1\nclick list_btns/#1\nwait 2\nclick btn_start\nwait 1\ntree tipsView\n");
            Assert.True(leader.WaitFor("\"Only a team's leader matches, in a type that fits the team\""), leader.Output);
            Assert.Equal(0, (int)LocalServer.Field(a, "PkMatching") + (int)LocalServer.Field(l, "PkMatching"));
            leader.Send("click bigPageList/#1\nwait 1\nclick btn_start\nwait 2\n");
            Assert.True(asker.WaitFor("OpenWinClass:MatchWindow"), asker.Output);
            Assert.True(leader.WaitFor("OpenWinClass:MatchWindow"), leader.Output);
            Assert.Equal(2, (int)LocalServer.Field(a, "PkMatching"));
            leader.Send("click btn_cancel\nwait 1\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(a, "PkMatching") == 0), leader.Output);
            int trees = asker.Count("(UI_MatchWindow)");
            asker.Send("wait 1\ntree Middle\n");
            Assert.True(LocalServer.Until(() => asker.Count("(UI_MatchWindow)") > trees), asker.Output);
            Assert.Contains("(UI_MatchWindow) [hidden]", asker.Output.Split('\n').Last(x => x.Contains("(UI_MatchWindow)")));
            MainCity.NoError(asker.Finish());
            MainCity.NoError(leader.Finish());
        }

        static object Name(object role) => role.GetType().GetField("Name").GetValue(role);

        static int Members(object session)
        {
            object team = LocalServer.Field(session, "Team");
            return ((System.Collections.IList)team.GetType().GetField("Members").GetValue(team)).Count;
        }

        /// <summary>The "#n" of the last tree line that shows a window of this class.</summary>
        static string Index(string output, string cls)
        {
            string line = output.Split('\n').Last(l => l.Contains("(" + cls + ")"));
            return line.Trim().Split(' ')[0];
        }
    }
}
