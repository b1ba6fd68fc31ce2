using Xunit;

namespace Game.Tests
{
    /// <summary>Families from the main city's family button, with the server stand-in keeping the families.</summary>
    public class FamilyTests
    {
        const string Family = "click sysFamilyButton\nwait 2\n";
        const string Create = "click studyButton\ntype createFamilyName {0}\nclick CreateAFamilyView/studyButton\nwait 2\n";

        [Fact]
        public void FamilyIsMadeOnlyWithANameAndItsCost()
        {
            using var server = new LocalServer();
            // An empty name: the code's tip, nothing sent. A name without the cost (SetFamilyCost: 100 gold): no family.
            using var host = new HostRun(MainCity.Enter("family_make", "Founder") + Family);
            Assert.True(host.WaitFor("OpenWinClass:JoinTheFamilyWindow", 90), host.Output);
            object s = server.Session("Founder");
            LocalServer.Call(s, "ChangeAttr", 400401, -LocalServer.Money(s, 400401));
            host.Send("click studyButton\nclick CreateAFamilyView/studyButton\nwait 1\ntree HUD\n" + string.Format(Create, "Stone Hall") + "tree Middle\n");
            Assert.True(host.WaitFor("Middle (GComponent)"), host.Output);
            Assert.Contains("\"Please enter a family name\"", host.Output);
            Assert.Null(LocalServer.Field(s, "Family"));
            // With the welcome mail's gold taken, the same request makes it, and the family window shows the role as patriarch.
            LocalServer.Call(s, "ChangeAttr", 400401, 100L - LocalServer.Money(s, 400401));
            host.Send(Family + string.Format(Create, "Stone Hall") + "wait 2\ntree FamilyInforMation/memberList\n");
            Assert.True(host.WaitFor("post (GTextField) \"Patriarch\""), host.Output);
            Assert.Equal(0L, LocalServer.Money(s, 400401));
            object family = LocalServer.Field(s, "Family");
            Assert.Equal("Stone Hall", family.GetType().GetField("Name").GetValue(family));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void StandInFamilyIsJoinedAndLeft()
        {
            using var server = ServerProcess.Start();
            // Cyra's family (the stand-in's) takes the applicant at once; leaving asks the code's confirm.
            string output = MainCity.Run(MainCity.Enter("family_join", "Joiner") + Family + "click familyList/#0\nclick applyFoJoinButton\nwait 1\n" +
                "type excuseText Let me in\nclick sponsorImpeachButton\nwait 2\ntree FamilyInforMation/memberList\n" +
                "click familyDeed\nwait 1\ntree familyEventList\nclick ExitFamilyButton\nwait 1\nclick PopUp/#0/sureButton\nwait 2\n" + Family + "tree familyList\n");
            MainCity.NoError(output);
            Assert.Contains("name (GTextField) \"Joiner\"", output);
            Assert.Contains("Joiner joined the family\"", output);
            Assert.Contains("OpenWinClass:FamilyWindow", output);
            Assert.Contains("number (GTextField) \"2\"", output.Substring(output.LastIndexOf("familyList (GList)")));
            Assert.True(server.Saw("-> 3103") && server.Saw("-> 3107"), server.Log);
        }
    }
}
