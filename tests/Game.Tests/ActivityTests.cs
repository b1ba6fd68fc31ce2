using System.Linq;
using Google.Protobuf;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    /// <summary>The day's activities, the check-in, the online lottery and the quiz, through the host from the main city.</summary>
    public class ActivityTests
    {
        const string Daily = "click list_leftBtns/#0\nwait 2\n";
        const string Welfare = "click list_activityBtns/welfare\nwait 2\n";

        static int Count(ServerProcess server, string text)
        {
            return server.Log.Split('\n').Count(l => l.Contains(text));
        }

        [Fact]
        public void DailyActivitiesCountTheCheckInAndGiveTheReachedRewardOnce()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("daily_test", "Daily") + Daily + "tree Middle\n" +
                "click activitiesList/#2/particiButton\nwait 2\nclick WelfareDailyCheckInView/signInButton\nwait 2\n" +
                "click Middle/#5/Bg/closeButton\nwait 1\ntree Middle/#4\n" +
                "click awardView/awardItemButton1\nwait 2\nclick awardView/awardItemButton1\nwait 2\n" +
                "click activitiesList/#7/particiButton\nwait 2\ntree monsterPageList\nclick go_btn\nwait 5\ntree topMapInfo\nwait 3\ntree topMapInfo\n");
            MainCity.NoError(output);
            // The rows of ConfigActivitiesDaily with the role's progress; the level-30 row is locked.
            Assert.Contains("#2 (UI_generalButton5) \"Challenge\"", output);
            Assert.Contains("num (GTextField) \"0/3\"", output);
            Assert.Contains("txtLevel (GTextField) \"Needs level 30\"", output);
            // The check-in row opened the welfare window; checking in counted it and gave its points.
            Assert.Contains("OpenWinClass:WelfareWindow", output);
            Assert.Contains("num (GTextField) \"1/1\"", output);
            Assert.Contains("activeAllNum (GTextField) \"10\"", output);
            // The first reward (10 points) is claimed once; the second click only shows what it holds.
            Assert.Equal(1, Count(server, "-> 2731"));
            Assert.Contains("OpenWinClass:GiftBagItemListWindow", output);
            // The dragon tide's row (after the open rows: #7 once the check-in is done): its open stage's dragons at the ConfigStrike points; going walks to the first.
            Assert.Contains("monsterName (GRichTextField) \"Frost Wyrm\"", output);
            Assert.Contains("mapPos (GTextField) \"30,40\"", output);
        }

        [Fact]
        public void DragonTideStageFollowsItsTimeAgainstTheClock()
        {
            var dll = System.IO.Directory.GetFiles(System.IO.Path.Combine(Repo.Root, "stubs", "GameServer", "bin"), "GameServer.dll", System.IO.SearchOption.AllDirectories)
                .OrderByDescending(System.IO.File.GetLastWriteTimeUtc).First();
            var tide = System.Reflection.Assembly.LoadFrom(dll).GetType("GameServer.GameSession").GetMethod("DragonTide");
            (int, int) At(string time, long now) => ((int, int))tide.Invoke(null, new object[] { time, now });
            long day = 20 * 86400;
            Assert.Equal((1, 3600), At("20:00-20:30", day + 19 * 3600));
            Assert.Equal((2, 600), At("20:00-20:30", day + 20 * 3600 + 1200));
            Assert.Equal((0, 0), At("20:00-20:30", day + 21 * 3600));
            Assert.Equal((2, 86400), At("All day", day));
        }

        [Fact]
        public void CheckInGivesTheDaysRewardOnceADay()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("sign_test", "Signer") + Welfare + "tree Middle/#4/WelfareDailyCheckInView\n" +
                "click WelfareDailyCheckInView/signInButton\nwait 2\nclick WelfareDailyCheckInView/signInButton\nwait 2\ntree HUD\n");
            MainCity.NoError(output);
            Assert.Contains("#6 (UI_signInAwardItem) \"Day 7\"", output);
            Assert.Equal(2, Count(server, "-> 2742"));
            // The second check-in of the day is refused with its tip.
            Assert.Contains("\"Already claimed\"", output);
        }

        [Fact]
        public void OnlineLotteryTakesTheSlotDrawnFromThePoolOnce()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("lottery_test", "Lucky") + Welfare + "click tagButtonList/#2\nwait 8\n" +
                "click cnt_wheel_point/btn_click\nwait 12\nclick cnt_wheel_point/btn_click\nwait 6\n");
            MainCity.NoError(output);
            // The wheel stops on the slot that the stand-in drew (one of the pool row's 8) and takes it.
            Assert.Matches(new Regex("旋转结束转盘结果id=[0-7],"), output);
            Assert.Contains("OpenWinClass:RewardTipsWindow", output);
            Assert.Equal(1, Count(server, "-> 3502"));
        }

        [Fact]
        public void QuizOpensFromTheDayListAndChecksTheAnswer()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("quiz_test", "Quizzer") + Daily +
                "click activitiesList/#0/particiButton\nwait 2\ntree Middle/#5/list_anwser\nclick list_anwser/#0\nwait 2\n");
            MainCity.NoError(output);
            Assert.Contains("OpenWinClass:AnswerWindow", output);
            Assert.Contains("(UI_ComAnswer)", output);
            Assert.True(server.Saw("<- 2704 AckAnswer"), server.Log);
        }

        [Fact]
        public void ClaimsNotReachedOrTakenTwiceAreRefusedWithTheirTipAndGiveNothing()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("rules_test", "Ruler") + "wait 3\n");
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Ruler");
            void Request(int type, IMessage req, string tip)
            {
                int before = host.Count(tip), trees = host.Count("HUD (");
                host.Send("tree HUD\n");  // the host has run the commands before
                Assert.True(LocalServer.Until(() => host.Count("HUD (") > trees, 30), host.Output);
                int tips = host.Count("OpenWinClass:TipsWindow");
                LocalServer.Call(s, "Handle", type, req.ToByteArray());
                Assert.True(LocalServer.Until(() => host.Count("OpenWinClass:TipsWindow") > tips, 60), host.Output);
                host.Send("wait 0.3\ntree HUD\nwait 0.3\ntree HUD\nwait 0.4\ntree HUD\n");  // the tip shows for a moment
                Assert.True(LocalServer.Until(() => host.Count(tip) > before, 30), host.Output);
            }

            // The second degree reward needs 20 points; the role has none.
            Request(2731, new ProtoVO.ReqActivitiesDailyReward { BoxId = 2 }, "\"Not reached yet\"");
            Assert.Empty((System.Collections.IEnumerable)LocalServer.Field(s, "DailyBoxes"));
            // The online lottery: refused before its 10 s online, taken once after, refused the second time.
            object role = s.GetType().GetProperty("Role").GetValue(s);
            role.GetType().GetField("OnlineSince").SetValue(role, long.MaxValue / 2);
            Request(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 20001 }, "\"Not reached yet\"");
            Assert.True((int)LocalServer.Field(s, "LotterySlot") >= 0);
            role.GetType().GetField("OnlineSince").SetValue(role, 0L);
            LocalServer.Call(s, "Handle", 3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 20001 }.ToByteArray());
            Assert.Equal(-1, (int)LocalServer.Field(s, "LotterySlot"));
            long held = LocalServer.Items(s, 170014) + LocalServer.Items(s, 170024);
            Assert.True(held > 0);
            Request(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 20001 }, "\"Already claimed\"");
            Assert.Equal(held, LocalServer.Items(s, 170014) + LocalServer.Items(s, 170024));
            // The seven days, day 1 of a level-1 role: day 2's task and the 20 points are not reached; a task is given once.
            Request(2782, new ProtoVO.ReqGetTaskReward { TaskConfigId = 3 }, "\"Not reached yet\"");
            Request(2783, new ProtoVO.ReqGetIntegralReward { IntegralConfigId = 1 }, "\"Not reached yet\"");
            LocalServer.Call(s, "Handle", 2782, new ProtoVO.ReqGetTaskReward { TaskConfigId = 1 }.ToByteArray());
            Request(2782, new ProtoVO.ReqGetTaskReward { TaskConfigId = 1 }, "\"Already claimed\"");
            Assert.Equal(new[] { 1 }, ((System.Collections.Generic.IEnumerable<int>)LocalServer.Field(s, "NoviceClaims")).ToArray());
            Assert.Empty((System.Collections.IEnumerable)LocalServer.Field(s, "NoviceIntegrals"));
            // The QiXi box: closed below level 10; a milestone before its boxes are opened, and ten boxes without their ten keys, give and take nothing.
            Request(2893, new ProtoVO.ReqLoverMysteryBox { IsTen = true }, "\"Not open now\"");
            // The parade: entering refused below level 10 with the code's tip, a balloon outside it gives nothing.
            Request(7041, new ProtoVO.ReqEnterParade(), "\"The parade is not open yet.\"");
            Request(7047, new ProtoVO.ReqReleaseBalloons(), "\"Not open now\"");
            Assert.Equal(0, (int)LocalServer.Field(s, "Balloons"));
            Assert.Equal(0, LocalServer.Items(s, 5020024));
            LocalServer.Set(s, "Level", 10);
            Request(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 52, Extend1 = 1 }, "\"Not reached yet\"");
            Request(2893, new ProtoVO.ReqLoverMysteryBox { IsTen = true }, "\"Materials are missing.\"");
            Assert.Equal(0, (int)LocalServer.Field(s, "QiXiBoxes"));
            Assert.Empty((System.Collections.IEnumerable)LocalServer.Field(s, "QiXiClaims"));
            // The national day lottery: a box without its key, and a milestone before its boxes are opened, give and take nothing.
            Request(7023, new ProtoVO.ReqNationalDayLottery { Times = 1 }, "\"Materials are missing.\"");
            Request(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 57, Extend1 = 1 }, "\"Not reached yet\"");
            Assert.Equal(0, (int)LocalServer.Field(s, "GuoQingDraws"));
            Assert.Empty((System.Collections.IEnumerable)LocalServer.Field(s, "GuoQingClaims"));
            // The ma nian compound: a pet of another kind than its slot's is refused, and nothing is taken.
            var compound = new ProtoVO.ReqNationalDayCompound { ConfigId = 1 };
            foreach (int kind in new[] { 3001, 3001, 3003, 3001 })
            {
                object pet = LocalServer.Call(s, "GivePet", kind, 1);
                compound.PetIdList.Add((int)pet.GetType().GetField("Id").GetValue(pet));
            }
            LocalServer.Call(s, "ChangeItem", 660364, 1L);
            LocalServer.Call(s, "ChangeItem", 5020024, 2L);
            int owned = ((System.Collections.IList)LocalServer.Field(s, "Pets")).Count;
            Request(7031, compound, "\"No such pet or partner\"");
            Assert.Equal(3, LocalServer.Items(s, 660364) + LocalServer.Items(s, 5020024));
            Assert.Equal(owned, ((System.Collections.IList)LocalServer.Field(s, "Pets")).Count);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void LuckLotteryShowsTheLastDrawsWinnerAndGivesATicketOnlyForAPaidPayment()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("lotto_test", "Lotto") + "wait 3\n");
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Lotto");
            object role = s.GetType().GetProperty("Role").GetValue(s);
            object lucky = s.GetType().Assembly.GetType("GameServer.LuckLottery").GetField("Lucky").GetValue(null);
            var tickets = (System.Collections.IDictionary)lucky.GetType().GetField("Tickets").GetValue(lucky);
            long phase = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400;
            // The role's ticket of yesterday's phase, the only one: the draw makes it the first tier's winner.
            LocalServer.Call(lucky, "Buy", role, phase - 1);
            host.Send("click list_topBtns/btn0\nwait 2\ntree LuckLotteryView/winList\n");
            Assert.True(host.WaitFor("nameContent (GTextField) \"Lotto\""), host.Output);
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170034) == 5), host.Output);
            // Buying goes the SDK's way, which answers unpaid: no ticket.
            host.Send("click LuckLotteryView/buyBtn\nwait 2\ntree LuckLotteryView/buyBtn\n");
            Assert.True(host.WaitFor("buyBtn (GButton) \"$4.99\""), host.Output);
            Assert.Empty((System.Collections.ICollection)tickets[phase]);
            // Only the test's own call makes the payment paid: the ticket shows in the buyers' feed.
            LocalServer.Call(s, "Paid", 328);
            host.Send("click Bg/closeButton\nwait 1\nclick list_topBtns/btn0\nwait 2\ntree LuckLotteryView/buyTipsContentList\n");
            Assert.True(host.WaitFor("Lotto[/color] bought a ticket"), host.Output);
            // The pig tab: its own phase's draw, no ticket bought in it.
            int wins = host.Count("#2 (UI_WinItem)");
            host.Send("click tagList/#1\nwait 2\ntree LuckLotteryPigView/winList\n");
            Assert.True(LocalServer.Until(() => host.Count("#2 (UI_WinItem)") > wins, 60), host.Output);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void SevenDaysOfANewRoleOpenFromTheNewcomersButtonAndGiveATaskAndItsPoints()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("novice_days", "Novicer") + "wait 3\nclick list_topBtns/newHandOdds\nwait 3\n");
            Assert.True(host.WaitFor("OpenWinClass:LimitActivitiesWindow"), host.Output);
            object s = server.Session("Novicer");
            long tonics = LocalServer.Items(s, 170014);
            // Day 1's tasks (ConfigNovice): the level-1 task is reached; claiming it gives its item and 20 points.
            host.Send("click taskList/#0/getRewardBtn\nwait 2\ntree SevenDayActivityView\n");
            Assert.True(LocalServer.Until(() => host.Count("progressValue (GTextField) \"20\"") > 0, 30), host.Output);
            Assert.Contains("title (GTextField) \"Check in\"", host.Output);
            Assert.Equal(tonics + 1, LocalServer.Items(s, 170014));
            // The 20 points reach the first point reward (ConfigIntegral 1).
            host.Send("click pointBtn0/ItemBtn\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170014) == tonics + 2, 30), host.Output);
            // The beginners' seven days (type 36, ConfigNewNovice): a task tapped twice is given once, the second refused; its 25 points take ConfigNewIntegral 1.
            long potions = LocalServer.Items(s, 170024);
            string beginner = "SevenDayBeginnerActivityView/";
            host.Send("click list_btns/SevenDayBeginnerActivity\nwait 2\nclick " + beginner + "taskList/#0/getRewardBtn\nclick " + beginner + "taskList/#0/getRewardBtn\n" +
                      "wait 0.5\ntree HUD\nwait 0.5\ntree HUD\nclick " + beginner + "pointBtn0/ItemBtn\nwait 2\ntree " + beginner + "progressValue\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170014) == tonics + 3, 30), host.Output);
            Assert.True(host.WaitFor("\"Already claimed\""), host.Output);
            Assert.True(host.WaitFor("progressValue (GTextField) \"25\""), host.Output);
            Assert.Equal(potions + 1, LocalServer.Items(s, 170024));
            // The weekly card tab (NewWeeklyCardWindow): the card unbought, and buying it answered unpaid.
            long diamonds = LocalServer.Money(s, 400001);
            host.Send("click list_btns/weeklyCardButton\nwait 2\ntree WeeklyCardWindow\nclick WeeklyCardWindow/monthlyCardList/#0/MonthlyCardItem/priceButton\nwait 1\ntree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("\"The payment was not made\"") > 0, 30), host.Output);
            Assert.Contains("priceButton (UI_generalButton) \"$0.99\"", host.Output);
            Assert.Equal(diamonds, LocalServer.Money(s, 400001));
            // The recall, open the week from the role's making (anniversaryButton): a gift bought for 60 diamonds gives the
            // chest 30 exp (level 1); a refresh draws its reward among the level's rows (ConfigRecall).
            // The limited activities' seven logins (sevenLogin, ConfigLoginReward type 1): the day's reward, a double tap given once.
            string logins = "LimitWelfareLimitRegisterView/getButton";
            host.Send("click Bg/closeButton\nwait 1\nclick list_activityBtns/timerActivity\nwait 2\nclick tagButton/sevenLogin\nwait 1\nclick " + logins + "\nclick " + logins + "\nwait 2\ntree " + logins + "\n");
            Assert.True(host.WaitFor(logins.Split('/')[1] + " (GButton) \"Received\""), host.Output);
            Assert.Equal(tonics + 4, LocalServer.Items(s, 170014));
            LocalServer.Call(s, "ChangeAttr", 400001, 60L);
            host.Send("click bg/closeButton\nwait 1\nclick list_activityBtns/anniversaryButton\nwait 2\nclick taskList/#1/buyBtn\nwait 1\nclick sureButton\nwait 2\nclick refreshBtn\nwait 2\ntree lvText\n");
            Assert.True(host.WaitFor("lvText (GTextField) \"1 2\""), host.Output);
            Assert.Equal(diamonds, LocalServer.Money(s, 400001));
            var reward = (int[])LocalServer.Field(s, "RecallChoose");
            Assert.Contains(reward[0], new[] { 170014, 170024, 160024 });
            // On the week's last day the chest is taken once: the second take is refused and gives nothing.
            LocalServer.Set(s, "Created", (long)LocalServer.Field(s, "Created") - 6 * 86400);
            long held = LocalServer.Items(s, reward[0]);
            host.Send("click CloseButton\nwait 1\nclick list_activityBtns/anniversaryButton\nwait 2\nclick getRewardBtn\nwait 1\nclick sureButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, reward[0]) == held + reward[1], 30), host.Output);
            int claimed = host.Count("\"Already claimed\"");
            host.Send("click getRewardBtn\nwait 1\nclick sureButton\nwait 0.5\ntree HUD\nwait 0.5\ntree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("\"Already claimed\"") > claimed, 30), host.Output);
            Assert.Equal(held + reward[1], LocalServer.Items(s, reward[0]));
            // The welfare window's package code (assets/gift_codes.json) gives its items once; the second use is refused.
            long tonicsNow = LocalServer.Items(s, 170014);
            host.Send("click CloseButton\nwait 1\nclick list_activityBtns/welfare\nwait 2\ntype WelfarePackageCodeView/numText welcome\n" +
                      "click WelfarePackageCodeView/studyButton\nwait 1\nclick WelfarePackageCodeView/studyButton\nwait 0.5\ntree HUD\nwait 0.5\ntree HUD\n");
            Assert.True(host.WaitFor("\"This code has been used\""), host.Output);
            Assert.Equal(tonicsNow + 2, LocalServer.Items(s, 170014));
            // The brave land's NPC in River Town previews its rewards (ConfigBraveLandView) without asking the server.
            host.Send("tapnpc 200109\nwait 1\nclick list_btns/#1\nwait 1\n");
            Assert.True(host.WaitFor("OpenWinClass:PublicRewardPreviewWindow"), host.Output);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void LimitedActivitiesGiveTheLuckyBagsAndTheQiXiBoxes()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("bag_luck", "Bagger") + "wait 3\nclick list_activityBtns/timerActivity\nwait 3\nclick tagButton/luckBag\nwait 2\n");
            Assert.True(host.WaitFor("OpenWinClass:LimitActivityWindow"), host.Output);
            object s = server.Session("Bagger");
            long tonics = LocalServer.Items(s, 170014), charms = LocalServer.Items(s, 170024), shards = LocalServer.Items(s, 170034);
            void Click(string path, string tip)
            {
                int before = host.Count(tip);
                host.Send("click " + (path.Contains("View/") ? "" : "LimitActivityLuckyBagView/") + path + "\nwait 0.5\ntree HUD\nwait 0.5\ntree HUD\n");
                Assert.True(LocalServer.Until(() => host.Count(tip) > before, 30), host.Output);
            }
            // The free bag once; the second take is refused with its tip.
            Click("rewardList/#0/buyBtn", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170014) == tonics + 1), host.Output);
            Click("rewardList/#0/buyBtn", "\"Already claimed\"");
            // The bag for 50 diamonds: refused without them, bought with them; its 10 points reach the grand prize.
            Click("rewardList/#1/buyBtn", "\"Not enough money\"");
            Assert.Equal(charms, LocalServer.Items(s, 170024));
            LocalServer.Call(s, "ChangeItem", 400001, 50L);
            Click("rewardList/#1/buyBtn", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170024) == charms + 2), host.Output);
            Assert.Equal(0, LocalServer.Money(s, 400001));
            Click("hugRewardBtn", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170034) == shards + 5), host.Output);
            // The QiXi box's tab: ten boxes for ten keys, each a ConfigQixiDraw row (1 tonic, 1 shard or 2 charms); 10 opened reach the first milestone (3 charms), once.
            // The festival opens from level 10 (the stand-in's push, as on entering at that level); its tab shows.
            host.Send("tree tagButton/qixiBox\n");
            Assert.True(LocalServer.Until(() => Regex.IsMatch(host.Output, @"qixiBox \(\w+\) \[hidden\]")), host.Output);
            LocalServer.Set(s, "Level", 10);
            LocalServer.Call(s, "SendQiXiBox");
            host.Send("wait 1\ntree tagButton/qixiBox\n");
            Assert.True(LocalServer.Until(() => Regex.IsMatch(host.Output, @"qixiBox \(\w+\)\n")), host.Output);
            LocalServer.Call(s, "ChangeItem", 401039, 11L);
            tonics = LocalServer.Items(s, 170014); charms = LocalServer.Items(s, 170024); shards = LocalServer.Items(s, 170034);
            host.Send("click tagButton/qixiBox\nwait 1\n");
            Click("LimitActivityQiXiMysteryBoxView/buyTenButton", "HUD (");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "QiXiBoxes") == 10), host.Output);
            Assert.Equal(1, LocalServer.Items(s, 401039));
            long prizes() => LocalServer.Items(s, 170014) - tonics + LocalServer.Items(s, 170034) - shards + (LocalServer.Items(s, 170024) - charms) / 2;
            Assert.True(LocalServer.Until(() => prizes() == 10), host.Output);
            charms = LocalServer.Items(s, 170024);
            Click("LimitActivityQiXiMysteryBoxView/boxList/#0", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170024) == charms + 3), host.Output);
            Click("LimitActivityQiXiMysteryBoxView/boxList/#0", "OpenWinClass:GiftBagItemListWindow");  // claimed: its preview
            Assert.Equal(charms + 3, LocalServer.Items(s, 170024));
            // The QiXi challenge (type 50) and exchange (51) open with the box: 10 boxes opened reach task 2 (4 charms), once; the
            // exchange's first good (a key, 4 charms, 5 at most) is bought with them and refused without them.
            LocalServer.Call(s, "SendFestivalTasksOpen");
            charms = LocalServer.Items(s, 170024);
            host.Send("wait 1\nclick tagButton/qixiChallenge\nwait 1\n");
            Click("LimitActivityQiXiChallengeView/taskList/#1/getButton", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170024) == charms + 4), host.Output);
            Click("LimitActivityQiXiChallengeView/taskList/#1/getButton", "\"Not reached yet\"");  // re-sorted: task 3 (50 boxes)
            int claimed = host.Count("\"Already claimed\"");
            LocalServer.Call(s, "Handle", 3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 50, Extend1 = 2 }.ToByteArray());
            host.Send("wait 0.5\ntree HUD\nwait 0.5\ntree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("\"Already claimed\"") > claimed, 30), host.Output);
            Assert.Equal(charms + 4, LocalServer.Items(s, 170024));
            LocalServer.Call(s, "ChangeItem", 170024, 4 - LocalServer.Items(s, 170024));
            long keys = LocalServer.Items(s, 401039);
            host.Send("click tagButton/qixiExchange\nwait 1\n");
            Click("LimitActivityQiXiExchangeView/buyButton", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 401039) == keys + 1 && LocalServer.Items(s, 170024) == 0), host.Output);
            Click("LimitActivityQiXiExchangeView/buyButton", "\"Materials are missing.\"");
            Assert.Equal(keys + 1, LocalServer.Items(s, 401039));
            // The national day's pair (55, 56) the same: level 10 reaches task 1 (2 badges), once; a tonic for a badge, refused without one.
            long badges = LocalServer.Items(s, 5020024), tonicsNow = LocalServer.Items(s, 170014);
            host.Send("click tagButton/guoqingChallenge\nwait 1\n");
            Click("LimitActivityGuoQingChallengeView/taskList/#0/getButton", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 5020024) == badges + 2), host.Output);
            claimed = host.Count("\"Already claimed\"");
            LocalServer.Call(s, "Handle", 7003, new ProtoVO.ReqNationalDayGetReward { ConfigId = 1 }.ToByteArray());
            host.Send("wait 0.5\ntree HUD\nwait 0.5\ntree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("\"Already claimed\"") > claimed, 30), host.Output);
            LocalServer.Call(s, "ChangeItem", 5020024, 1 - LocalServer.Items(s, 5020024));
            host.Send("click tagButton/guoqingExchange\nwait 1\n");
            Click("LimitActivityGuoQingExchangeView/buyButton", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170014) == tonicsNow + 1 && LocalServer.Items(s, 5020024) == 0), host.Output);
            Click("LimitActivityGuoQingExchangeView/buyButton", "\"Materials are missing.\"");
            Assert.Equal(tonicsNow + 1, LocalServer.Items(s, 170014));
            // The national day parade (type 58, also from level 10): goButton enters it, a balloon gives a drawn reward, a formation marches, back leaves it.
            LocalServer.Call(s, "SendParadeOpen");
            host.Send("wait 1\nclick tagButton/guoqingReviewTroops\nwait 1\nclick LimitActivityGuoQingReviewTroopsView/goButton\n");
            Assert.True(host.WaitFor("OpenWinClass:GuoQingActivityWindow") && LocalServer.Until(() => (bool)LocalServer.Field(s, "InParade")), host.Output);
            host.Send("wait 1\nclick btn_boll\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "Balloons") == 1 && LocalServer.Items(s, 5020024) > 0), host.Output);
            // Formation 2 (the ten highest roles from level 10; Bagger is raised above the tests' other roles for it) and 3 (the family
            // signed up for a manor, with its members) march in the window's slots.
            int level = (int)LocalServer.Field(s, "Level");
            LocalServer.Set(s, "Level", 1000);
            LocalServer.Call(s, "Handle", 7061, new ProtoVO.ReqParadeInfo { SerialNumber = 2 }.ToByteArray());
            LocalServer.Set(s, "Level", level);
            LocalServer.Call(s, "Handle", 7061, new ProtoVO.ReqParadeInfo { SerialNumber = 3 }.ToByteArray());
            Assert.True(host.WaitFor("创建阵型组groupId=3") && host.WaitFor("转化家族信息count="), host.Output);
            host.Send("tree n10/#0/txt_name\n");
            Assert.True(host.WaitFor("txt_name (GTextField) \"Bagger\""), host.Output);
            host.Send("click btn_back\n");
            Assert.True(LocalServer.Until(() => !(bool)LocalServer.Field(s, "InParade")), host.Output);
            // Outside the parade a formation is refused with its tip.
            int refused = host.Count("\"Not open now\"");
            LocalServer.Call(s, "Handle", 7061, new ProtoVO.ReqParadeInfo { SerialNumber = 1 }.ToByteArray());
            host.Send("wait 0.5\ntree HUD\nwait 0.5\ntree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("\"Not open now\"") > refused, 30), host.Output);
            // The national day lottery (type 57, from level 10). Its horseButton opens the ma nian compound, whose blueprint, two
            // badges and four pets of the slots' kinds give a pet drawn from the row's pool; with one badge it is refused.
            // Its ten boxes take ten keys and give ten drawn rewards; ten opened reach the first milestone (a tonic), once.
            LocalServer.Call(s, "SendGuoQingLotteryOpen");
            LocalServer.Call(s, "ChangeItem", 660354, 10L);
            long got() => LocalServer.Items(s, 170014) + LocalServer.Items(s, 5020024) + LocalServer.Items(s, 660364);
            long before = got();
            host.Send("wait 1\nclick tagButton/guoqingLottery\nwait 1\nclick LimitActivityGuoQingLotteryView/buyTenButton\nwait 3\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "GuoQingDraws") == 10 && got() == before + 10), host.Output);
            Assert.Equal(0, LocalServer.Items(s, 660354));
            Click("LimitActivityGuoQingLotteryView/boxList/#0", "HUD (");
            Assert.True(LocalServer.Until(() => got() == before + 11), host.Output);
            Click("LimitActivityGuoQingLotteryView/boxList/#0", "OpenWinClass:GiftBagItemListWindow");  // claimed: its preview
            foreach (int kind in new[] { 3001, 3001, 3003, 3003 }) LocalServer.Call(s, "GivePet", kind, 1);
            LocalServer.Call(s, "ChangeItem", 5020024, 1 - LocalServer.Items(s, 5020024));
            LocalServer.Call(s, "ChangeItem", 660364, 1 - LocalServer.Items(s, 660364));
            int pets = ((System.Collections.IList)LocalServer.Field(s, "Pets")).Count;
            host.Send("wait 1\nclick LimitActivityGuoQingLotteryView/horseButton\nwait 1\nclick drawingList/#0\nwait 1\n" +
                      "click bagList/#0\nclick selectBtn\nwait 1\n" + string.Concat(Enumerable.Range(1, 4).Select(i => $"click manianItem{i}\nwait 1\nclick petList/#0\nclick okButton\nwait 0.5\n")));
            Click("GuoQingMaNianCompoundView/comButton", "\"Materials are missing.\"");
            LocalServer.Call(s, "ChangeItem", 5020024, 1L);
            int shown = host.Count("OpenWinClass:RewardTipsWindow");
            host.Send("click GuoQingMaNianCompoundView/comButton\n");
            Assert.True(LocalServer.Until(() => host.Count("OpenWinClass:RewardTipsWindow") > shown, 30), host.Output);
            Assert.Equal(pets - 3, ((System.Collections.IList)LocalServer.Field(s, "Pets")).Count);
            Assert.Equal(0, LocalServer.Items(s, 660364) + LocalServer.Items(s, 5020024));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void DigItemOpensTheWheelAndGivesTheDrawnPrizeOnce()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("dig_test", "Digger") + "wait 3\n");
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Digger");
            LocalServer.Call(s, "ChangeItem", 2000004, 1L);
            // The map's Use walks to the spot that the map names, and the client uses it there.
            host.Send("click sysBackpackButton\nwait 2\nclick bagPanel/bagList/#0\nwait 1\nclick ItemTipsView/btnList/#0\nwait 8\n");
            Assert.True(host.WaitFor("OpenWinClass:DigWindow"), host.Output);
            Assert.Equal(0L, LocalServer.Items(s, 2000004));
            host.Send("click btn_start_dig\nwait 6\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "DigResult") > 0), host.Output);
            int row = (int)LocalServer.Field(s, "DigResult");
            Assert.True(host.WaitFor("宝图结果data.Id =" + row + ","), host.Output);
            var award = (System.Collections.IDictionary)s.GetType().Assembly.GetType("GameServer.ActivityTables").GetField("DigAwards").GetValue(null);
            var prize = ((System.Collections.Generic.List<System.Collections.Generic.List<int>>)award[row].GetType().GetField("itemAward").GetValue(award[row]))[0];
            long held = LocalServer.Items(s, prize[0]);
            // Closing takes the prize; asking again is refused with its tip.
            host.Send("click btn_close\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, prize[0]) == held + prize[1]), host.Output);
            int tips = host.Count("\"Already claimed\""), trees = host.Count("HUD (");
            host.Send("tree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("HUD (") > trees, 30), host.Output);
            LocalServer.Call(s, "Handle", 2713, new ProtoVO.ReqLuckyCashReward().ToByteArray());
            host.Send("wait 0.3\ntree HUD\nwait 0.3\ntree HUD\nwait 0.4\ntree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("\"Already claimed\"") > tips, 30), host.Output);
            Assert.Equal(held + prize[1], LocalServer.Items(s, prize[0]));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void GemMineDrawsTenForItsKeysByWeightGivesItsMilestoneOnceAndSellsWithinTheLimit()
        {
            var dll = System.IO.Directory.GetFiles(System.IO.Path.Combine(Repo.Root, "stubs", "GameServer", "bin"), "GameServer.dll", System.IO.SearchOption.AllDirectories)
                .OrderByDescending(System.IO.File.GetLastWriteTimeUtc).First();
            var asm = System.Reflection.Assembly.LoadFrom(dll);
            var sent = new System.Collections.Generic.List<(int id, IMessage msg)>();
            object s = System.Activator.CreateInstance(asm.GetType("GameServer.GameSession"), new System.Action<int, IMessage>((id, m) => sent.Add((id, m))));
            object role = System.Activator.CreateInstance(asm.GetType("GameServer.Role"));
            role.GetType().GetField("Level").SetValue(role, 10);
            s.GetType().GetField("m_role", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(s, role);
            T Ask<T>(int type, IMessage req, int ack) where T : class
            {
                sent.Clear();
                LocalServer.Call(s, "Handle", type, req.ToByteArray());
                return sent.LastOrDefault(m => m.id == ack).msg as T;
            }
            LocalServer.Call(s, "ChangeItem", 401026, 15L);
            // Ten draws for ten keys: ten pool rows (ConfigPlayGemstone ids 1..4), each given; the process counts them.
            var draw = Ask<ProtoVO.AckGemLottery>(2880, new ProtoVO.ReqGemLottery { IsTen = true }, 2881);
            Assert.Equal(0, draw.Code);
            Assert.Equal(10, draw.RewardIds.Count);
            Assert.All(draw.RewardIds, id => Assert.InRange(id, 1, 4));
            Assert.Equal(draw.RewardIds.Count(id => id == 1) * 2 + draw.RewardIds.Count(id => id == 2), LocalServer.Items(s, 401024));
            Assert.Equal(draw.RewardIds.Count(id => id == 4), LocalServer.Items(s, 170014));
            Assert.Equal(5L, LocalServer.Items(s, 401026));
            Assert.Equal(10, (int)LocalServer.Field(s, "GemDraws"));
            // Without ten keys: refused with its code, nothing taken or drawn.
            Assert.Equal(30003, Ask<ProtoVO.AckGemLottery>(2880, new ProtoVO.ReqGemLottery { IsTen = true }, 2881).Code);
            Assert.Equal(5L, LocalServer.Items(s, 401026));
            Assert.Equal(10, (int)LocalServer.Field(s, "GemDraws"));
            // The 10 draws' milestone once (1 tonic), the second claim refused; the 30 draws' one not reached.
            long tonics = LocalServer.Items(s, 170014);
            Assert.NotNull(Ask<ProtoVO.AckActivityInfo>(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 49, Extend1 = 1 }, 3501));
            Assert.Equal(tonics + 1, LocalServer.Items(s, 170014));
            Assert.Equal(31001, Ask<ProtoVO.AckTips>(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 49, Extend1 = 1 }, 182).TipsId);
            Assert.Equal(31002, Ask<ProtoVO.AckTips>(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 49, Extend1 = 2 }, 182).TipsId);
            Assert.Equal(tonics + 1, LocalServer.Items(s, 170014));
            // The shop: row 1 (a charm for 3 gems) at most twice; beyond its limit or without the gems refused.
            LocalServer.Call(s, "ChangeItem", 401024, 7L - LocalServer.Items(s, 401024));
            long charms = LocalServer.Items(s, 170024);
            Assert.Equal(2, Ask<ProtoVO.AckGemMinerShopInfo>(2884, new ProtoVO.ReqGemMinerShopInfo(), 2882).ShopInfo.Single(k => k.AttrKey == 1).AttrValue);
            Assert.Equal(17004, Ask<ProtoVO.AckTips>(2883, new ProtoVO.ReqExchangeGemMiner { ConfigId = 1, Num = 3 }, 182).TipsId);
            Assert.Equal(1, Ask<ProtoVO.AckGemMinerShopInfo>(2883, new ProtoVO.ReqExchangeGemMiner { ConfigId = 1, Num = 1 }, 2882).ShopInfo.Single(k => k.AttrKey == 1).AttrValue);
            Assert.Equal(30003, Ask<ProtoVO.AckTips>(2883, new ProtoVO.ReqExchangeGemMiner { ConfigId = 2, Num = 5 }, 182).TipsId);
            Assert.Equal((4L, charms + 1), (LocalServer.Items(s, 401024), LocalServer.Items(s, 170024)));
        }

        [Fact]
        public void CollectorsCountADayOnlyForAPaidPaymentAndGiveItsRewardOnce()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("coll_test", "Collie") + "wait 3\nclick collectorsButton\nwait 3\n");
            Assert.True(host.WaitFor("OpenWinClass:CollectorsActivityWindow"), host.Output);
            object s = server.Session("Collie");
            long tonics = LocalServer.Items(s, 170014);
            // Unpaid, the first day's row sends the role to recharge; nothing is counted.
            host.Send("click TSkillCollectorsView/awardList/#0/goButton\nwait 2\n");
            Assert.True(host.WaitFor("OpenWinClass:RechargeWindow"), host.Output);
            // The test's own call pays 6 (ConfigPay 3001): today counts, the first day's reward is claimed once.
            LocalServer.Call(s, "Paid", 3001);
            host.Send("click TSkillCollectorsView/awardList/#0/goButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170014) == tonics + 2), host.Output);
            int claimed = host.Count("\"Already claimed\""), notReached = host.Count("\"Not reached yet\""), trees = host.Count("HUD (");
            host.Send("tree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("HUD (") > trees, 30), host.Output);
            LocalServer.Call(s, "Handle", 10103, new ProtoVO.ReqMechanicalBonusClaimDay { ConfigId = 301 }.ToByteArray());
            LocalServer.Call(s, "Handle", 10103, new ProtoVO.ReqMechanicalBonusClaimDay { ConfigId = 302 }.ToByteArray());
            host.Send("wait 0.3\ntree HUD\nwait 0.3\ntree HUD\nwait 0.4\ntree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("\"Already claimed\"") > claimed && host.Count("\"Not reached yet\"") > notReached, 30), host.Output);
            Assert.Equal(tonics + 2, LocalServer.Items(s, 170014));
            Assert.Equal(0L, LocalServer.Items(s, 170024));
            // The same 6 paid open the day's ancient blessing (the welfare window's fifth tab): a row drawn among
            // ConfigAncientBlessing's, its reward given; a second draw today is refused.
            var draws = (System.Collections.IList)LocalServer.Field(s, "Blessings");
            var rows = (System.Collections.IDictionary)s.GetType().Assembly.GetType("GameServer.ActivityTables").GetField("Blessings").GetValue(null);
            System.Collections.Generic.List<int> Reward(object row) => (System.Collections.Generic.List<int>)row.GetType().GetField("reward").GetValue(row);
            var before = rows.Values.Cast<object>().Select(Reward).ToDictionary(r => r[0], r => LocalServer.Items(s, r[0]));
            host.Send("click list_activityBtns/welfare\nwait 2\nclick WelfareAncientBenedictionView/toggleAni\nclick WelfareAncientBenedictionView/benedictionButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => draws.Count == 1, 30), host.Output);
            int id = ((System.ValueTuple<int, long>)draws[0]).Item1;
            var reward = Reward(rows[id]);
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, reward[0]) == before[reward[0]] + reward[1], 30), host.Output);
            host.Send("click WelfareAncientBenedictionView/benedictionButton\nwait 0.5\ntree HUD\nwait 0.5\ntree HUD\n");
            Assert.True(host.WaitFor("\"Today's blessing has been drawn\""), host.Output);
            Assert.Equal(1, draws.Count);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void ContinuousLoginsGiveTheDaysRowOnceAndTheContinuousRechargeCountsPaidDaysInARow()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("act_streak", "Streaker") + "wait 3\nclick list_activityBtns/timerActivity\nwait 3\n");
            Assert.True(host.WaitFor("OpenWinClass:LimitActivityWindow"), host.Output);
            object s = server.Session("Streaker");
            void Ask(int type, IMessage req, string tip)
            {
                int before = host.Count(tip);
                LocalServer.Call(s, "Handle", type, req.ToByteArray());
                host.Send("wait 0.5\ntree HUD\nwait 0.5\ntree HUD\n");
                Assert.True(LocalServer.Until(() => host.Count(tip) > before, 30), host.Output);
            }
            // The continuous logins (45): the first day entered takes its type 3 row (a tonic) once; a day more takes the next (a charm).
            long tonics = LocalServer.Items(s, 170014), charms = LocalServer.Items(s, 170024);
            host.Send("click tagButton/limitRegisterTwo\nwait 1\nclick LimitWelfareLimitRegisterTwoView/getButton\nwait 1\ntree LimitWelfareLimitRegisterTwoView/getButton\n");
            Assert.True(host.WaitFor("getButton (GButton) \"Received\"") && LocalServer.Until(() => LocalServer.Items(s, 170014) == tonics + 1), host.Output);
            Ask(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 45, Extend1 = 0 }, "\"Already claimed\"");
            Assert.Equal(tonics + 1, LocalServer.Items(s, 170014));
            ((System.Collections.Generic.HashSet<System.DateTime>)LocalServer.Field(s, "LoginDays")).Add(System.DateTime.UtcNow.Date.AddDays(-1));
            Ask(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 45, Extend1 = 0 }, "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170024) == charms + 1), host.Output);
            // The continuous recharge (41): unpaid, nothing is reached; the test's own payment of 6 reaches day 1 (a tonic).
            host.Send("click tagButton/continuousRecharge\nwait 1\nclick ContinuousRechargeView/receive\nwait 0.5\ntree HUD\n");
            Assert.True(host.WaitFor("\"Not reached yet\""), host.Output);
            tonics = LocalServer.Items(s, 170014);
            LocalServer.Call(s, "Paid", 3001);
            host.Send("wait 1\nclick ContinuousRechargeView/receive\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170014) == tonics + 1), host.Output);
            // Paid yesterday too: two days in a row reach day 2 and its box (a charm) once; a day paid before a gap does not count.
            var paid = (System.Collections.Generic.Dictionary<System.DateTime, int>)LocalServer.Field(s, "DayPaid");
            paid[System.DateTime.UtcNow.Date.AddDays(-1)] = paid[System.DateTime.UtcNow.Date.AddDays(-3)] = 600;
            charms = LocalServer.Items(s, 170024);
            Ask(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 41, Extend1 = 2 }, "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170024) == charms + 1), host.Output);
            Ask(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 41, Extend1 = 2 }, "\"Already claimed\"");
            Ask(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 41, Extend1 = 3 }, "\"Not reached yet\"");
            Assert.Equal(charms + 1, LocalServer.Items(s, 170024));
            // The beginner seven days' gift of day 1 (pay 1001): the order is answered unpaid and gives nothing; the test's own payment gives it (a charm, 10 points) once.
            Ask(6105, new ProtoVO.ReqBuyNewNoviceDay { PayId = 1001 }, "\"The payment was not made\"");
            Assert.Equal(charms + 1, LocalServer.Items(s, 170024));
            LocalServer.Call(s, "Paid", 1001);
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170024) == charms + 2), host.Output);
            Assert.Equal(10, (int)LocalServer.Call(s, "BeginnerIntegral"));
            Ask(6105, new ProtoVO.ReqBuyNewNoviceDay { PayId = 1001 }, "\"Already claimed\"");
            Assert.Equal(charms + 2, LocalServer.Items(s, 170024));
            MainCity.NoError(host.Finish());
        }
    }
}
