using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Google.Protobuf;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    /// <summary>The day's activities, the check-in, the online lottery and the quiz, through the host from the main city.</summary>
    public class ActivityTests
    {
        const string Daily = "click list_leftBtns/#0\nwait 2\n";
        const string Welfare = "click btn_swicth2\nclick list_activityBtns/welfare\nwait 2\n";

        /// <summary>A session of the server stand-in with a new role of a level and no connection: Ask hands it a request and
        /// gives the last answer of the id asked for.</summary>
        sealed class Offline
        {
            readonly System.Collections.Generic.List<(int id, IMessage msg)> m_sent = new System.Collections.Generic.List<(int, IMessage)>();
            public readonly object Session;

            public static System.Reflection.Assembly Server() => System.Reflection.Assembly.LoadFrom(System.IO.Directory.GetFiles(
                System.IO.Path.Combine(Repo.Root, "stubs", "GameServer", "bin"), "GameServer.dll", System.IO.SearchOption.AllDirectories)
                .OrderByDescending(System.IO.File.GetLastWriteTimeUtc).First());

            public Offline(int level)
            {
                var asm = Server();
                Session = System.Activator.CreateInstance(asm.GetType("GameServer.GameSession"), new System.Action<int, IMessage>((id, m) => m_sent.Add((id, m))));
                object role = System.Activator.CreateInstance(asm.GetType("GameServer.Role"));
                role.GetType().GetField("Level").SetValue(role, level);
                Session.GetType().GetField("m_role", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Session, role);
            }

            public T Ask<T>(int type, IMessage req, int ack) where T : class
            {
                m_sent.Clear();
                LocalServer.Call(Session, "Handle", type, req.ToByteArray());
                return m_sent.LastOrDefault(m => m.id == ack).msg as T;
            }
        }

        /// <summary>Sends the commands (after doing what is given), then trees the HUD until the host shows the text once more.</summary>
        static void Shown(HostRun host, string send, string text, System.Action first = null)
        {
            int before = host.Count(text);
            first?.Invoke();
            host.Send(send + "wait 0.5\ntree HUD\nwait 0.5\ntree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count(text) > before, 30), host.Output);
        }

        static void Shown(HostRun host, string text, System.Action first) => Shown(host, "", text, first);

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
            var tide = Offline.Server().GetType("GameServer.GameSession").GetMethod("DragonTide");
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
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("sign_test", "Signer") + Welfare + "tree WelfareDailyCheckInView\n" +
                "click WelfareDailyCheckInView/signInButton\nwait 2\n");
            Assert.True(host.WaitFor("#6 (UI_signInAwardItem) \"Day 7\""), host.Output);
            object s = server.Session("Signer");
            var days = (HashSet<int>)LocalServer.Field(s, "SignDays");
            Assert.True(LocalServer.Until(() => days.Count == 1, 30), host.Output);
            // Checked in, the day's button takes no second tap (the answer's CanSign); asked again, the check-in is refused with its tip.
            int refused = host.Count("ConfigTipVO id =31001 ");
            LocalServer.Call(s, "Handle", 2742, new ProtoVO.ReqSign().ToByteArray());
            Assert.True(LocalServer.Until(() => host.Count("ConfigTipVO id =31001 ") > refused, 30), host.Output);
            Assert.Equal(1, days.Count);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void OnlineLotteryTakesTheSlotDrawnFromThePoolOnce()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("lottery_test", "Lucky") + Welfare + "click tagButtonList/#4\nwait 1\nclick tagButtonList/#2\nwait 8\n" +
                "click cnt_wheel_point/btn_click\nwait 18\n");
            MainCity.NoError(output);
            // The wheel stops on the slot that the stand-in drew (one of the pool row's 8) and takes it.
            Assert.Matches(new Regex("旋转结束转盘结果id=[0-7],"), output);
            Assert.Contains("OpenWinClass:RewardTipsWindow", output);
            Assert.Equal(1, Count(server, "-> 3502"));
            // The tabs select their page (the Welfare controller): only opening asked for the check-in (2740), not tabs #4 and #2.
            Assert.Equal(1, Count(server, "-> 2740"));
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
            // The beginners' seven days (type 36, ConfigNewNovice): a task is given once, asked again refused; its 25 points take ConfigNewIntegral 1.
            long potions = LocalServer.Items(s, 170024);
            string beginner = "SevenDayBeginnerActivityView/";
            host.Send("click list_btns/SevenDayBeginnerActivity\nwait 2\nclick " + beginner + "taskList/#0/getRewardBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170024) == potions + 1, 30), host.Output);
            Shown(host, "\"Already claimed\"", () => LocalServer.Call(s, "Handle", 6103, new ProtoVO.ReqNewNoviceGetTaskReward { TaskConfigId = 101 }.ToByteArray()));
            Assert.Equal(potions + 1, LocalServer.Items(s, 170024));
            host.Send("click " + beginner + "pointBtn0/ItemBtn\nwait 2\ntree " + beginner + "progressValue\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170014) == tonics + 3, 30), host.Output);
            Assert.True(host.WaitFor("progressValue (GTextField) \"25\""), host.Output);
            // The weekly card tab (NewWeeklyCardWindow): the card unbought, and buying it answered unpaid.
            long diamonds = LocalServer.Money(s, 400001);
            host.Send("click list_btns/weeklyCardButton\nwait 2\ntree WeeklyCardWindow\nclick WeeklyCardWindow/monthlyCardList/#0/MonthlyCardItem/priceButton\nwait 1\ntree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("\"The payment was not made\"") > 0, 30), host.Output);
            Assert.Contains("priceButton (UI_generalButton) \"$0.99\"", host.Output);
            Assert.Equal(diamonds, LocalServer.Money(s, 400001));
            // The recall, open the week from the role's making (anniversaryButton): a gift bought for 60 diamonds gives the
            // chest 30 exp (level 1); a refresh draws its reward among the level's rows (ConfigRecall).
            // The limited activities' seven logins (sevenLogin, ConfigLoginReward type 1): the day's reward, once (then "Received").
            string logins = "LimitWelfareLimitRegisterView/getButton";
            host.Send("click Bg/closeButton\nwait 1\nclick btn_swicth2\nclick list_activityBtns/timerActivity\nwait 2\nclick tagButton/sevenLogin\nwait 1\nclick " + logins + "\nwait 2\ntree " + logins + "\n");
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
            // Taken, its button is disabled; the take asked again is refused with its tip (31001, "Already claimed").
            int claimed = host.Count("ConfigTipVO id =31001 ");
            LocalServer.Call(s, "Handle", 2836, new ProtoVO.ReqRecallTake().ToByteArray());
            Assert.True(LocalServer.Until(() => host.Count("ConfigTipVO id =31001 ") > claimed, 30), host.Output);
            Assert.Equal(held + reward[1], LocalServer.Items(s, reward[0]));
            // The welfare window's package code (assets/gift_codes.json) gives its items once; the second use is refused.
            long tonicsNow = LocalServer.Items(s, 170014);
            host.Send("click CloseButton\nwait 1\nclick list_activityBtns/welfare\nwait 2\nclick WelfarePackageCodeView/studyButton\nwait 0.3\ntree HUD\n" +
                      "type WelfarePackageCodeView/numText welcome\n" +
                      "click WelfarePackageCodeView/studyButton\nwait 1\nclick WelfarePackageCodeView/studyButton\nwait 0.5\ntree HUD\nwait 0.5\ntree HUD\n");
            Assert.True(host.WaitFor("\"This code has been used\"") && host.Output.Contains("\"Enter a gift code\""), host.Output);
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
            using var host = new HostRun(MainCity.Enter("bag_luck", "Bagger") + "wait 3\nclick btn_swicth2\nclick list_activityBtns/timerActivity\nwait 3\nclick tagButton/luckBag\nwait 2\n");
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
            // Asking the times again re-sends the onlookers, this role among them: it keeps its one model.
            int models = host.Count("#1 (UI_ComModel)"), players = host.Count("root_player (GComponent)");
            LocalServer.Call(s, "Handle", 7063, new ProtoVO.ReqNationalParade().ToByteArray());
            host.Send("wait 0.5\ntree root_player\n");
            Assert.True(LocalServer.Until(() => host.Count("root_player (GComponent)") > players, 30) && host.Count("#1 (UI_ComModel)") == models, host.Output);
            // Formation 2 (the ten highest roles from level 10; Bagger is raised above the tests' other roles for it) and 3 (the family
            // signed up for a manor, with its members) march in the window's slots. Bagger's new family signs up for the river manor, as
            // an earlier test's day over may have settled the stand-in family's bid.
            LocalServer.Call(s, "ChangeAttr", 400401, 100L);
            LocalServer.Call(s, "Handle", 3104, new ProtoVO.ReqCreateFamily { FamilyName = "Parade Hall" }.ToByteArray());
            LocalServer.Call(s, "Handle", 3127, new ProtoVO.ReqFamilyWarSignUp { ConfigId = 1, Price = 100 }.ToByteArray());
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
            var offline = new Offline(10);
            object s = offline.Session;
            T Ask<T>(int type, IMessage req, int ack) where T : class => offline.Ask<T>(type, req, ack);
            LocalServer.Call(s, "ChangeItem", 401184, 15L);
            // Ten draws for ten keys: ten pool rows (ConfigPlayGemstone ids 1..4), each given; the process counts them.
            var draw = Ask<ProtoVO.AckGemLottery>(2880, new ProtoVO.ReqGemLottery { IsTen = true }, 2881);
            Assert.Equal(0, draw.Code);
            Assert.Equal(10, draw.RewardIds.Count);
            Assert.All(draw.RewardIds, id => Assert.InRange(id, 1, 4));
            Assert.Equal(draw.RewardIds.Count(id => id == 1) * 2 + draw.RewardIds.Count(id => id == 2), LocalServer.Items(s, 401024));
            Assert.Equal(draw.RewardIds.Count(id => id == 4), LocalServer.Items(s, 170014));
            Assert.Equal(5L, LocalServer.Items(s, 401184));
            Assert.Equal(10, (int)LocalServer.Field(s, "GemDraws"));
            // Without ten keys: refused with its code, nothing taken or drawn.
            Assert.Equal(30003, Ask<ProtoVO.AckGemLottery>(2880, new ProtoVO.ReqGemLottery { IsTen = true }, 2881).Code);
            Assert.Equal(5L, LocalServer.Items(s, 401184));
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
            host.Send("click btn_close\nwait 1\nclick TSkillCollectorsView/awardList/#0/goButton\nwait 2\n");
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
            host.Send("click btn_swicth2\nclick list_activityBtns/welfare\nwait 2\nclick WelfareAncientBenedictionView/toggleAni\nclick WelfareAncientBenedictionView/benedictionButton\nwait 2\n");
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
        public void DiscountShopsOrderWithinTheLimitAndGiveOnlyWhatAPaymentPaid()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("act_quota", "Discounter") + "wait 3\nclick btn_swicth2\nclick list_activityBtns/timerActivity\nwait 2\nclick tagButton/quotaGift\nwait 2\ntree LimitActivityQuotaGiftView\n");
            Assert.True(host.WaitFor("getButton (GButton) \"Today: 1/1\""), host.Output);
            object s = server.Session("Discounter");
            var orders = (System.Collections.IDictionary)LocalServer.Field(s, "DiscountOrders");
            long keys = LocalServer.Items(s, 401184);
            // The quota gift (ConfigDiscountShops 1401, 5 mine keys, limit 1) is ordered; its payment is never made: nothing given.
            host.Send("click LimitActivityQuotaGiftView/quotaGiftList/#0/getButton\nwait 1\n");
            Assert.True(LocalServer.Until(() => orders.Contains(3441)), host.Output);
            Assert.Equal(keys, LocalServer.Items(s, 401184));
            // The test's own payment gives it once; the limit reached, its button is disabled and a further order is refused with its tip.
            LocalServer.Call(s, "Paid", 3441);
            Assert.Equal(keys + 5, LocalServer.Items(s, 401184));
            host.Send("wait 1\ntree LimitActivityQuotaGiftView/quotaGiftList/#0\n");
            Assert.True(host.WaitFor("\"Today: 0/1\""), host.Output);
            Shown(host, "\"Sold out: the purchase limit is reached\"", () => LocalServer.Call(s, "Handle", 763, new ProtoVO.ReqBuyLimitDiscount { ShopType = 12, ConfigId = 1401 }.ToByteArray()));
            Assert.Empty(orders);
            // The new quota gifts (ConfigNaturalDayShop) and the new discount shop (ConfigCreationStore, 2202: a tonic, twice).
            host.Send("click tagButton/quotaNewGift\nwait 1\ntree LimitActivityQuotaGiftNewView/quotaGiftList/#1/getButton\nclick tagButton/newDiscountShop\nwait 1\n" +
                      "click LimitActivityNewDiscountShop/quotaGiftList/#1/getButton\nwait 1\n");
            Assert.True(host.WaitFor("getButton (GButton) \"This week: 3/3\""), host.Output);
            Assert.True(LocalServer.Until(() => orders.Contains(3446)), host.Output);
            long tonics = LocalServer.Items(s, 170014);
            LocalServer.Call(s, "Paid", 3446);
            Assert.Equal(tonics + 1, LocalServer.Items(s, 170014));
            host.Send("wait 1\ntree LimitActivityNewDiscountShop/quotaGiftList/#1/getButton\n");
            Assert.True(host.WaitFor("getButton (GButton) \"Left: 1/2\""), host.Output);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void DiscountShopOrdersAreRefusedForGoodsNotOnSaleAndAPaymentWithoutAnOrderGivesNothing()
        {
            var offline = new Offline(1);
            object s = offline.Session;
            int Order(int shopType, int id) => offline.Ask<ProtoVO.AckBuyLimitDiscount>(763, new ProtoVO.ReqBuyLimitDiscount { ShopType = shopType, ConfigId = id }, 764).Code;
            // A row of another discount shop, and a shop type that has none: not sold here, no order.
            Assert.Equal(7501, Order(12, 2101));
            Assert.Equal(7501, Order(19, 1401));
            Assert.Empty((System.Collections.IDictionary)LocalServer.Field(s, "DiscountOrders"));
            // A payment of a goods' price with no order for it gives nothing and counts nothing.
            LocalServer.Call(s, "Paid", 3445);
            Assert.Equal(0L, LocalServer.Items(s, 401184));
            Assert.Equal(0, Order(22, 2201));
        }

        [Fact]
        public void WorldBossWheelsDrawByWeightForTheirTicketsAndGiveAMilestoneOnce()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("act_wboss", "Bossroller") + "wait 3\nclick btn_swicth2\nclick list_activityBtns/timerActivity\nwait 3\n");
            Assert.True(host.WaitFor("OpenWinClass:LimitActivityWindow"), host.Output);
            object s = server.Session("Bossroller");
            // From level 10 the wheels open (the stand-in's push, as on entering at that level).
            LocalServer.Set(s, "Level", 10);
            LocalServer.Call(s, "SendWorldLotteryOpen");
            LocalServer.Call(s, "ChangeItem", 401019, 11L);
            int[] prizes = { 170014, 170024, 170034, 160014 };
            long Prizes() => prizes.Sum(id => LocalServer.Items(s, id));
            long before = Prizes();
            const string V = "LimitActivityJuneLotteryWorldBossView/";
            // Ten draws for ten tickets, without the spin: ten pool rows (1 to 4 of a prize each) given.
            int tips = host.Count("OpenWinClass:TipsWindow");
            host.Send("wait 1\nclick tagButton/juneLotteryWorldBoss\nwait 1\nclick " + V + "toggleAni\nclick " + V + "lotteryTenBtn\n");
            Assert.True(LocalServer.Until(() => host.Count("OpenWinClass:TipsWindow") >= tips + 10, 30), host.Output);
            Assert.Equal(1, LocalServer.Items(s, 401019));
            Assert.InRange(Prizes() - before, 10, 40);
            // The world's 10 draws reach the first milestone (1 charm): taken once, a second claim refused with its tip.
            long charms = LocalServer.Items(s, 170024);
            host.Send("wait 1\nclick " + V + "boxList/#0\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170024) == charms + 1), host.Output);
            LocalServer.Call(s, "Handle", 3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 63, Extend1 = 1 }.ToByteArray());
            Assert.True(host.WaitFor("ConfigTipVO id =31001 ", 30), host.Output);
            // Ten draws with one ticket: refused with its tip, nothing taken or given.
            before = Prizes();
            LocalServer.Call(s, "Handle", 2827, new ProtoVO.ReqWorldProgressLottery { IsTen = true }.ToByteArray());
            Assert.True(host.WaitFor("ConfigTipVO id =30003 ", 30), host.Output);
            Assert.Equal((1L, before, charms + 1), (LocalServer.Items(s, 401019), Prizes(), LocalServer.Items(s, 170024)));
            // The limit wheels: Limit2's draw (its world boss 1 in Ext3) moves its own progress, then 64's tab draws on 64's.
            var draws = (Dictionary<int, int>)s.GetType().GetField("s_worldDraws", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            int[] Draws() { lock (draws) return new[] { draws.GetValueOrDefault(64), draws.GetValueOrDefault(65) }; }
            int[] was = Draws();
            LocalServer.Call(s, "ChangeItem", 401019, 1L);
            const string L = "LimitActivityJuneLotteryWorldBossLimitView/";
            host.Send("click tagButton/juneLotteryWorldBossLimit2\nwait 1\nclick " + L + "toggleAni\nclick " + L + "lotteryBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => Draws()[1] == was[1] + 1, 30), host.Output);
            Assert.Equal((1L, was[0]), (LocalServer.Items(s, 401019), Draws()[0]));
            Assert.True(Prizes() > before);
            host.Send("click tagButton/juneLotteryWorldBossLimit\nwait 1\nclick " + L + "lotteryBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => Draws()[0] == was[0] + 1, 30), host.Output);
            Assert.Equal((0L, was[1] + 1), (LocalServer.Items(s, 401019), Draws()[1]));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void DragonBoatWheelSpinsForItsKeysAndPanicBuyingSellsWithinTheLimit()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("act_june", "Dragonboat") + "wait 3\nclick btn_swicth2\nclick list_activityBtns/timerActivity\nwait 3\n");
            Assert.True(host.WaitFor("OpenWinClass:LimitActivityWindow"), host.Output);
            object s = server.Session("Dragonboat");
            long prizes() => LocalServer.Items(s, 170014) + LocalServer.Items(s, 170024) + LocalServer.Items(s, 170034);
            void Refused(string send, string tip) => Shown(host, send, tip);
            // Ten spins of the wheel (type 42) for ten dragon boat keys: ten ConfigDragonFest rows drawn, each an item given.
            LocalServer.Call(s, "ChangeItem", 401038, 11L);
            long before = prizes();
            host.Send("click tagButton/juneLottery\nwait 1\nclick LimitActivityJuneLotteryView/lotteryTenBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "JuneDraws") == 10 && prizes() == before + 10), host.Output);
            Assert.Equal(1, LocalServer.Items(s, 401038));
            // Ten spins reach the first milestone (a tonic), once; without ten keys the spins are refused and nothing is taken.
            long tonics = LocalServer.Items(s, 170014);
            host.Send("wait 1\nclick LimitActivityJuneLotteryView/boxList/#0\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170014) == tonics + 1), host.Output);
            Refused("wait 1\nclick LimitActivityJuneLotteryView/boxList/#0\n", "OpenWinClass:GiftBagItemListWindow");  // claimed (once the client has the claim): its preview
            LocalServer.Call(s, "Handle", 3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 42, Extend1 = 1 }.ToByteArray());
            Refused("", "\"Already claimed\"");
            LocalServer.Call(s, "Handle", 2825, new ProtoVO.ReqDragonFest { IsTen = true }.ToByteArray());
            Refused("", "\"Materials are missing.\"");
            Assert.Equal((1L, tonics + 1, 10), (LocalServer.Items(s, 401038), LocalServer.Items(s, 170014), (int)LocalServer.Field(s, "JuneDraws")));
            // The panic-buying shop (type 54): the first shelf's goods (one a day) bought for its price once, then refused; the
            // second shelf's refused without the diamonds.
            LocalServer.Call(s, "ChangeItem", 400001, 30L - LocalServer.Money(s, 400001));
            host.Send("click PopUp/#0/closeButton\nclick tagButton/jinjialocal\nwait 1\nclick LimitActivityJijiaLocalView/quotaGiftList/#0/getButton\nwait 1\nclick sureButton\n");
            var bought = (System.Collections.IDictionary)LocalServer.Field(s, "PanicBought");
            Assert.True(LocalServer.Until(() => bought.Contains(1)), host.Output);
            long left = LocalServer.Money(s, 400001);
            Assert.True(left == 20 || left == 0, host.Output);
            Refused("click LimitActivityJijiaLocalView/quotaGiftList/#0/getButton\nwait 1\nclick sureButton\n", "\"Already claimed\"");
            LocalServer.Call(s, "ChangeItem", 400001, -left);
            Refused("click LimitActivityJijiaLocalView/quotaGiftList/#1/getButton\nwait 1\nclick sureButton\n", "\"Not enough money\"");
            Assert.False(bought.Contains(2));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void WheelSpinsForItsKeysByWeightGivesAMilestoneOnceAndTheBottleForItsPoints()
        {
            var offline = new Offline(1);
            object s = offline.Session;
            T Ask<T>(int type, IMessage req, int ack) where T : class => offline.Ask<T>(type, req, ack);
            long Has(int id) => LocalServer.Items(s, id) + LocalServer.Money(s, id);
            LocalServer.Call(s, "ChangeItem", 401224, 15L);
            // Ten spins for ten keys: ten ConfigPlayAround positions (1..8) drawn, each row's reward given; a point a spin.
            var spin = Ask<ProtoVO.AckRotate>(2820, new ProtoVO.ReqRotate { IsTen = true }, 2821);
            Assert.Equal(0, spin.Code);
            Assert.Equal(10, spin.RewardIds.Count);
            Assert.All(spin.RewardIds, id => Assert.InRange(id, 1, 8));
            int Drawn(int id) => spin.RewardIds.Count(r => r == id);
            Assert.Equal(Drawn(1) + 3 * Drawn(6), Has(170014));
            Assert.Equal(Drawn(2) + 2 * Drawn(7), Has(170024));
            Assert.Equal((5L, 10L), (Has(401224), Has(400901)));
            // Without ten keys: refused with its code, nothing taken or drawn.
            Assert.Equal(30003, Ask<ProtoVO.AckRotate>(2820, new ProtoVO.ReqRotate { IsTen = true }, 2821).Code);
            Assert.Equal((5L, 10L), (Has(401224), Has(400901)));
            // The 10 spins' milestone (config id 28, ConfigGuarantee 1: a tonic) once; the 30 spins' not reached.
            long tonics = Has(170014);
            Assert.Equal("1", Ask<ProtoVO.AckActivityInfo>(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 28, Extend1 = 1 }, 3501).Infos[0].Extend1);
            Assert.Equal(31001, Ask<ProtoVO.AckTips>(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 28, Extend1 = 1 }, 182).TipsId);
            Assert.Equal(31002, Ask<ProtoVO.AckTips>(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 28, Extend1 = 2 }, 182).TipsId);
            Assert.Equal(tonics + 1, Has(170014));
            // The bottle: refused short of its 100 points; at 100 they are taken for its prize.
            long books = Has(401037);
            Assert.Equal(31002, Ask<ProtoVO.AckTips>(2822, new ProtoVO.ReqRotatePointAward(), 182).TipsId);
            LocalServer.Call(s, "ChangeItem", 400901, 90L);
            Ask<ProtoVO.AckTips>(2822, new ProtoVO.ReqRotatePointAward(), 182);
            Assert.Equal((books + 1, 0L), (Has(401037), Has(400901)));
        }

        [Fact]
        public void BothWheelTabsShowSpinForTheirKeysAndRefuseTheBottleShortOfItsPoints()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("act_wheel", "Spinner") + "wait 3\nclick btn_swicth2\nclick list_activityBtns/timerActivity\nwait 3\n");
            Assert.True(host.WaitFor("OpenWinClass:LimitActivityWindow"), host.Output);
            object s = server.Session("Spinner");
            var spins = (int[])LocalServer.Field(s, "WheelSpins");
            var claims = (System.Collections.Generic.HashSet<int>[])LocalServer.Field(s, "WheelClaims");
            foreach (var (tab, i, key) in new[] { ("lottery", 0, 401224), ("lotteryTwo", 1, 401021) })
            {
                string view = i == 0 ? "LimitActivityLotteryView/" : "LimitActivityLotteryTwoView/";
                LocalServer.Call(s, "ChangeItem", key, 10L);
                host.Send("click tagButton/" + tab + "\nwait 1\nclick " + view + "toggleAni\nclick " + view + "lotteryTenBtn\n");
                Assert.True(LocalServer.Until(() => spins[i] == 10, 30), host.Output);
                Assert.Equal(0L, LocalServer.Items(s, key) + LocalServer.Money(s, key));
                int trees = host.Count("boxList (");
                host.Send("wait 1\ntree " + view + "bar\nclick " + view + "boxList/#0\nwait 1\ntree " + view + "boxList\n");
                Assert.True(LocalServer.Until(() => claims[i].Contains(1) && host.Count("boxList (") > trees, 30), host.Output);
                Assert.Contains("num (GTextField) \"10\"", host.Output);
                int refused = host.Count("\"Not reached yet\"");
                host.Send("click " + view + "lotteryBottleButton\nwait 0.5\ntree HUD\nwait 0.5\ntree HUD\n");
                Assert.True(LocalServer.Until(() => host.Count("\"Not reached yet\"") > refused, 30), host.Output);
            }
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void FullWarTakesHandedInSuppliesForPointsAndGivesAReachedTierOnce()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("act_prep", "Preparer") + "wait 2\n");
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Preparer");
            // While the war runs, the day's first degree reward (10 points: the check-in done) also drops 3 supplies.
            ((System.Collections.IDictionary)LocalServer.Field(s, "DailyCounts"))[210] = 1;
            LocalServer.Call(s, "Handle", 2731, new ProtoVO.ReqActivitiesDailyReward { BoxId = 1 }.ToByteArray());
            Assert.Equal(3, LocalServer.Items(s, 401054));
            LocalServer.Call(s, "ChangeItem", 401054, 5L);
            long tonics = LocalServer.Items(s, 170014);
            const string V = "LimitActivityPrepareBattleView/";
            // Six supplies picked on the tab (the typed 100 capped to the 8 held, less two) and handed in: 10 points each, for the role and the server.
            host.Send($"wait 1\nclick btn_swicth2\nclick list_activityBtns/timerActivity\nwait 2\nclick tagButton/prepareBattle\nwait 2\ntype {V}handUpLIst/#0/InputNum 100\n" +
                      $"tree {V}handUpLIst/#0/InputNum\nclick {V}handUpLIst/#0/delBtn\nclick {V}handUpLIst/#0/delBtn\nclick {V}handUpBtn\n");
            Assert.True(host.WaitFor("InputNum (GTextInput) \"8\"") && LocalServer.Until(() => (int)LocalServer.Field(s, "FullWarScore") == 60), host.Output);
            Assert.Equal(2, LocalServer.Items(s, 401054));
            var roles = (System.Collections.IDictionary)s.GetType().Assembly.GetType("GameServer.Accounts").GetField("Roles").GetValue(null);
            int total = roles.Values.Cast<object>().Sum(r => (int)r.GetType().GetField("FullWarScore").GetValue(r));
            host.Send($"wait 1\ntree {V}allPoint\n");
            Assert.True(host.WaitFor($"allPoint (GTextField) \"{total}\""), host.Output);
            // The 50 points' tier (2 tonics) once; clicked again it only previews; asked again it is refused, as is the 100 points' one.
            host.Send($"click {V}pointList/#0\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170014) == tonics + 2), host.Output);
            host.Send($"wait 1\nclick {V}pointList/#0\n");
            Assert.True(host.WaitFor("OpenWinClass:GiftBagItemListWindow"), host.Output);
            void Refused(int type, IMessage req, string tip) => Shown(host, tip, () => LocalServer.Call(s, "Handle", type, req.ToByteArray()));
            Refused(2813, new ProtoVO.ReqFullWarTakeReward { ConfigId = 1 }, "\"Already claimed\"");
            Refused(2813, new ProtoVO.ReqFullWarTakeReward { ConfigId = 2 }, "\"Not reached yet\"");
            // Handing in more than the bag holds is refused with its tip; nothing is taken or counted.
            var over = new ProtoVO.ReqFullWarSubmit();
            over.Str.Add(new ProtoVO.KeyValueMap { AttrKey = 401054, AttrValue = 3 });
            Refused(2811, over, "\"Materials are missing.\"");
            Assert.Equal((2L, 60, tonics + 2), (LocalServer.Items(s, 401054), (int)LocalServer.Field(s, "FullWarScore"), LocalServer.Items(s, 170014)));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void CollectionExchangesTheDroppedWordsWithinItsCeilingAndTheRechargeTierNeedsAPaidPayment()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("act_words", "Wordsmith") + "wait 3\nclick btn_swicth2\nclick list_activityBtns/timerActivity\nwait 3\n");
            Assert.True(host.WaitFor("OpenWinClass:LimitActivityWindow"), host.Output);
            object s = server.Session("Wordsmith");
            void Refused(int type, IMessage req, string tip) => Shown(host, tip, () => LocalServer.Call(s, "Handle", type, req.ToByteArray()));
            // The check-in's 10 points reach degree reward 1, which while the collection runs also drops its word (ConfigActivityDrops 1601).
            LocalServer.Call(s, "Handle", 2742, new ProtoVO.ReqSign().ToByteArray());
            LocalServer.Call(s, "Handle", 2731, new ProtoVO.ReqActivitiesDailyReward { BoxId = 1 }.ToByteArray());
            Assert.Equal(1, LocalServer.Items(s, 460134));
            // The tab (titled by its word set) exchanges the word for row 1301's two tonics, counted against its ceiling of 3.
            long tonics = LocalServer.Items(s, 170014);
            host.Send("click tagButton/collection\nwait 1\ntree tagButton/collection\nclick LimitActivityCollectionView/collectionViewList/#0/generalButton\nwait 1\n" +
                      "tree LimitActivityCollectionView/collectionViewList/#0/numText\n");
            Assert.True(host.WaitFor("numText (GTextField) \"1 3\"") && host.WaitFor("collection (UI_TreeNewItem1) \"Spring Words\""), host.Output);
            Assert.Equal((0L, tonics + 2), (LocalServer.Items(s, 460134), LocalServer.Items(s, 170014)));
            // Without its word refused; row 1303 (both words, once) a second time refused as claimed; nothing given.
            Refused(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 13, Extend1 = 1301 }, "\"Materials are missing.\"");
            LocalServer.Call(s, "ChangeItem", 460134, 2L);
            LocalServer.Call(s, "ChangeItem", 460144, 2L);
            long shards = LocalServer.Items(s, 170034);
            LocalServer.Call(s, "Handle", 3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 13, Extend1 = 1303 }.ToByteArray());
            Refused(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 13, Extend1 = 1303 }, "\"Already claimed\"");
            Assert.Equal((tonics + 2, shards + 2, 1L, 1L), (LocalServer.Items(s, 170014), LocalServer.Items(s, 170034), LocalServer.Items(s, 460134), LocalServer.Items(s, 460144)));
            // The cumulative recharge: its first tier (6) not reached is refused; its recharge button opens RechargeWindow, whose payments answer unpaid.
            int notReached = host.Count("\"Not reached yet\"");
            host.Send("click tagButton/tiredToCharge\nwait 1\nclick LimitActivityTiredToChargeView/awardList/#0/getButton\nwait 0.5\ntree HUD\nwait 0.5\ntree HUD\n" +
                      "click LimitActivityTiredToChargeView/rechargeButton\n");
            Assert.True(LocalServer.Until(() => host.Count("\"Not reached yet\"") > notReached, 30) && host.WaitFor("OpenWinClass:RechargeWindow"), host.Output);
            // A test's own paid payment (ConfigPay 3001, 6): every reached tier at once (tier 1's three tonics), then once only.
            LocalServer.Call(s, "Paid", 3001);
            LocalServer.Call(s, "Handle", 3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 11 }.ToByteArray());
            Assert.Equal(tonics + 5, LocalServer.Items(s, 170014));
            Refused(3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 11, Extend1 = 1101 }, "\"Already claimed\"");
            host.Send("tree LimitActivityTiredToChargeView/awardList/#0/scheduleText\n");
            Assert.True(host.WaitFor("scheduleText (GTextField) \"$6.00/$6.00\""), host.Output);
            Assert.Equal(tonics + 5, LocalServer.Items(s, 170014));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void CarnivalWheelDrawsTenForItsKeysAndTheSecondLuckyBagKeepsItsOwnScore()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("act_carni", "Carnivaler") + "wait 3\nclick btn_swicth2\nclick list_activityBtns/timerActivity\nwait 3\nclick tagButton/lotteryCarnival\nwait 2\n");
            Assert.True(host.WaitFor("OpenWinClass:LimitActivityWindow"), host.Output);
            object s = server.Session("Carnivaler");
            void Click(string path, string tip) => Shown(host, "click " + path + "\n", tip);
            // Ten draws for nine keys: ten ConfigCarnivalLottery rows drawn and given (1 tonic, 2 charms, 1 shard or 1 leaf), a point each.
            LocalServer.Call(s, "ChangeItem", 661014, 10L);
            LocalServer.Call(s, "ChangeItem", 400931, 490L);
            long tonics = LocalServer.Items(s, 170014), charms = LocalServer.Items(s, 170024), shards = LocalServer.Items(s, 170034);
            long prizes() => LocalServer.Items(s, 170014) - tonics + (LocalServer.Items(s, 170024) - charms) / 2 + LocalServer.Items(s, 170034) - shards + LocalServer.Items(s, 401038);
            host.Send("click LimitActivityLotteryCarnivalView/lotteryTenBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400931) == 500 && prizes() == 10), host.Output);
            Assert.Equal((1L, 10), (LocalServer.Items(s, 661014), (int)LocalServer.Field(s, "CarnivalDraws")));
            // Without nine keys the draw is refused with its code and nothing is drawn.
            LocalServer.Call(s, "Handle", 2873, new ProtoVO.ReqCarnivalRotate { IsTen = true }.ToByteArray());
            host.Send("wait 0.5\ntree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("\"Materials are missing.\"") > 0, 30), host.Output);
            Assert.Equal(10, (int)LocalServer.Field(s, "CarnivalDraws"));
            // The 10 draws' milestone (a tonic) once; the points' prize (660884 for 500 points) once.
            tonics = LocalServer.Items(s, 170014);
            host.Send("wait 4\n");
            Click("LimitActivityLotteryCarnivalView/boxList/#0", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170014) == tonics + 1), host.Output);
            int claimed = host.Count("\"Already claimed\"");
            LocalServer.Call(s, "Handle", 3502, new ProtoVO.ReqActivityTakeReward { ConfigId = 67, Extend1 = 1 }.ToByteArray());
            host.Send("wait 0.5\ntree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("\"Already claimed\"") > claimed, 30), host.Output);
            Click("LimitActivityLotteryCarnivalView/lotteryBottleButton", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 660884) == 1 && LocalServer.Money(s, 400931) == 0), host.Output);
            LocalServer.Call(s, "ChangeItem", 400931, 500L);
            Click("LimitActivityLotteryCarnivalView/lotteryBottleButton", "\"Already claimed\"");
            Assert.Equal((1L, tonics + 1), (LocalServer.Items(s, 660884), LocalServer.Items(s, 170014)));
            // The second lucky bag: its free bag once, its bag for 50 diamonds, whose 10 points are its own score's, reach its grand prize.
            host.Send("click tagButton/luckBagTwo\nwait 2\n");
            tonics = LocalServer.Items(s, 170014); charms = LocalServer.Items(s, 170024); shards = LocalServer.Items(s, 170034);
            Click("LimitActivityLuckyBagTwoView/rewardList/#0/buyBtn", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170014) == tonics + 1), host.Output);
            Click("LimitActivityLuckyBagTwoView/rewardList/#0/buyBtn", "\"Already claimed\"");
            Click("LimitActivityLuckyBagTwoView/rewardList/#1/buyBtn", "\"Not enough money\"");
            LocalServer.Call(s, "ChangeItem", 400001, 50L - LocalServer.Money(s, 400001));
            Click("LimitActivityLuckyBagTwoView/rewardList/#1/buyBtn", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170024) == charms + 2), host.Output);
            Assert.Equal((10, 0), ((int)LocalServer.Field(s, "LuckyBagTwoScore"), (int)LocalServer.Field(s, "LuckyBagScore")));
            Click("LimitActivityLuckyBagTwoView/hugRewardBtn", "HUD (");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170034) == shards + 5), host.Output);
            Assert.Equal(tonics + 1, LocalServer.Items(s, 170014));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void ContinuousLoginsGiveTheDaysRowOnceAndTheContinuousRechargeCountsPaidDaysInARow()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("act_streak", "Streaker") + "wait 3\nclick btn_swicth2\nclick list_activityBtns/timerActivity\nwait 3\n");
            Assert.True(host.WaitFor("OpenWinClass:LimitActivityWindow"), host.Output);
            object s = server.Session("Streaker");
            void Ask(int type, IMessage req, string tip) => Shown(host, tip, () => LocalServer.Call(s, "Handle", type, req.ToByteArray()));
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
