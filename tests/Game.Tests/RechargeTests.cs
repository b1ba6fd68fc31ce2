using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Google.Protobuf;
using Xunit;

namespace Game.Tests
{
    public class RechargeTests
    {
        /// <summary>The role's state after a main-city start, with a way to send requests as its client does and see the tips.</summary>
        sealed class Started : IDisposable
        {
            public readonly LocalServer Server = new LocalServer();
            public readonly HostRun Host;
            public readonly object Session;

            public Started(string account, string name, string commands)
            {
                Host = new HostRun(MainCity.Enter(account, name) + "wait 3\n" + commands);
                Assert.True(Host.WaitFor("OpenWinClass:MainCityNewWindow"), Host.Output);
                Session = Server.Session(name);
            }

            /// <summary>Runs host commands and returns the output that the last tree printed.</summary>
            public string Tree(string commands, string tree)
            {
                string mark = tree.Split('/').Last() + " (";
                int trees = Host.Count(mark);
                Host.Send(commands + "tree " + tree + "\n");
                Assert.True(LocalServer.Until(() => Host.Count(mark) > trees, 60), Host.Output);
                string output = Host.Output;
                return output.Substring(output.LastIndexOf(mark));
            }

            /// <summary>A request as the client sends it, then the tips that the client shows.</summary>
            public string Request(int type, IMessage req)
            {
                Tree("", "HUD");  // the host has run the commands before
                int tips = Host.Count("OpenWinClass:TipsWindow"), from = Host.Output.Length;
                LocalServer.Call(Session, "Handle", type, req.ToByteArray());
                Assert.True(LocalServer.Until(() => Host.Count("OpenWinClass:TipsWindow") > tips, 60), Host.Output);
                Tree("wait 0.3\n", "HUD");
                Tree("wait 0.5\n", "HUD");
                return Host.Output.Substring(from);
            }

            /// <summary>Sends the commands, then trees the HUD until the text (a tip) shows once more.</summary>
            public void Shown(string commands, string text)
            {
                int before = Host.Count(text);
                Host.Send(commands + "wait 0.5\ntree HUD\nwait 0.5\ntree HUD\n");
                Assert.True(LocalServer.Until(() => Host.Count(text) > before, 30), Host.Output);
            }

            public void Dispose()
            {
                MainCity.NoError(Host.Finish());
                Host.Dispose();
                Server.Dispose();
            }
        }

        static long Bound(object s) => LocalServer.Money(s, 400011) + LocalServer.Items(s, 400011);

