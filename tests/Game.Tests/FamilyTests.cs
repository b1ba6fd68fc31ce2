using System.Linq;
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
            // An empty name: the code's tip, nothing sent. A name without the cost (SetFamilyCost: 100 gold): no family; a taken name: the name tip.
            using var host = new HostRun(MainCity.Enter("family_make", "Founder") + Family);
            Assert.True(host.WaitFor("OpenWinClass:JoinTheFamilyWindow", 90), host.Output);
            object s = server.Session("Founder");
            LocalServer.Call(s, "ChangeAttr", 400401, -LocalServer.Money(s, 400401));
            host.Send("click studyButton\nclick CreateAFamilyView/studyButton\nwait 1\ntree HUD\n" + string.Format(Create, "Stone Hall") + Family +
                "click studyButton\ntype createFamilyName Cyra's Hall\nclick CreateAFamilyView/studyButton\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("\"This name is taken or not allowed\""), host.Output);
            Assert.Contains("\"Please enter a family name\"", host.Output);
            Assert.Null(LocalServer.Field(s, "Family"));
            // With the welcome mail's gold taken, the same request makes it, and the family window shows the role as patriarch.
            LocalServer.Call(s, "ChangeAttr", 400401, 100L - LocalServer.Money(s, 400401));
            host.Send(Family + string.Format(Create, "Stone Hall") + "wait 2\ntree FamilyInforMation/memberList\ntree FamilyInforMation/stateButton\n");
            Assert.True(host.WaitFor("post (GTextField) \"Patriarch\""), host.Output);
            Assert.True(host.WaitFor("stateButton (UI_tagButton) \"1 online\""), host.Output);
            Assert.Equal(0L, LocalServer.Money(s, 400401));
            object family = LocalServer.Field(s, "Family");
            Assert.Equal("Stone Hall", family.GetType().GetField("Name").GetValue(family));
            // The patriarch changes the family spirit (ConfigFamilyMagic 2: 200 of the funds) and sets the Beasts race in the first pet seat.
            host.Send("click FamilyInforMation/changeSpriteButton\nwait 2\nclick elvesList/#1\ntree Middle\n");
            Assert.True(host.WaitFor("(UI_FamilyElvesWindow)"), host.Output);
            host.Send("click Middle/" + Index(host.Output, "UI_FamilyElvesWindow") + "/openButton\nwait 2\nclick sureButton\nwait 2\n" +
                "click GuardianshipAndPurpose/generalButton1\nwait 2\nclick list_petTypes/#0/btn_add\ntree Middle\n");
            Assert.True(host.WaitFor("(UI_FamilyPetsTypeSelectWindow)"), host.Output);
            host.Send("click Middle/" + Index(host.Output, "UI_FamilyPetsTypeSelectWindow") + "/btn_submit\nwait 2\nclick sureButton\nwait 1\ntree Middle\n");
            Assert.True(LocalServer.Until(() => family.GetType().GetField("Spirit").GetValue(family).Equals(2)), host.Output);
            Assert.Equal(800, ((System.Collections.IDictionary)family.GetType().GetField("Funds").GetValue(family))[400501]);
            object seat = ((System.Collections.IDictionary)family.GetType().GetField("PetSeats").GetValue(family))[1];
            Assert.True(LocalServer.Until(() => seat.GetType().GetProperty("ConfigId").GetValue(seat).Equals(1)), host.Output);
            // The seats' window and the spirit's closed, the patriarch makes the first of its pets the family's guardian.
            LocalServer.Call(s, "GivePet", 3001, 1);
            Assert.True(LocalServer.Until(() => host.Count("(UI_FamilyPetsTypeSelectWindow)") >= 2), host.Output);
            host.Send("click Middle/" + Index(host.Output, "UI_FamilyPetsTypeSelectWindow") + "/bg/closeButton\nclick Middle/" + Index(host.Output, "UI_FamilyElvesWindow") +
                "/closeButton\nwait 1\nclick GuardianshipAndPurpose/generalButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => family.GetType().GetField("GuardPet").GetValue(family) != null), host.Output);
            object guard = family.GetType().GetField("GuardPet").GetValue(family);
            Assert.Equal(guard.GetType().GetField("ConfigId").GetValue(guard), family.GetType().GetField("Guard").GetValue(family));
            // A rename asks for a rename card (401114): without one the code offers the shop; with one the family is renamed and the card is taken.
            host.Send("click FamilyInforMation/familyRenameButton\nwait 1\ntype FamilyRename/input_name Granite Hall\nclick FamilyRename/btn_ok\nwait 1\ntree PopUp\nclick cancelButton\n");
            Assert.True(host.WaitFor("\"You have no family rename card. Go to the shop for one?\""), host.Output);
            LocalServer.Call(s, "ChangeItem", 401114, 1L);
            host.Send("wait 1\nclick FamilyRename/btn_ok\nwait 1\nclick sureButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => "Granite Hall".Equals(family.GetType().GetField("Name").GetValue(family))), host.Output);
            Assert.Equal(0L, LocalServer.Items(s, 401114));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void StandInFamilyIsJoinedAndLeft()
        {
            using var server = ServerProcess.Start();
            // Cyra's family (the stand-in's) takes the applicant at once; leaving asks the code's confirm, and the family list takes the family window's place.
            string output = MainCity.Run(MainCity.Enter("family_join", "Joiner") + Family + "click familyList/#0\nclick applyFoJoinButton\nwait 1\n" +
                "type excuseText Let me in\nclick sponsorImpeachButton\nwait 2\ntree FamilyInforMation/memberList\n" +
                "click familyDeed\nwait 1\ntree familyEventList\nclick ExitFamilyButton\nwait 1\nclick sureButton\nwait 2\ntree familyList\ntree Middle\n");
            MainCity.NoError(output);
            Assert.Contains("name (GTextField) \"Joiner\"", output);
            Assert.Contains("Joiner joined the family\"", output);
            Assert.Contains("OpenWinClass:FamilyWindow", output);
            Assert.Contains("OpenWinClass:JoinTheFamilyWindow", output.Substring(output.LastIndexOf("familyEventList (GList)")));
            Assert.Contains("number (GTextField) \"2\"", output.Substring(output.LastIndexOf("familyList (GList)")));
            Assert.All(output.Substring(output.LastIndexOf("Middle (GComponent)")).Split('\n').Where(l => l.Contains("(UI_FamilyWindow)")), l => Assert.Contains("[hidden]", l));
            Assert.True(server.Saw("-> 3103") && server.Saw("-> 3107"), server.Log);
        }

        [Fact]
        public void LeaderAcceptsAnApplicantAndAppointsAPost()
        {
            using var server = new LocalServer();
            using var leader = new HostRun(MainCity.Enter("family_lead", "Chieftain"));
            Assert.True(leader.WaitFor("OpenWinClass:MainCityNewWindow", 90), leader.Output);
            object s = server.Session("Chieftain");
            LocalServer.Call(s, "ChangeAttr", 400401, 100L - LocalServer.Money(s, 400401));
            leader.Send(Family + string.Format(Create, "Oak Hall"));
            Assert.True(LocalServer.Until(() => LocalServer.Field(s, "Family") != null), leader.Output);
            // The applicant picks Oak Hall from the family list and asks with a reason.
            using var asker = new HostRun(MainCity.Enter("family_ask", "Squire") + Family + "tree familyList\n");
            Assert.True(asker.WaitFor("\"Oak Hall\"", 90), asker.Output);
            string row = asker.Output.Split('\n').TakeWhile(l => !l.Contains("\"Oak Hall\"")).Last(l => l.Contains("(UI_familyListItem)")).Trim().Split(' ')[0];
            asker.Send("click familyList/" + row + "\nclick applyFoJoinButton\nwait 1\ntype excuseText please\nclick sponsorImpeachButton\nwait 2\n");
            object a = server.Session("Squire");
            // The leader sees the application and accepts it; then appoints the new member vice patriarch (the second post).
            leader.Send("click FamilyInforMation/studyButton\nwait 2\ntree applyForList\n");
            Assert.True(leader.WaitFor("excuseText (GTextField) \"please\""), leader.Output);
            leader.Send("click ApplicationListView/acceptButton\nwait 2\nclick FamilyInforMation/memberList/#1\nwait 1\nclick appointPostButton\nwait 1\n" +
                "click postList/#1\nclick confirmButton\nwait 2\ntree FamilyInforMation/memberList\n");
            Assert.True(leader.WaitFor("post (GTextField) \"Vice Patriarch\""), leader.Output);
            Assert.Equal(2, LocalServer.Field(a, "FamilyPost"));
            Assert.Same(LocalServer.Field(s, "Family"), LocalServer.Field(a, "Family"));
            // Nothing opened the family window on the new member's screen; its own button does. Expelled (the code's confirm names it),
            // the member's family window gives way to the family list.
            Assert.Equal(0, asker.Count("OpenWinClass:FamilyWindow"));
            asker.Send(Family);
            Assert.True(asker.WaitFor("OpenWinClass:FamilyWindow"), asker.Output);
            leader.Send("click FamilyInforMation/memberList/#1\nwait 1\nclick expelButton\nwait 1\ntree PopUp\nclick sureButton\nwait 2\n");
            Assert.True(leader.WaitFor("\"Expel Squire from the family?\""), leader.Output);
            Assert.True(LocalServer.Until(() => asker.Count("OpenWinClass:JoinTheFamilyWindow") == 2), asker.Output);
            Assert.Null(LocalServer.Field(a, "Family"));
            MainCity.NoError(asker.Finish());
            MainCity.NoError(leader.Finish());
        }

        [Fact]
        public void CheckInPaysForTheFamilyShop()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("family_shop", "Bargainer"));
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow", 90), host.Output);
            object s = server.Session("Bargainer");
            LocalServer.Call(s, "ChangeAttr", 400401, 100L - LocalServer.Money(s, 400401));
            // In a family of its own, the welfare list opens the shop; its first row costs 5 contribution (400511).
            host.Send(Family + string.Format(Create, "Birch Hall") + "click welfareList/#1/studyButton\nwait 2\ntree Middle\n");
            Assert.True(host.WaitFor("(UI_FamilyMallWindow)"), host.Output);
            // Without contribution the purchase is refused; the check-in gives 10, and then one is bought.
            string buy = "click Middle/{0}/studyButton\nwait 1\n";
            host.Send(string.Format(buy, Index(host.Output, "UI_FamilyMallWindow")) + "click welfareList/#0/studyButton\nwait 1\ntree Middle\n");
            Assert.True(host.WaitFor("studyButton (GButton) \"Checked in\""), host.Output);
            host.Send(string.Format(buy, Index(host.Output, "UI_FamilyMallWindow")));
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 100014) == 1 && LocalServer.Money(s, 400511) == 5), host.Output);
            // The patriarch summons the elite monster (the main city counts its time down each second) and logs in again from the settings:
            // the count stops with the main city. A new day, the check-in pays again.
            object family = LocalServer.Field(s, "Family");
            host.Send("click Button/#1\nwait 2\nclick summonButton\nwait 2\nclick cancelButton\nwait 1\n");
            Assert.True(LocalServer.Until(() => family.GetType().GetField("EliteNow").GetValue(family) != null), host.Output);
            family.GetType().GetField("CheckInDay").SetValue(family, (int)family.GetType().GetField("CheckInDay").GetValue(family) - 1);
            host.Send("click bg/closeButton\nwait 1\nclick sureButton\nclick list_mainBtns1/sysSettingButton\nwait 2\nclick reLoginBtn\nwait 1\nclick sureButton\nwait 3\n" +
                "click pl_login/btn_enterGame\nwait 5.2\nclick pl_login/btn_enterGame\nwait 3\n" + Family + "click welfareList/#0/studyButton\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400511) == 15, 60), host.Output);
            MainCity.NoError(host.Finish());
            Assert.Equal(1L, LocalServer.Items(s, 100014));
        }

        [Fact]
        public void GuardianIsMeditatedAndBreaksThrough()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("family_guard", "Warden"));
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow", 90), host.Output);
            object s = server.Session("Warden");
            LocalServer.Call(s, "ChangeAttr", 400401, 1100L - LocalServer.Money(s, 400401));
            // In a family of its own (100 gold): the guardian tab (the fourth), the hall's guardian (ConfigFamilyGuardianPart 1, attack 13).
            host.Send(Family + string.Format(Create, "Ash Hall") + "click Button/#3\nwait 2\nclick FamilyGuardView/button1\nwait 2\ntree partName\n");
            Assert.True(host.WaitFor("partName (GTextField) \"Lv.1 Guardian of the hall\""), host.Output);
            // Three meditations (Cultures) at 10 gold each; a fourth is refused with a tip; then the break window's button, for 50 gold.
            host.Send(string.Concat(Enumerable.Repeat("click comprehendButton\nwait 1\n", 4)) + "tree HUD\nclick breakButton\nwait 2\ntree Middle\n");
            Assert.True(host.WaitFor("(UI_FamilyGuardBreakWindow)"), host.Output);
            Assert.Contains("\"No meditations left at this level: break through first.\"", host.Output);
            host.Send("click Middle/" + Index(host.Output, "UI_FamilyGuardBreakWindow") + "/breakButton\nwait 2\ntree partName\n");
            Assert.True(host.WaitFor("partName (GTextField) \"Lv.2 Guardian of the hall\""), host.Output);
            Assert.Equal(1000L - 3 * 10 - 50, LocalServer.Money(s, 400401));
            // The sum-up of the guardians' attributes lists the hall's guardian.
            host.Send("click lookButton\nwait 2\ntree attriItemList\n");
            Assert.True(host.WaitFor("(UI_guardAttriSumUpItem)"), host.Output);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void ManorBidIsPaidFromTheFamilyFundsAndLetsTheFamilyIn()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("family_bid", "Bidder"));
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow", 90), host.Output);
            object s = server.Session("Bidder");
            LocalServer.Call(s, "ChangeAttr", 400401, 100L - LocalServer.Money(s, 400401));
            // The patriarch of a new family (funds 1000) asks Steward Hale on River Town; a bid under the river manor's base (100) is refused.
            host.Send(Family + string.Format(Create, "Elm Hall") + "tapnpc 200111\nwait 2\nclick list_btns/#0\nwait 2\nclick familyList/#0\n" +
                "type addPrice 50\nclick bindButton\nwait 1\ntype addPrice 150\nclick bindButton\nwait 2\ntree allPrice\n");
            Assert.True(host.WaitFor("allPrice (GTextField) \"150\"", 90), host.Output);
            // Only the second bid was paid.
            object family = LocalServer.Field(s, "Family");
            Assert.Equal(850, ((System.Collections.IDictionary)family.GetType().GetField("Funds").GetValue(family))[400501]);
            // Signed up, the family may enter the manor's map (Forest Camp, 3006) from the steward's manor list.
            host.Send("tapnpc 200111\nwait 2\nclick list_btns/#1\nwait 2\ntree Middle\n");
            Assert.True(host.WaitFor("(UI_FamilyEntryManorWindow)"), host.Output);
            host.Send("click Middle/" + Index(host.Output, "UI_FamilyEntryManorWindow") + "/bindButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "MapId") == 3006), host.Output);
            // The manor's herald lets it leave, back to River Town.
            host.Send("tapnpc 200131\nwait 2\nclick list_btns/#0\nwait 1\nclick sureButton\nwait 3\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "MapId") == 2006), host.Output);
            // The desert manor, which Cyra's family signed up for, is a family war fight map (116000): entering it opens the points match
            // with the family's points, the families ranked and the rivals to challenge; its herald leaves it and the window closes.
            var points = (System.Collections.IDictionary)family.GetType().GetField("WarPoints").GetValue(family);
            points[2] = 30;
            // Both windows have a bindButton: each is pressed in its own window.
            host.Send(Tap(host, "tapnpc 200111\nwait 2\nclick list_btns/#0\nwait 2\nclick familyList/#1\ntype addPrice 200\n", "UI_FamilyQualificationBiddingWindow", "bindButton") + "wait 2\n");
            host.Send(Tap(host, "tapnpc 200111\nwait 2\nclick list_btns/#1\nwait 2\nclick manorList/#1\n", "UI_FamilyEntryManorWindow", "bindButton") + "wait 2\ntree dragFrame\n");
            Assert.True(host.WaitFor("nowIntegral (GTextField) \"30\""), host.Output);
            Assert.Contains("familyName (GTextField) \"Cyra's Hall\"", host.Output[host.Output.IndexOf("nowIntegral")..]);
            // Challenging the rival Cyra before the fight opens (the manor's signUpEndTime hour, set to the day's end) is refused with the code's tip;
            // once it is open (hour 0) the fight runs on the battle's stand-in: the won fight gives the family 10 points and Cyra is out.
            object desert = ((System.Collections.IList)s.GetType().GetField("s_hamlets", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null))[1];
            desert.GetType().GetField("signUpEndTime").SetValue(desert, 24);
            host.Send("click playerList/#0/challengeButton\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("\"Not open now\""), host.Output);
            desert.GetType().GetField("signUpEndTime").SetValue(desert, 0);
            host.Send("click playerList/#0/challengeButton\nwait 3\nclick BtnS3List2/AutoBtn\n");
            Assert.True(LocalServer.Until(() => LocalServer.Field(s, "Battle") != null), host.Output);
            desert.GetType().GetField("signUpEndTime").SetValue(desert, 22);
            Assert.True(LocalServer.Until(() => points[2].Equals(40), 90), host.Output);
            host.Send("wait 3\ntree dragFrame\n");
            Assert.True(host.WaitFor("nowIntegral (GTextField) \"40\""), host.Output);
            Assert.DoesNotContain("Cyra[/color]", host.Output[host.Output.LastIndexOf("playerList (GList)")..]);
            host.Send("tapnpc 200132\nwait 2\nclick list_btns/#0\nwait 1\nclick sureButton\nwait 3\ntree Middle\n");
            Assert.True(host.WaitFor("(UI_FamilyPointsMatchWindow) [hidden]"), host.Output);
            Assert.Equal(2006, (int)LocalServer.Field(s, "MapId"));
            // The day over, the wars settle at the next ask about the manors: Elm Hall, first in both, holds them (the world map's manors name it)
            // and its member gets both winner's awards (FamilyWarAward1: 500 gold; FamilyWarAward4: 5 of 100014). No bid opened the family window.
            long gold = LocalServer.Money(s, 400401);
            s.GetType().GetField("s_warDay", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, System.DateTime.Now.Date.AddDays(-1));
            host.Send("click topMapInfo/transmiBtn\nwait 2\ntree n104\n");
            Assert.True(LocalServer.Until(() => host.Output.Split("n104 (UI_VillageName)").Skip(1).LastOrDefault()?.Contains("familyName (GTextField) \"Elm Hall\"") == true), host.Output);
            Assert.Equal(gold + 1000, LocalServer.Money(s, 400401));
            Assert.Equal(10L, LocalServer.Items(s, 100014));
            Assert.Equal(1, host.Count("OpenWinClass:FamilyWindow"));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void PetIsFedACookieInThePetsTab()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("family_pets", "Cookiefeeder"));
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow", 90), host.Output);
            object s = server.Session("Cookiefeeder");
            LocalServer.Call(s, "ChangeAttr", 400401, 100L - LocalServer.Money(s, 400401));
            LocalServer.Call(s, "GivePet", 3001, 1);
            LocalServer.Call(s, "ChangeItem", 100034, 1L);
            // The pets tab (the fifth) shows the pet's family attributes (ConfigFamilyPetDet 101, 102: attack and defence, from 0).
            host.Send(Family + string.Format(Create, "Fir Hall") + "click Button/#4\nwait 2\ntree attri_1\n");
            Assert.True(host.WaitFor("txt_value (GRichTextField) \"0\""), host.Output);
            // One cookie (its cost, lb_food "1") raises attack by 50..100 (shown 0.5..1); a second feed, without a cookie, is refused.
            host.Send("tree lb_food\nclick btn_feed\nwait 2\nclick btn_feed\nwait 1\ntree attri_1\ntree HUD\n");
            Assert.True(host.WaitFor("\"Materials are missing.\""), host.Output);
            Assert.Contains("lb_food (UI_guardResourceButton) \"1\"", host.Output);
            Assert.Matches("txt_value \\(GRichTextField\\) \"\\+(0\\.[5-9]\\d*|1)\"", host.Output);
            Assert.Equal(0L, LocalServer.Items(s, 100034));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void BossIsBeatenAndItsLootAuctioned()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("family_boss", "Hallhunter"));
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow", 90), host.Output);
            object s = server.Session("Hallhunter");
            LocalServer.Call(s, "ChangeAttr", 400401, 100L - LocalServer.Money(s, 400401));
            // Before the boss falls the auction is closed (the code's tip); the boss window shows ConfigFamilyBoss 1's Stone Titan.
            host.Send(Family + string.Format(Create, "Yew Hall") + "click activityList/#1/studyButton\nwait 1\ntree HUD\n" +
                "click activityList/#0/studyButton\nwait 2\ntree monsterName\nclick challengeBtn\nwait 3\nclick BtnS3List2/AutoBtn\n");
            Assert.True(host.WaitFor("monsterName (GButton) \"Stone Titan\"", 90), host.Output);
            Assert.Contains("\"The family auction has not begun\"", host.Output);
            // Beaten on the battle's stand-in, its two award rows go up for auction; a bid of 30 is paid at once.
            // The boss window, opened again after the battle, is closed first.
            object family = LocalServer.Field(s, "Family");
            Assert.True(LocalServer.Until(() => (int)family.GetType().GetField("BossBlood").GetValue(family) == 0, 90), host.Output);
            LocalServer.Call(s, "ChangeAttr", 400401, 50L - LocalServer.Money(s, 400401));
            host.Send("wait 3\nclick btn_back\nwait 1\n" + Family + "click activityList/#1/studyButton\nwait 2\nclick auctionList/#0/auctionBtn\nwait 1\ntype InputNum 30\nclick buyBtn\nwait 1\n" +
                "click sureButton\nwait 2\ntree myAuctionList\n");
            Assert.True(host.WaitFor("nick (GTextField) \"Hallhunter\""), host.Output);
            Assert.Equal(20L, LocalServer.Money(s, 400401));
            // Its time up, the lot is sold to the highest bid when the auction is next asked for.
            foreach (object lot in (System.Collections.IEnumerable)family.GetType().GetField("Lots").GetValue(family)) lot.GetType().GetField("End").SetValue(lot, 0L);
            host.Send("click activityList/#1/studyButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 100014) == 2), host.Output);
            // The boss window's rank rewards (ConfigFamilyBossFirst, the family tab's rank 1 and 2..10 rows) and the server's damage ranking: the family that beat its boss.
            // Each is closed from its own back button (the window drawn on top takes the tap), and then the boss window from its own.
            host.Send("click activityList/#0/studyButton\nwait 2\nclick rankRewardBtn\nwait 2\ntree familyRankList\nclick btn_back\nwait 1\n" +
                "click serverRankBtn\nwait 2\ntree rankList\nclick btn_back\nwait 1\nclick btn_back\nwait 1\n");
            Assert.True(host.WaitFor("nick (GTextField) \"Yew Hall\""), host.Output);
            Assert.Contains("rankNum (GTextField) \"Others\"", host.Output);
            // The elite monster tab: the patriarch summons ConfigFamilyEliteMonster 1 (the code's prompt to go to it follows); no one holds its title yet.
            host.Send(Family + "click Button/#1\nwait 2\nclick summonButton\nwait 2\ntree FamilyBossNowBattleNewView\ntree PopUp\n");
            Assert.True(host.WaitFor("The family's elite monster has appeared. Go to it now?"), host.Output);
            Assert.Contains("bossName (GTextField) \"Stone Titan\"", host.Output);
            Assert.Contains("name (GTextField) \"[color=#868686]No one yet[/color]\"", host.Output);
            Assert.Contains("myData (GTextField) \"Your family has fought no family war\"", host.Output);
            // Beaten down as a fight at its NPC would (its blood, its boxes), the allocation window lists the three drops; confirming draws them for the fighters.
            object elite = family.GetType().GetField("EliteNow").GetValue(family);
            elite.GetType().GetField("Hp").SetValue(elite, 0);
            ((System.Collections.IDictionary)elite.GetType().GetField("Damage").GetValue(elite))[LocalServer.Field(s, "Id")] = 10;
            Elite(s, "EliteDrops", elite);
            Elite(s, "EliteOver", family, elite);
            host.Send("click cancelButton\nclick Button/#1\nwait 2\nclick awardAllot\nwait 2\ntree list_rewards\n");
            Assert.True(host.WaitFor("#2 (UI_BossAwardItem)"), host.Output);
            // One drop goes to the auction pool (3), one to the bidding pool (2); the one left in pool 1 is drawn for the fighter.
            var loot = ((System.Collections.IEnumerable)elite.GetType().GetField("Loot").GetValue(elite)).Cast<object>().ToList();
            int Drop(object d, string field) => (int)d.GetType().GetProperty(field).GetValue(d);
            long items = LocalServer.Items(s, 100034) + LocalServer.Items(s, 100014), won = loot.Sum(d => Drop(d, "DropId") == 11 ? 2 : 1);
            host.Send("click list_rewards/#0\nwait 1\nclick ItemTipsView/btnList/#9\nwait 1\nclick list_rewards/#0\nwait 1\nclick ItemTipsView/btnList/#10\nwait 1\n" +
                "click btn_allocation\nwait 1\nclick sureButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => loot.Count(d => Drop(d, "Pool") == 1 && Drop(d, "State") == 2) == 1 && loot.All(d => Drop(d, "Pool") > 1 || Drop(d, "State") == 2)), host.Output);
            Assert.Same(elite, family.GetType().GetField("EliteNow").GetValue(family));
            // The patriarch launches the auction; in its window a bid for the lot under the hammer and one for the bidding pool's drop.
            LocalServer.Call(s, "ChangeAttr", 400401, 100L - LocalServer.Money(s, 400401));
            host.Send("click Button/#1\nwait 2\nclick startAllot\nwait 1\nclick sureButton\nwait 3\nclick btn_autionMin\nwait 1\n" +
                "click list_awards/#0\nwait 1\nclick btn_aution\nwait 1\nclick useBtn\nwait 2\n");
            Assert.True(LocalServer.Until(() => loot.All(d => Drop(d, "Pool") == 1 || Drop(d, "CurrBid") > 0)), host.Output);
            // Their times up, both are sold to the role, the takings shared among those who fought, and the monster is over.
            elite.GetType().GetField("BiddingEnd").SetValue(elite, 0L);
            elite.GetType().GetField("LotEnd").SetValue(elite, 0L);
            Assert.True(LocalServer.Until(() => family.GetType().GetField("EliteNow").GetValue(family) == null), host.Output);
            Assert.Equal(100L, LocalServer.Money(s, 400401));
            Assert.Equal(items + won, LocalServer.Items(s, 100034) + LocalServer.Items(s, 100014));
            host.Send("wait 2\ntree Middle\n");
            MainCity.NoError(host.Finish());
            Assert.DoesNotContain("(UI_FamilyBossAuctionWindow)", host.Output.Substring(host.Output.LastIndexOf("Middle (GComponent)")));
        }

        [Fact]
        public void MembersPetIsFedFreeWithinTheDayAndRecorded()
        {
            using var server = new LocalServer();
            using var owner = new HostRun(MainCity.Enter("family_feed_a", "Petowner"));
            using var feeder = new HostRun(MainCity.Enter("family_feed_b", "Feedgiver"));
            Assert.True(owner.WaitFor("OpenWinClass:MainCityNewWindow", 90) && feeder.WaitFor("OpenWinClass:MainCityNewWindow", 90), owner.Output + feeder.Output);
            object a = server.Session("Petowner"), b = server.Session("Feedgiver");
            LocalServer.Call(a, "ChangeAttr", 400401, 100L - LocalServer.Money(a, 400401));
            owner.Send(Family + string.Format(Create, "Oak Den"));
            Assert.True(LocalServer.Until(() => LocalServer.Field(a, "Family") != null), owner.Output);
            // The patriarch finds the feeder by the friends search and invites it from its card; the feeder agrees in the code's confirm.
            object family = LocalServer.Field(a, "Family");
            owner.Send("click sysFriendButton\nwait 1\ntype cnt_search_id/input_id Feedgiver\nclick btn_search\nwait 2\ntree RoleDetailsView/list_btns\n");
            Assert.True(owner.WaitFor("\"Invite to family\""), owner.Output);
            owner.Send("click RoleDetailsView/list_btns/#4\nwait 1\n");
            Assert.True(feeder.WaitFor("OpenWinClass:NoticeConfirmWindow"), feeder.Output);
            feeder.Send("tree PopUp\nclick sureButton\nwait 1\n");
            Assert.True(feeder.WaitFor("\"Petowner invites you to join the family Oak Den.\""), feeder.Output);
            Assert.True(LocalServer.Until(() => LocalServer.Field(b, "Family") == family), owner.Output + feeder.Output);
            foreach (object s in new[] { a, b })
            {
                object pet = LocalServer.Call(s, "GivePet", 3001, 1);
                LocalServer.Set(s, "FamilyPetId", pet.GetType().GetField("Id").GetValue(pet));
            }
            // The feeder picks the owner's pet in the feed window and feeds it free three times (feedingTimesFed); a fourth is refused.
            feeder.Send(Family + "click Button/#4\nwait 2\nclick btn_feed_free\nwait 2\nclick list_feeds/#1\nwait 2\ntree Middle\n");
            // The window's index is read before each click: the window manager's sweep takes the hidden login windows out of Middle.
            for (int i = 0, n = 1; i < 4; i++, n++)
            {
                Assert.True(LocalServer.Until(() => feeder.Count("(UI_FamilyPetsFeedWindow)") >= n), feeder.Output);
                feeder.Send("click Middle/" + Index(feeder.Output, "UI_FamilyPetsFeedWindow") + "/btn_feed_free\nwait 1\ntree Middle\n");
            }
            feeder.Send("tree HUD\ntree list_feeds\n");
            Assert.True(feeder.WaitFor("state (GTextField) \"3/3\"") && feeder.WaitFor("\"That item can't be used that way.\""), feeder.Output);
            // The owner's record shows the feeds of its pet, each with the button that feeds back; its placed pet (its second) fed its fill, the owner's share is refused.
            owner.Send("click Button/#4\nwait 2\nclick petList/#1\nwait 1\nclick btn_shared\nwait 1\ntree HUD\nclick btn_detail\nwait 2\ntree list_record_sell\n");
            Assert.True(owner.WaitFor("\"Feedgiver fed your "), owner.Output);
            Assert.True(owner.Output.Contains("\"Your pet has had all its feeds today.\""), owner.Output);
            Assert.Equal(3, owner.Output.Split("Feedgiver fed your ").Length - 1);
            MainCity.NoError(owner.Finish());
            MainCity.NoError(feeder.Finish());
        }

        [Fact]
        public void EliteMonsterDropsItsBoxesAsItsBloodFallsAndLevelsUpOnlyWhenBeaten()
        {
            using var server = new LocalServer();
            System.Type t = System.AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "GameServer").GetType("GameServer.Family");
            object family = System.Activator.CreateInstance(t), e = System.Activator.CreateInstance(t.Assembly.GetType("GameServer.Elite"));
            foreach (var (name, value) in new[] { ("ConfigId", 1), ("Level", 1), ("MaxHp", 100), ("Hp", 60) }) e.GetType().GetField(name).SetValue(e, value);
            var loot = (System.Collections.IList)e.GetType().GetField("Loot").GetValue(e);
            // Above the first box's mark (50%) nothing drops; at it, the box of library 1 (one group); beaten, the last box adds one of each library.
            Elite(null, "EliteDrops", e);
            Assert.Empty(loot);
            e.GetType().GetField("Hp").SetValue(e, 50);
            Elite(null, "EliteDrops", e);
            Elite(null, "EliteDrops", e);
            Assert.Single(loot);
            // Its time up unbeaten: over, and the next summon is the same monster at the same level.
            Elite(null, "EliteOver", family, e);
            Assert.Equal(2, e.GetType().GetField("State").GetValue(e));
            Assert.Equal(1, t.GetField("EliteLevel").GetValue(family));
            e.GetType().GetField("Hp").SetValue(e, 0);
            Elite(null, "EliteDrops", e);
            Assert.Equal(3, loot.Count);
            Elite(null, "EliteOver", family, e);
            Assert.Equal(2, t.GetField("EliteLevel").GetValue(family));
            Assert.Equal(2, t.GetField("EliteNext").GetValue(family));
            // A drop moved to the auction pool keeps the monster current after the allocation; with none it becomes the last monster.
            t.GetField("EliteNow").SetValue(family, e);
            loot[0].GetType().GetProperty("Pool").SetValue(loot[0], 3);
            Elite(null, "EliteAllocate", family, e);
            Assert.Same(e, t.GetField("EliteNow").GetValue(family));
            // Not launched by its deadline, the auction launches itself; its lot, unbid when its time is up, is passed and the monster is over.
            e.GetType().GetField("LaunchEnd").SetValue(e, 0L);
            Elite(null, "EliteTick", family);
            Assert.Equal(true, e.GetType().GetField("Launched").GetValue(e));
            e.GetType().GetField("BiddingEnd").SetValue(e, 0L);
            Elite(null, "AuctionTick", family, e);
            e.GetType().GetField("LotEnd").SetValue(e, 0L);
            Elite(null, "AuctionTick", family, e);
            Assert.Equal(2, loot[0].GetType().GetProperty("Result").GetValue(loot[0]));
            Assert.Null(t.GetField("EliteNow").GetValue(family));
            t.GetField("EliteNow").SetValue(family, e);
            loot[0].GetType().GetProperty("Pool").SetValue(loot[0], 1);
            Elite(null, "EliteAllocate", family, e);
            Assert.Null(t.GetField("EliteNow").GetValue(family));
            Assert.Same(e, t.GetField("EliteLast").GetValue(family));
        }

        /// <summary>Calls one of the server stand-in's static elite monster rules.</summary>
        static void Elite(object session, string rule, params object[] args) =>
            (session?.GetType() ?? System.AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "GameServer").GetType("GameServer.GameSession"))
                .GetMethod(rule, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, args);

        /// <summary>The "#n" of the last tree line that shows a window of this class.</summary>
        static string Index(string output, string cls) => output.Split('\n').Last(l => l.Contains("(" + cls + ")")).Trim().Split(' ')[0];

        /// <summary>Sends the commands and a tree of Middle; returns the tap on the named button of that window as the new tree shows it
        /// (a name that other shown windows have too; the window manager's sweep of hidden windows moves the indexes).</summary>
        static string Tap(HostRun host, string commands, string cls, string button)
        {
            int trees = host.Count("(" + cls + ")");
            host.Send(commands + "tree Middle\n");
            Assert.True(LocalServer.Until(() => host.Count("(" + cls + ")") > trees), host.Output);
            return "click Middle/" + Index(host.Output, cls) + "/" + button + "\n";
        }
    }
}