        [Fact]
        public void RechargeShowsThePayRowsAndAPaymentAnswersUnpaid()
        {
            using var run = new Started("pay_unpaid", "Payer", "click btn_recharge\nwait 2\n");
            object s = run.Session;
            long diamonds = LocalServer.Money(s, 400001);
            // The pay rows; choosing one goes the FAKE SDK's way, the standalone test payment, which the stand-in answers unpaid.
            string window = run.Tree("", "list_items");
            Assert.Contains("txt_price (GTextField) \"$0.99\"", window);
            Assert.Contains("txt_reward (GTextField) \"300\"", window);
            run.Shown("click list_items/#0\n", "\"The payment was not made\"");
            Assert.Equal(diamonds, LocalServer.Money(s, 400001));
            Assert.Equal(0, (int)LocalServer.Field(s, "RechargeAmount"));
            // Holding the row's voucher, the tap asks to use it: the voucher buys the row's 60 diamonds, no payment counted.
            LocalServer.Call(s, "ChangeItem", 160064, 1L);
            Assert.Contains("title (GRichTextField) \"Use 1 voucher(s) for this recharge?\"", run.Tree("wait 1\nclick list_items/#0\nwait 1\n", "PopUp"));
            run.Host.Send("click sureButton\n");
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400001) == diamonds + 60 && LocalServer.Items(s, 160064) == 0), run.Host.Output);
            Assert.Equal(0, (int)LocalServer.Field(s, "RechargeAmount"));
            // The GM window lists the code's test payment; typed in the chat line it is answered unpaid too.
            Assert.Contains("GmText (GTextField) \"Test payment\"", run.Tree("click btn_close\nwait 1\nclick GmBtn\nwait 1\n", "GmBtnList"));
            run.Shown("click Close_Btn\nwait 1\nclick chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @recharge,1001\nclick btn_send\n", "\"The payment was not made\"");
            Assert.Equal(diamonds + 60, LocalServer.Money(s, 400001));
            // The first-recharge reward without a recharge: refused, nothing given.
            long bound = Bound(s);
            Assert.Contains("\"Recharge first to claim this reward\"", run.Request(7809, new ProtoVO.ReqFirstCharge { ConfigId = 1 }));
            Assert.Equal(bound, Bound(s));
        }

        [Fact]
        public void LimitedGiftGivesItsFreeTierAndAPaidTierOnlyAfterAPaidPayment()
        {
            using var run = new Started("gift_new", "Gifty", "click list_topBtns/NewLimitedTimeGift\nwait 2\n");
            object s = run.Session;
            long tonics = LocalServer.Items(s, 170014), charms = LocalServer.Items(s, 170024);
            run.Tree("", "itemList");
            string tiers = run.Host.Output;
            Assert.Contains("UnlockText (GTextField) \"Free\"", tiers);
            Assert.Contains("UnlockText (GTextField) \"$0.99\"", tiers);
            // The free tier is claimed through its button; the paid one goes the SDK's way, which answers unpaid.
            run.Tree("click itemList/#0/BtnClick\nwait 2\nclick itemList/#1/BtnClick\nwait 2\n", "itemList");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170014) == tonics + 2), run.Host.Output);
            Assert.Contains("\"Not reached yet\"", run.Request(2932, new ProtoVO.ReqGetLimitGiftReward { ConfigId = 2 }));
            Assert.Equal(charms, LocalServer.Items(s, 170024));
            // Only the test's own call makes the tier's payment paid: then its reward is claimed, once.
            LocalServer.Call(s, "Paid", 3001);
            run.Tree("wait 1\nclick itemList/#1/BtnClick\nwait 2\n", "itemList");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 170024) == charms + 3), run.Host.Output);
            Assert.Contains("\"Already claimed\"", run.Request(2932, new ProtoVO.ReqGetLimitGiftReward { ConfigId = 2 }));
            Assert.Equal(charms + 3, LocalServer.Items(s, 170024));
        }

        [Fact]
        public void CardsDailyRewardIsRefusedUnboughtAndTakenOnceADayAfterAPaidPayment()
        {
            // The month card preview pops up once a day a role id (kept in PlayerPrefs): an earlier run's role of this id must not hold it.
            string prefs = Path.Combine(Repo.Root, "run", "PlayerPrefs.json");
            if (File.Exists(prefs)) File.WriteAllText(prefs, Regex.Replace(File.ReadAllText(prefs), @"""\d+isopen_MonthCardActivityPreviewWindow"":\[[^\]]*\],?", "").Replace(",}", "}"));
            using var run = new Started("card_day", "Dailycard", "click list_topBtns/newHandOdds\nwait 3\nclick list_btns/weeklyCardButton\nwait 2\n");
            object s = run.Session;
            long diamonds = LocalServer.Money(s, 400001);
            Assert.Contains("\"Buy this card first\"", run.Request(2723, new ProtoVO.ReqDayReward { ConfigId = 16 }));
            Assert.Equal(diamonds, LocalServer.Money(s, 400001));
            // Only the test's own call makes the card's payment paid: its 300 diamonds, then 50 a day from the draw button.
            LocalServer.Call(s, "Paid", 2001);
            Assert.Equal(diamonds + 300, LocalServer.Money(s, 400001));
            run.Tree("wait 1\nclick WeeklyCardWindow/monthlyCardList/#0/CardAwardItem/drawButton\nwait 2\n", "monthlyCardList");
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400001) == diamonds + 350), run.Host.Output);
            Assert.Contains("\"This reward is already claimed\"", run.Request(2723, new ProtoVO.ReqDayReward { ConfigId = 16 }));
            Assert.Equal(diamonds + 350, LocalServer.Money(s, 400001));

            // A prayer card's picks (2728): refused unbought; once a paid payment bought card 6, saved when each pick is one its slot offers.
            var pray = new ProtoVO.ReqPray { MonthCardId = 6 };
            pray.PrayList.Add(new ProtoVO.PBPrayInfo { ConfigId = 1, PropId = { 170014, 160014, 0 } });
            Assert.Contains("\"Buy this card first\"", run.Request(2728, pray));
            LocalServer.Call(s, "Paid", 2006);
            LocalServer.Call(s, "Handle", 2728, pray.ToByteArray());
            var prayers = (Dictionary<int, SortedDictionary<int, List<int>>>)LocalServer.Field(s, "Prayers");
            Assert.Equal(new[] { 170014, 160014, 0 }, prayers[6][1]);
            pray.PrayList[0].PropId[2] = 400001;  // not offered
            LocalServer.Call(s, "Handle", 2728, pray.ToByteArray());
            Assert.Equal(0, prayers[6][1][2]);
            // From level 10, entering again pops up the QiXi preview, then the month card giveaway's, whose look button opens the
            // privilege window: the prayer page's second slot opens PrayerSelectWindow on that slot's offers, and saving sends the pick.
            LocalServer.Set(s, "Level", 10);
            string offers = run.Tree("click Bg/closeButton\nwait 1\nclick list_mainBtns1/sysSettingButton\nwait 1\nclick reLoginBtn\nwait 0.5\nclick sureButton\nwait 4\n" +
                "click pl_login/btn_enterGame\nwait 5.2\nclick pl_login/btn_enterGame\nwait 5\nclick Top/#0/closeBtn\nwait 1\nclick lookBtn\nwait 2\n" +
                "click com2/comindex1_2/Item1\nwait 1\n", "Top");
            Assert.Contains("#0 (UI_GiftSelectItem) \"Lucky Charm\"", offers);
            Assert.Contains("ItemTitle1 (GTextField) \"Lucky Charm\"", run.Tree("click giftList/#0\nclick useBtn\nwait 0.5\n", "comindex1_2"));
            run.Tree("click com2/save\nwait 1\n", "HUD");
            Assert.True(LocalServer.Until(() => prayers[6].ContainsKey(2)), run.Host.Output);
            Assert.Equal(new[] { 170024, 0, 0 }, prayers[6][2]);
            Assert.Equal(new[] { 170014, 160014, 0 }, prayers[6][1]);
            // The first tab lists the cards flagged for it (ConfigMonthlyCard isShow); buying one goes the SDK's way, answered unpaid.
            string shown = run.Tree("click list_tag/#0\nwait 1\n", "month_show");
            Assert.Contains("title (GTextField) \"Month Card\"", shown);
            Assert.Contains("btn_buy (UI_generalButton) \"$4.99\"", shown);
            run.Shown("click month_show/list/#0/btn_buy\n", "\"The payment was not made\"");
            // The privilege shop's tab (770) shows its grids' goods; buying the first (772) takes its discount price and counts against its limit.
            long left = LocalServer.Money(s, 400001), charms = LocalServer.Items(s, 170024);
            Assert.Contains("limitationText (GTextField) \"2\"", run.Tree("click list_tag/#7\nwait 2\n", "PrivilegeShopView"));
            run.Tree("click PrivilegeShopView/privilegeShopItemList/#0/buyButton\n", "HUD");
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400001) == left - 40 && LocalServer.Items(s, 170024) == charms + 2), run.Host.Output);
            Assert.Contains("limitationText (GTextField) \"1\"", run.Tree("wait 1\n", "PrivilegeShopView/privilegeShopItemList"));
        }

        [Fact]
        public void ExclusiveVipOpensOnlyFromVipOneReachedByAPaidPayment()
        {
            using var run = new Started("vip_excl", "Exclusive", "");
            Assert.Contains("btn8 (UI_ButtonMainCityCommon) [hidden]", run.Tree("", "list_topBtns/btn8"));
            LocalServer.Call(run.Session, "Paid", 1001);  // the test's own call: VIP 1
            Assert.DoesNotContain("[hidden]", run.Tree("wait 1\n", "list_topBtns/btn8").Split('\n')[0]);
            Assert.Contains("Input (GTextInput) \"Your VIP service: vip@localhost\"", run.Tree("click list_topBtns/btn8\nwait 2\n", "Middle"));
            Assert.Contains("\"Copied\"", run.Tree("click BtnCopy\nwait 0.5\n", "HUD"));
        }

        [Fact]
        public void OutOfPrintFirstRechargeShowsFromLevelTenAndGivesAPaidPagesRewardOnce()
        {
            const string Button = "list_topBtns/OutOfPrintFirstRechargeButton";
            using var run = new Started("oop_first", "Firsty", "");
            object s = run.Session;
            Assert.Contains("OutOfPrintFirstRechargeButton (UI_ButtonMainCityCommon) [hidden]", run.Tree("", Button));
            // From level 10 its button shows and opens the first page that ConfigExclusiveFirstCharge offers (row 2, equipment):
            // its price, its day and its rewards; buying goes the SDK's way, answered unpaid.
            string page = run.Tree("click chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @level,10\nclick btn_send\nwait 2\nclick btn_back\nwait 1\n" +
                "click " + Button + "\nwait 2\n", "RewardList");
            Assert.Contains("OpenWinClass:OutOfPrintFirstRechargeWindow", run.Host.Output);
            Assert.Contains("NameText (GTextField) \"$4.99\"", run.Tree("", "NameText"));
            Assert.Contains("num (GTextField) \"80  \"", page);
            run.Shown("click BuyButton\n", "\"The payment was not made\"");
            // Only the test's own call makes a payment paid: the button then claims the day's reward (80 bound diamonds, 2 tonics), once.
            long bound = Bound(s), tonics = LocalServer.Items(s, 170014);
            LocalServer.Call(s, "Paid", 1002);
            Assert.Contains("BuyButton (UI_BuyButton) \"Claim\"", run.Tree("wait 1\n", "BuyButton"));
            Assert.Contains("BuyButton (UI_BuyButton) \"Received\"", run.Tree("click BuyButton\nwait 1\n", "BuyButton"));
            Assert.Equal((bound + 80, tonics + 2), (Bound(s), LocalServer.Items(s, 170014)));
            Assert.Contains("\"This reward is already claimed\"", run.Request(7809, new ProtoVO.ReqFirstCharge { ConfigId = 2 }));
            Assert.Equal(bound + 80, Bound(s));
        }
    }
}
