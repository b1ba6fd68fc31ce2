using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Google.Protobuf;
using Xunit;

namespace Game.Tests
{
    public class ShopTests
    {
        const string Shop = "click btn_swicth2\nclick list_activityBtns/btn3\nwait 2\n";  // the activity switch shows the shop button (MainViewBtnNewType.Shop)

        static int s_taps;

        /// <summary>Taps child of the shown window of class cls in Middle (Middle/#n/child). A name alone can find a covered twin (the
        /// trade house's stall tab has its own btn_buy, btn_collect, btn_pre_buy); the sweep of hidden windows moves the indexes, so a
        /// tap that finds nothing is made again at the new index.</summary>
        static void Tap(HostRun host, string cls, string child)
        {
            for (int tries = 0; ; tries++)
            {
                int trees = host.Count("Middle (GComponent)");
                host.Send("tree Middle\n");
                string tree = null;
                var shown = new System.Text.RegularExpressions.Regex(@"^  #(\d+) \(" + cls + @"\)\r?$", System.Text.RegularExpressions.RegexOptions.Multiline);
                Assert.True(LocalServer.Until(() => host.Count("Middle (GComponent)") > trees
                    && shown.IsMatch(tree = host.Output.Substring(host.Output.LastIndexOf("Middle (GComponent)")))), host.Output);
                string path = "Middle/#" + shown.Match(tree).Groups[1].Value + "/" + child, mark = "tapped" + ++s_taps;
                host.Send("click " + path + "\ntree " + mark + "\n");
                Assert.True(host.WaitFor("not found: " + mark), host.Output);
                string output = host.Output;
                output = output.Substring(0, output.LastIndexOf("not found: " + mark));
                if (!output.Substring(output.LastIndexOf("Middle (GComponent)")).Contains("not found: " + path + "\n")) return;
                Assert.True(tries < 3, output);
            }
        }

        [Fact]
        public void ShopBuysGoodsForMoneyWithinTheirLimitAndRefusesWhatTheRoleCannotPay()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("shop_buy", "Buyer") + Shop);
            Assert.True(host.WaitFor("OpenWinClass:ShopWindow"), host.Output);
            object s = server.Session("Buyer");
            LocalServer.Call(s, "ChangeAttr", 400001, 30L - LocalServer.Money(s, 400001));  // the role holds 30 diamonds
            long herbs = LocalServer.Items(s, 160014);
            // The diamond tab lists the shop rows with the first (160014 for 10) selected: a count typed that is no number reads 1; buy 2 of it.
            host.Send("tree shopItemList2\ntype counter/count abc\nclick counter/addBtn\nclick buyBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160014) == herbs + 2), host.Output);
            Assert.Equal(10L, LocalServer.Money(s, 400001));
            // Two more cost 20: refused with the code's tip, nothing taken.
            host.Send("click buyBtn\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("\"Not enough money\""), host.Output);
            Assert.Equal(herbs + 2, LocalServer.Items(s, 160014));
            // The bundle sells 2 at most (50 each): both bought, its row is sold out and its buy button takes no more taps.
            long bundles = LocalServer.Items(s, 160024);
            LocalServer.Call(s, "ChangeAttr", 400001, 100L);
            host.Send("click shopItemList2/#1\nwait 1\nclick counter/addBtn\nclick buyBtn\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160024) == bundles + 2), host.Output);
            host.Send("click buyBtn\ntree shopItemList2/#1/purchaseLimitDoc\n");
            Assert.True(host.WaitFor("disabled: buyBtn"), host.Output);
            Assert.Equal(10L, LocalServer.Money(s, 400001));
            // The honor tab lists ConfigHonorShop rows (their item named by the server) and sells them for honor.
            long ore = LocalServer.Items(s, 160054);
            LocalServer.Call(s, "ChangeAttr", 404001, 40L);
            host.Send("click pageBtnList/#5\nwait 1\ntree shopItemList2\nclick buyBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160054) == ore + 1), host.Output);
            Assert.Equal(0L, LocalServer.Money(s, 404001));
            // The role skin tab sells a look (ConfigSkllShop) and an aura (ConfigHaloShop), each once: the aura's row then takes no taps.
            LocalServer.Call(s, "ChangeAttr", 400001, 110L);
            host.Send("click pageBtnList/#7\nwait 1\nclick roleShopMaskCom/roleShopList/#0/buybtn\nwait 1\nclick sureButton\nwait 2\n" +
                      "tree roleShopAuraCom/roleShopList\nclick roleShopAuraCom/roleShopList/#0/buybtn\nwait 1\nclick sureButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => ((System.Collections.Generic.List<int>)LocalServer.Field(s, "Auras")).Contains(311)), host.Output);
            Assert.Contains(301, (System.Collections.Generic.List<int>)LocalServer.Field(s, "Skins"));
            host.Send("click roleShopAuraCom/roleShopList/#0/buybtn\n");
            Assert.True(host.WaitFor("disabled: roleShopAuraCom/roleShopList/#0/buybtn"), host.Output);
            Assert.Equal(0L, LocalServer.Money(s, 400001));
            // From level 100 the handpicked shop's activity (sent on entering) shows its main city button; its bundle costs 40, twice a day.
            LocalServer.Call(s, "ChangeAttr", 400001, 40L);
            LocalServer.Set(s, "Level", 100);
            LocalServer.Call(s, "SendSelectShop");
            host.Send("click bg/closeButton\nwait 1\nclick list_topBtns/carefullySelectButton\nwait 3\nclick quotaGiftList/#0/getButton\nwait 2\ntree quotaGiftList/#0\n");
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400001) == 0 && LocalServer.Items(s, 160024) == bundles + 3), host.Output);
            Assert.True(host.WaitFor("descText (GTextField) \"Today: 1/2\""), host.Output);
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("name (GTextField) \"Sapphire\"", output);
            Assert.Contains("count (GTextField) \"10\"", output);
            Assert.Contains("purchaseLimitDoc (GTextField) \"0 2\"", output);
            Assert.Contains("skinNickname_txt (GTextField) \"Ember Aura\"", output);
        }

        [Fact]
        public void LuckCardDrawTakesItsTicketAndStoresTheCardDrawnItsShopSellsForCardPointsAndItsMilestoneGivesItsAwardOnce()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("luck_card", "Gambler") + "wait 2\n");
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Gambler");
            LocalServer.Call(s, "ChangeItem", 401214, 3L - LocalServer.Items(s, 401214));  // three luck cards
            var store = (System.Collections.IList)LocalServer.Field(s, "RewardStore");
            int stored = store.Count;
            // The main city's lottery button; one draw: a ticket taken, the card shown and put in the reward storehouse.
            host.Send("click btn_swicth2\nclick list_activityBtns/lottery\nwait 3\nclick cardPreviewBtn\ntree rule\nclick cardView/closeBtn\nclick singleBtn\nwait 2\n");
            Assert.True(host.WaitFor("OpenWinClass:RewardCardWindow"), host.Output);
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 401214) == 2 && store.Count == stored + 1), host.Output);
            Assert.Equal(1, (int)LocalServer.Field(s, "LotteryTimes"));
            // The luck-card shop sells for card points: a herb for 5.
            LocalServer.Call(s, "ChangeAttr", 400701, 30L - LocalServer.Money(s, 400701));
            long herbs = LocalServer.Items(s, 160014);
            host.Send("click mask\nwait 1\nclick mask\nwait 1\nclick shopBtn\nwait 1\nclick buyBtn\nwait 1\n");  // the first tap turns the cards, the second closes them
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400701) == 25 && LocalServer.Items(s, 160014) == herbs + 1), host.Output);
            // Ten draws need ten tickets: the code's tip, and nothing is taken.
            host.Send("click moreBtn\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("\"Not enough luck cards\""), host.Output);
            Assert.Equal(2L, LocalServer.Items(s, 401214));
            Tap(host, "UI_ShopWindow", "bg/closeButton");  // the code opens the shop on the refusal
            // With ten more, ten draws reach the first milestone (ConfigLaijiExtraAward 1: 10 draws, 5 herbs), taken from its box once.
            LocalServer.Call(s, "ChangeItem", 401214, 8L);
            host.Send("wait 1\nclick moreBtn\nwait 2\nclick mask\nwait 1\nclick mask\nwait 1\ntree scheduleButton/num\nclick boxList/#0\nwait 1\nclick rewardView/getBtn\nwait 2\ntree rewardView/des\nclick rewardView/getBtn\n");
            Assert.True(host.WaitFor("disabled: rewardView/getBtn"), host.Output);
            Assert.Equal(herbs + 1 + 5, LocalServer.Items(s, 160014));
            Assert.Equal(new[] { 1 }, (System.Collections.Generic.List<int>)LocalServer.Field(s, "LotteryRewards"));
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("rule (GLabel) \"Each draw turns one of the cards below; its prize goes to the reward storehouse.\"", output);
            Assert.Contains("num (GTextField) \"11\"", output);
            Assert.Contains("des (GTextField) \"Reward claimed\"", output);
        }

        [Fact]
        public void TradeHouseListsGoodsCollectsAndPreordersThemAndBuyingPaysTheSellerPrice()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("trade_buy", "Dealer") + "wait 2\n");
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Dealer");
            LocalServer.Call(s, "ChangeAttr", 400101, 50L - LocalServer.Money(s, 400101));  // 50 stone coins
            long herbs = LocalServer.Items(s, 160014);
            var collect = (System.Collections.Generic.HashSet<int>)LocalServer.Field(s, "TradeCollect");
            var goods = (System.Collections.IDictionary)s.GetType().GetField("s_trade", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            int id = (int)LocalServer.Field(s, "Id");
            // The main city's trade button; the goods on sale. The first (a made-up seller's Herb Bundle) opens its buy window:
            // collected, and pre-ordered at its price through its notice.
            const string Buy = "UI_AuctionNewBuyWindow";
            host.Send("click list_leftBtns/btn2\nwait 3\ntree list_goods\nclick list_goods/#0\nwait 2\n");
            Tap(host, Buy, "btn_collect");
            Tap(host, Buy, "btn_pre_buy");
            host.Send("wait 1\ntree PopUp\nclick sureButton\nwait 2\n");
            var bundle = goods.Values.Cast<ProtoVO.PBTradeHouseGoodInfo>().First(g => g.ConfigId == 160024 && g.PlayerId != id);
            Assert.True(LocalServer.Until(() => bundle.Orders.Any(o => o.AttrKey == id)), host.Output);
            Assert.Contains(bundle.UniqueId, collect);
            // Its count of orders (preNum) shows; the collected tab lists it alone, with its one order; there its window takes the order
            // back (confirmed) and the collecting.
            Tap(host, Buy, "bg/closeButton");
            host.Send("wait 1\nclick pageBtnList/#3\nwait 2\ntree list_goods\nclick list_goods/#0\nwait 2\n");
            Tap(host, Buy, "btn_pre_buy");
            host.Send("wait 1\nclick sureButton\nwait 2\n");
            Tap(host, Buy, "btn_collect");
            Tap(host, Buy, "bg/closeButton");
            Assert.True(LocalServer.Until(() => bundle.Orders.Count == 0 && collect.Count == 0), host.Output);
            // The second goods (Herb, 20 each) bought through its notice, twice; the third time 10 are left.
            host.Send("wait 1\nclick pageBtnList/#0\nwait 2\nclick list_goods/#1\nwait 2\n");
            Tap(host, Buy, "btn_buy");
            host.Send("wait 1\nclick sureButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400101) == 30), host.Output);
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160014) == herbs + 1), host.Output);  // the bag is told after the money
            host.Send("click list_goods/#1\nwait 2\n");
            Tap(host, Buy, "btn_buy");
            host.Send("wait 1\nclick sureButton\nwait 2\nclick list_goods/#1\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400101) == 10), host.Output);
            Tap(host, Buy, "btn_buy");
            host.Send("wait 1\nclick sureButton\nwait 1\ntree HUD\n");  // the tip shows for a second
            Assert.True(host.WaitFor("\"Not enough money\""), host.Output);
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("name (GTextField) \"Herb\"", output);
            Assert.Contains("priceNum (GTextField) \"20\"", output);
            Assert.Contains("title (GRichTextField) \"Pre-order these goods at 30?\"", output);
            Assert.Contains("preNum (GTextField) \"1\"", output);
            string collected = output.Substring(output.LastIndexOf("\nlist_goods (GList)"));  // the collected tab's tree (the last of the list alone)
            collected = collected.Substring(0, collected.IndexOf("Middle (GComponent)"));
            Assert.Contains("name (GTextField) \"Herb Bundle\"", collected);
            Assert.Contains("count (GTextField) \"1\"", collected);
            Assert.DoesNotContain("#1 (UI_comdisplayItem)", collected);
            Assert.Equal(10L, LocalServer.Money(s, 400101));
            Assert.Equal(herbs + 2, LocalServer.Items(s, 160014));
        }

        [Fact]
        public void StallSellsTheOwnersGoodsToAnotherRoleOnTheMap()
        {
            using var server = new LocalServer();
            using var buyer = new HostRun(MainCity.Enter("stall_buy", "Passerby") + "wait 2\n");
            Assert.True(buyer.WaitFor("OpenWinClass:MainCityNewWindow"), buyer.Output);
            using var seller = new HostRun(MainCity.Enter("stall_sell", "Vendor") + "wait 2\n");
            Assert.True(seller.WaitFor("OpenWinClass:MainCityNewWindow"), seller.Output);
            object s = server.Session("Vendor"), b = server.Session("Passerby");
            // The trade house sells from one rebirth and level 120 (the code's rule): the test raises the seller there.
            LocalServer.Set(s, "Level", 120);
            LocalServer.Set(s, "Transmigration", 1);
            LocalServer.Call(s, "Send", 151, new ProtoVO.AckUpdatePlayerInfo { Playinfo = new ProtoVO.PBPlayerInfo { Level = 120, Transmigration = 1 } });
            LocalServer.Call(s, "ChangeItem", 160014, 2L - LocalServer.Items(s, 160014));
            LocalServer.Call(s, "ChangeItem", 1020504, 1L - LocalServer.Items(s, 1020504));  // a Sale Seal, spent on a sale to one player
            LocalServer.Call(b, "ChangeAttr", 400101, 50L - LocalServer.Money(b, 400101));
            LocalServer.Call(s, "ChangeAttr", 400101, -LocalServer.Money(s, 400101));
            int buyerId = (int)LocalServer.Field(b, "Id");
            // The level reached opens the rating window (ConfigAllControl commentAppear), which the seller closes with a rating.
            Assert.True(seller.WaitFor("OpenWinClass:EvaluateWindow"), seller.Output);
            seller.Send("click list_stars/#3\nclick btn_submit\nwait 1\n");
            // The seller puts a herb on sale at the lowest price (10) through the sell tab's notice; the other goes to the buyer alone
            // through the sell-to-player dialog (SearchPlayerWindow: the buyer's id, confirmed), for the Sale Seal; then its stall opens.
            seller.Send("click list_leftBtns/btn2\nwait 3\nclick pageBtnList/#1\nwait 2\nclick btn_sell\nwait 1\nclick sureButton\nwait 2\n" +
                        "click btn_sell_player\nwait 1\ntype input_name " + buyerId + "\nclick btn_ok\nwait 1\nclick sureButton\nwait 2\n" +
                        "click pageBtnList/#4\nwait 2\nclick cnt_stall_view/buyBtn\nwait 2\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "StallStatus") == 1, 40), seller.Output);
            Assert.True(LocalServer.Items(s, 160014) == 0 && LocalServer.Items(s, 1020504) == 0, seller.Output);
            // The buyer taps the stall on the map, its row in the popup, and buys the herb.
            int stall = 3000000 + (int)LocalServer.Field(s, "Id");
            buyer.Send("wait 2\ntapnpc " + stall + "\nwait 1\nclick stallList/#0\nwait 3\nclick cnt_stall_view/stallList/#0\nwait 1\n" +
                       "tree cnt_stall_view\nclick cnt_stall_view/btn_buy\nwait 1\nclick sureButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(b, 160014) == 1), buyer.Output);
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400101) == 10), seller.Output);
            Assert.Equal(40L, LocalServer.Money(b, 400101));
            // The herb sold to the buyer: bought after the code's notice of the purchases left to it.
            buyer.Send("click cnt_stall_view/stallList/#0\nwait 1\nclick cnt_stall_view/btn_buy\nwait 1\nclick sureButton\nwait 1\n" +
                       "click sureButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(b, 160014) == 2 && (int)LocalServer.Field(b, "AppointBought") == 1), buyer.Output);
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400101) == 20), seller.Output);
            // The seller packs up: the stall leaves the map.
            seller.Send("click cnt_stall_view/buyBtn\nwait 2\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "StallStatus") == 0), seller.Output);
            // The seller's Breeze (meeting the pet rules) on sale shows in the buyer's goods list; the seller logs out, and buying it
            // moves the pet and pays the seller, who finds the money at its next login.
            object pet = LocalServer.Call(s, "GivePet", 3004, 1);
            foreach (var (f, v) in new[] { ("Level", 120), ("Rebirth", 1), ("MeltQuality", 4) }) pet.GetType().GetField(f).SetValue(pet, v);
            var sellPet = new ProtoVO.ReqTradeHouseOnshelf { TradeType = 2, Prices = 100 };
            sellPet.Goods.Add(new ProtoVO.KeyValueMap { AttrKey = (int)pet.GetType().GetField("Id").GetValue(pet), AttrValue = 1 });
            LocalServer.Call(s, "Handle", 5405, sellPet.ToByteArray());
            // Short of its price (100), the buyer is refused and the pet stays on sale.
            var trade = (System.Collections.IDictionary)s.GetType().GetField("s_trade", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            int petGoods = trade.Values.Cast<ProtoVO.PBTradeHouseGoodInfo>().Single(g => g.PetInfo != null).UniqueId;
            LocalServer.Call(b, "ChangeAttr", 400101, 99L - LocalServer.Money(b, 400101));
            LocalServer.Call(b, "Handle", 5413, new ProtoVO.ReqTradeHouseBuy { UniqueId = petGoods, Count = 1 }.ToByteArray());
            Assert.Equal(99L, LocalServer.Money(b, 400101));
            Assert.True(trade.Contains(petGoods));
            LocalServer.Call(b, "ChangeAttr", 400101, 1L);
            MainCity.NoError(seller.Finish());
            var online = (System.Collections.IDictionary)s.GetType().GetField("Online").GetValue(null);
            Assert.True(LocalServer.Until(() => !online.Contains(s)), seller.Output);
            buyer.Send("click mainPanel/closeButton\nwait 1\nclick list_leftBtns/btn2\nwait 3\ntree list_goods\n");
            Assert.True(buyer.WaitFor("name (GTextField) \"Breeze\""), buyer.Output);
            string goods = buyer.Output.Substring(0, buyer.Output.LastIndexOf("name (GTextField) \"Breeze\""));
            goods = goods.Substring(goods.LastIndexOf("\n  #") + 4);
            int row = int.Parse(goods.Substring(0, goods.IndexOf(' ')));
            buyer.Send("click list_goods/#" + row + "\nwait 2\n");
            Tap(buyer, "UI_AuctionNewBuyWindow", "btn_buy");
            buyer.Send("wait 1\nclick sureButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => ((System.Collections.IList)LocalServer.Field(b, "Pets")).Contains(pet)), buyer.Output);
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400101) == 120), buyer.Output);
            Assert.Equal(0L, LocalServer.Money(b, 400101));
            Assert.False(((System.Collections.IList)LocalServer.Field(s, "Pets")).Contains(pet));
            string output = buyer.Finish();
            MainCity.NoError(output);
            Assert.Contains("playerName (GTextField) \"Vendor\"", output);
            // The seller's next login: its stone coins (the trade house's fourth resource) hold the pay.
            using var back = new HostRun(MainCity.Enter("stall_sell", null) + "wait 3\nclick list_leftBtns/btn2\nwait 3\ntree cnt_resource\n");
            Assert.True(back.WaitFor("cnt_resource (UI_ComResourceList)"), back.Output);
            output = back.Finish();
            MainCity.NoError(output);
            Assert.Contains("#3 (UI_resourceItem) \"120\"", output);
        }

        [Fact]
        public void TradeHouseSellingNeedsARebirthAndLevel120AndASaleToOnePlayerASealThatTheStoneMarketSells()
        {
            using var server = new LocalServer();
            // The treasure court's rules start unagreed (the test's click agrees to them): an earlier run's agreement is dropped.
            string prefs = Path.Combine(Repo.Root, "run", "PlayerPrefs.json");
            if (File.Exists(prefs)) File.WriteAllText(prefs, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(prefs), @"""TreasureCourtRuleButton"":\[[^\]]*\],?", "").Replace(",}", "}"));
            using var host = new HostRun(MainCity.Enter("sell_rule", "Novice") + "wait 2\n");
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Novice");
            LocalServer.Call(s, "ChangeItem", 160014, 2L - LocalServer.Items(s, 160014));
            LocalServer.Call(s, "ChangeItem", 160024, 1L);
            // A count raised on the stack of 2 falls back to 1 when the stack of 1 is picked (either row order).
            // The screen refuses with the code's tip; the same request sent anyway is refused by the stand-in.
            host.Send("click list_leftBtns/btn2\nwait 3\nclick pageBtnList/#1\nwait 2\nclick cnt_sell/list_items/#0\nclick cnt_sell/btn_add_num\n" +
                      "click cnt_sell/list_items/#1\ntree cnt_sell/txt_num\nclick cnt_sell/btn_add_num\nclick cnt_sell/list_items/#0\ntree cnt_sell/txt_num\n" +
                      "click btn_sell\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("needs a rebirth and Lv.120"), host.Output);
            Assert.Equal(2, host.Count("txt_num (GTextInput) \"1\""));
            var uid = ((System.Collections.IDictionary)LocalServer.Field(s, "Bag")).Values.Cast<object>()
                .Select(e => (int)e.GetType().GetField("Uid").GetValue(e)).First();
            var req = new ProtoVO.ReqTradeHouseOnshelf { Prices = 10 };
            req.Goods.Add(new ProtoVO.KeyValueMap { AttrKey = uid, AttrValue = 1 });
            LocalServer.Call(s, "Handle", 5405, req.ToByteArray());
            Assert.Equal(2L, LocalServer.Items(s, 160014));
            // At level 120 with one rebirth the request puts one on sale.
            LocalServer.Set(s, "Level", 120);
            LocalServer.Set(s, "Transmigration", 1);
            LocalServer.Call(s, "Handle", 5405, req.ToByteArray());
            Assert.Equal(1L, LocalServer.Items(s, 160014));
            // A sale to one player needs a player that exists and a Sale Seal; with both it is for that player alone.
            req.BeAppointPlayerId = 123456;
            LocalServer.Call(s, "ChangeItem", 1020504, 1L - LocalServer.Items(s, 1020504));
            LocalServer.Call(s, "Handle", 5405, req.ToByteArray());
            req.BeAppointPlayerId = 900001;  // a made-up player
            LocalServer.Call(s, "ChangeItem", 1020504, -1L);
            LocalServer.Call(s, "Handle", 5405, req.ToByteArray());
            Assert.Equal(1L, LocalServer.Items(s, 160014));
            LocalServer.Call(s, "ChangeItem", 1020504, 1L);
            LocalServer.Call(s, "Handle", 5405, req.ToByteArray());
            Assert.Equal(0L, LocalServer.Items(s, 160014));
            Assert.Equal(0L, LocalServer.Items(s, 1020504));
            var goods = (System.Collections.IDictionary)s.GetType().GetField("s_trade", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var mine = goods.Values.Cast<ProtoVO.PBTradeHouseGoodInfo>().Where(g => g.PlayerId == (int)LocalServer.Field(s, "Id")).ToList();
            Assert.Equal(new[] { 0, 900001 }, mine.Select(g => g.AppointPlayerId).OrderBy(x => x));
            // Goods for another player are refused to a buyer who has the money.
            LocalServer.Call(s, "ChangeAttr", 400101, 100L - LocalServer.Money(s, 400101));
            var theirs = mine.Single(g => g.AppointPlayerId != 0);
            theirs.PlayerId = 2000001;
            LocalServer.Call(s, "Handle", 5413, new ProtoVO.ReqTradeHouseBuy { UniqueId = theirs.UniqueId, Count = 1 }.ToByteArray());
            Assert.Equal(100L, LocalServer.Money(s, 400101));
            theirs.PlayerId = (int)LocalServer.Field(s, "Id");
            // The role's own goods (at 10, the others' herbs cost 20) in the goods list open the take-off window, which takes them off sale.
            host.Send("click pageBtnList/#0\nwait 2\ntree list_goods\n");
            Assert.True(host.WaitFor("list_goods (GList)"), host.Output);
            string list = host.Output.Substring(host.Output.LastIndexOf("list_goods (GList)"));
            int row = list.Substring(0, list.IndexOf("priceNum (GTextField) \"10\"")).Split("priceNum (GTextField)").Length - 1;
            host.Send("click list_goods/#" + row + "\nwait 2\n");
            Tap(host, "UI_AuctionNewOffSellWindow", "btn_pre_buy");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160014) == 1), host.Output);
            // Taken off sale again (the trade house is shared by the tests).
            foreach (var g in mine)
                LocalServer.Call(s, "Handle", 5407, new ProtoVO.ReqTradeHouseOffshelf { UniqueId = g.UniqueId }.ToByteArray());
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160014) == 2), host.Output);
            // A Breeze (a pet row's kind) fails the pet rules: the sell tab opens on its pets, and selling it opens the condition window.
            var pets = (System.Collections.IList)LocalServer.Field(s, "Pets");
            object pet = LocalServer.Call(s, "GivePet", 3004, 1);
            LocalServer.Call(s, "Send", 151, new ProtoVO.AckUpdatePlayerInfo { Playinfo = new ProtoVO.PBPlayerInfo { Level = 120, Transmigration = 1 } });
            // The level reached opens the rating window over the trade house: rated, then the sell tab again.
            Assert.True(host.WaitFor("OpenWinClass:EvaluateWindow"), host.Output);
            host.Send("click list_stars/#3\nclick btn_submit\nwait 1\nclick pageBtnList/#0\nwait 1\n" +
                      "click pageBtnList/#1\nwait 2\nclick btn_sell\nwait 2\ntree list_conditions\ntree txt_roleLevel\n");
            Assert.True(host.WaitFor("txt_roleLevel (GTextField)"), host.Output);
            // The stand-in refuses it too; at level 120 with a rebirth and quality 4 its first gifted pearl (one of ten) passes the
            // pet rules, none is taken past the tenth; the screens sell it, refused with the code's tip while it fights.
            int petId = (int)pet.GetType().GetField("Id").GetValue(pet);
            var sellPet = new ProtoVO.ReqTradeHouseOnshelf { TradeType = 2, Prices = 100 };
            sellPet.Goods.Add(new ProtoVO.KeyValueMap { AttrKey = petId, AttrValue = 1 });
            LocalServer.Call(s, "Handle", 5405, sellPet.ToByteArray());
            foreach (var (f, v) in new[] { ("Level", 120), ("Rebirth", 1), ("MeltQuality", 4), ("Status", 1) }) pet.GetType().GetField(f).SetValue(pet, v);
            var bag = ((System.Collections.IDictionary)LocalServer.Field(s, "Bag"));
            Func<ProtoVO.ReqUseItem> pearl = () => bag.Keys.Cast<int>().Where(i => (int)bag[i].GetType().GetField("ConfigId").GetValue(bag[i]) == 401017)
                .Select(i => new ProtoVO.ReqUseItem { Id = (int)bag[i].GetType().GetField("Uid").GetValue(bag[i]), Index = i, Count = 1, PetId = petId }).First();
            LocalServer.Call(s, "ChangeItem", 401017, 2L);
            LocalServer.Call(s, "Handle", 308, pearl().ToByteArray());
            Assert.Equal(1, (int)pet.GetType().GetField("UseItemCount").GetValue(pet));
            pet.GetType().GetField("UseItemCount").SetValue(pet, 10);
            LocalServer.Call(s, "Handle", 308, pearl().ToByteArray());
            Assert.Equal(1L, LocalServer.Items(s, 401017));
            LocalServer.Call(s, "ChangeItem", 401017, -1L);
            const string sell = "click pageBtnList/#0\nwait 1\nclick pageBtnList/#1\nwait 2\nclick btn_sell\nwait 1\nclick sureButton\nwait 1\n";
            host.Send("click bg/closeButton\nwait 1\n" + sell + "tree lingShiText\ntree HUD\n");  // the condition window closed first
            Assert.True(host.WaitFor("A fighting pet cannot be put on sale"), host.Output);
            Assert.Contains("lingShiText (GTextField) \"1 10\"", host.Output);
            Assert.Contains(pet, pets.Cast<object>());
            pet.GetType().GetField("Status").SetValue(pet, 0);
            host.Send(sell);
            Assert.True(LocalServer.Until(() => !pets.Contains(pet)), host.Output);
            var onSale = goods.Values.Cast<ProtoVO.PBTradeHouseGoodInfo>().Single(g => g.PetInfo != null && g.PlayerId == (int)LocalServer.Field(s, "Id"));
            LocalServer.Call(s, "Handle", 5407, new ProtoVO.ReqTradeHouseOffshelf { UniqueId = onSale.UniqueId }.ToByteArray());
            Assert.Contains(pet, pets.Cast<object>());
            // The Sale Seal's tips lead to the stone market (its access row opens window 1004), which sells it for stone coins.
            LocalServer.Call(s, "ChangeItem", 160014, -2L);
            LocalServer.Call(s, "ChangeItem", 1020504, 1L);
            LocalServer.Call(s, "ChangeAttr", 400101, 40L - LocalServer.Money(s, 400101));
            host.Send("click mainPanel/closeButton\nwait 1\nclick sysBackpackButton\nwait 2\nclick bagPanel/bagList/#0\nwait 1\nclick getBtnList/#0\nwait 2\n" +
                      "click shopList2/#0\nwait 1\nclick buyBtn\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 1020504) == 2 && LocalServer.Money(s, 400101) == 10), host.Output);
            // Two more cost 60: refused with the code's tip, nothing taken.
            host.Send("click addBtn\nclick buyBtn\nwait 1\ntree HUD\ntree selectItemName\n");
            Assert.True(host.WaitFor("\"Not enough money\""), host.Output);
            Assert.Equal(10L, LocalServer.Money(s, 400101));
            // Its second access row opens the treasure court (window 1032): made-up sellers' pets for real money, which
            // is never paid here; a good's buy window collects it.
            host.Send("click bagPanel/bagList/#0\nwait 1\nclick getBtnList/#1\nwait 3\ntree ruleText\nclick tagButton/#3\ntree slideText\nclick tagButton/#0\nwait 2\nclick TreasureView/petList/#1\nwait 2\ntree priceText\nclick soldOutButton\nwait 1\n" +
                      "type TreasureView/findButton/name Ember\nclick TreasureView/findButton/findButton\nwait 2\ntree TreasureView/petList\n");
            Assert.True(LocalServer.Until(() => ((System.Collections.Generic.HashSet<int>)LocalServer.Field(s, "RmbCollect")).Count == 1), host.Output);
            // The sell tab, once the rules are agreed, puts the role's pet up for the pet fee (400801), reprices it and takes it down.
            int had = pets.Count;
            LocalServer.Call(s, "ChangeAttr", 400801, 1L - LocalServer.Money(s, 400801));
            host.Send("click TreasureCourtRuleView/affirmButton\nclick tagButton/#1\nwait 1\nclick TreasureCourtSellView/petList/#0\nwait 1\ntype writePrice 30\n" +
                      "click putAwayButton\nwait 1\nclick sureButton\nwait 1\nclick consignmentList/#0\nwait 1\ntype writePrice 45\nclick alterPriceButton\nwait 1\ntree consignmentList\n");
            Assert.True(LocalServer.Until(() => pets.Count == had - 1 && LocalServer.Money(s, 400801) == 0), host.Output);
            Assert.True(host.WaitFor("price (GTextField) \"￥45\""), host.Output);
            host.Send("click consignmentList/#0\nwait 1\nclick soldOutButton\nwait 1\n");
            Assert.True(LocalServer.Until(() => pets.Count == had), host.Output);
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("priceText (GTextField) \"￥20\"", output);
            string found = output.Substring(output.LastIndexOf("petList (GList)"));  // the name search: that pet alone
            Assert.Contains("#0 (UI_Ranking_TreasureItem) \"Ember\"", found);
            Assert.DoesNotContain("#1 (UI_Ranking_TreasureItem)", found);
            Assert.Contains("OpenWinClass:MarketWindow", output);
            Assert.Contains("selectItemName (GTextField) \"Sale Seal\"", output);
            Assert.Contains("txt_content (GTextField) \"The pet's quality is Epic or Legendary\"", output);  // the condition window's rows
            Assert.Contains("txt_roleLevel (GTextField) \"0 1\"", output);
            Assert.Contains("ruleText (GLabel) \"Pets sold here are paid for in real money.", output);  // the court opens on its rules
            Assert.Contains("slideText (GLabel) \"Money from your sales is withdrawn to your account here.\"", output);
        }

        [Fact]
        public void TradeBetweenTwoRolesSwapsTheOffersOnceBothConfirmAndTrade()
        {
            using var server = new LocalServer();
            using var one = new HostRun(MainCity.Enter("swap_one", "Barterer") + "wait 2\n");
            Assert.True(one.WaitFor("OpenWinClass:MainCityNewWindow"), one.Output);
            using var two = new HostRun(MainCity.Enter("swap_two", "Haggler") + "wait 2\n");
            Assert.True(two.WaitFor("OpenWinClass:MainCityNewWindow"), two.Output);
            object a = server.Session("Barterer"), b = server.Session("Haggler");
            LocalServer.Call(a, "ChangeItem", 160014, 1L - LocalServer.Items(a, 160014));
            LocalServer.Call(b, "ChangeItem", 160024, 1L - LocalServer.Items(b, 160024));
            LocalServer.Call(a, "ChangeItem", 160024, -LocalServer.Items(a, 160024));
            LocalServer.Call(b, "ChangeItem", 160014, -LocalServer.Items(b, 160014));
            // The role screen's trade button only shows a tip in the code: the request is sent here as the client would.
            LocalServer.Call(a, "Handle", 3402, new ProtoVO.ReqTradeLaunch { TargetId = (int)LocalServer.Field(b, "Id") }.ToByteArray());
            two.Send("wait 2\nclick sureButton\nwait 2\nclick cnt_myinfo/list_item/#0\nwait 2\n");
            Assert.True(one.WaitFor("OpenWinClass:TradeWindow") && two.WaitFor("OpenWinClass:TradeWindow"), two.Output);
            one.Send("click cnt_myinfo/list_item/#0\nwait 2\n");
            Assert.True(LocalServer.Until(() => two.Count("ItemConfigId = 160014") > 0 && one.Count("ItemConfigId = 160024") > 0), two.Output);
            one.Send("click cnt_myinfo/btn_selected\nwait 1\n");
            two.Send("click cnt_myinfo/btn_selected\nwait 2\ntree cnt_other\nclick cnt_myinfo/btn_trade\nwait 1\n");
            one.Send("wait 2\nclick cnt_myinfo/btn_trade\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(b, 160014) == 1 && LocalServer.Items(a, 160024) == 1), two.Output);
            Assert.Equal(0L, LocalServer.Items(a, 160014));
            Assert.Equal(0L, LocalServer.Items(b, 160024));
            string output = two.Finish();
            MainCity.NoError(output);
            MainCity.NoError(one.Finish());
            Assert.Contains("txt_name (GTextField) \"Barterer\"", output);  // the other side's offer, on the screen
            Assert.True(one.Count("OpenWinClass:TradeWindow") == 1 && output.Contains("关闭交易界面"), output);  // closed once done
        }

        [Fact]
        public void RankingsListWhatTheRolesDidAndMadeUpPlayersBestFirst()
        {
            using var server = ServerProcess.Start();
            const string Arena = "tapnpc 200106\nwait 1\nclick list_btns/#0\nwait 2\n";
            string output = MainCity.Run(MainCity.Enter("rank_test", "Ranked") +
                "click sysRankButton\nwait 2\nclick rankingType/#3\nwait 2\ntree theBraveCopyRankingView\n" +
                "click rankingType/#5\nwait 1\nclick petMapList/#2\nwait 2\ntree playerNameList\nclick bg/closeButton\nwait 1\n" +
                Arena + "tree myRank\nclick infoView/goRankBtn\nwait 3\nclick BtnS3List2/AutoBtn\nwait 8\n" + Arena + "tree myRank\n");
            MainCity.NoError(output);
            Assert.True(server.Saw("<- 601 AckRank"), server.Log);
            // The brave land: made-up players by their best stage, then their wins; the role, which never fought there, unranked below.
            string brave = output.Substring(output.IndexOf("theBraveCopyRankingView (UI_theBraveCopyRankingView)"));
            brave = brave.Substring(0, brave.IndexOf("rewardPreviewButton"));
            string[] Values(string field) => brave.Split('\n').Where(l => l.Contains(field + " (GTextField)")).Select(l => l.Split('"').Length > 1 ? l.Split('"')[1] : "").ToArray();
            var tiers = new[] { "", "Normal", "Hard", "Nightmare" };
            var rows = Values("tierNum").Zip(Values("number"), (t, n) => (Tier: Array.IndexOf(tiers, t), Wins: int.Parse(n))).ToArray();
            Assert.Equal(9, rows.Length);
            Assert.Equal(rows.Take(8).OrderByDescending(r => r.Tier).ThenByDescending(r => r.Wins), rows.Take(8));
            Assert.Equal((0, 0), rows[8]);
            Assert.Contains("name (GTextField) \"Ranked\"", brave);
            Assert.Contains("rankText (GTextField) \"Unranked\"", brave);
            // The pets of the role's pet's kind: two made-up players' first, its own third.
            Assert.Matches("name \\(GTextField\\) \"Torvin\"\\s+#3 \\(UI_RankingPlayerName\\)\\s+n0 \\(GGraph\\)\\s+name \\(GTextField\\) \"Ranked\"", output);
            // The arena: unranked before its first fight; once fought, ranked by the score with its wins of its fights.
            string[] mine = output.Split("myRank (UI_RankItem)").Skip(1).ToArray();
            Assert.Equal(2, mine.Length);
            Assert.Contains("myRank (GTextField) \"Unranked\"", mine[0]);
            Assert.Matches("victories \\(GTextField\\) \"[01] 1\"", mine[1]);
            Assert.DoesNotContain("myRank (GTextField) \"Unranked\"", mine[1]);
        }
    }

    /// <summary>
    /// The server stand-in (stubs/GameServer, the dll that the build made) run in the test's own process, so that a
    /// test can look at a role's state and make its own calls on a session.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        static Assembly s_asm;
        readonly object m_tcp, m_http;

        public LocalServer()
        {
            s_asm ??= Assembly.LoadFrom(Directory.GetFiles(Path.Combine(Repo.Root, "stubs", "GameServer", "bin"), "GameServer.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First());
            int http = (int)s_asm.GetType("GameServer.Platform").GetMethod("LoginPort").Invoke(null, new object[] { Repo.Assets });
            m_tcp = Activator.CreateInstance(s_asm.GetType("GameServer.GameTcpServer"), http + 1);
            m_http = Activator.CreateInstance(s_asm.GetType("GameServer.LoginHttpServer"), http, http + 1, Repo.Assets);
            // The ports of an earlier test's server are free again within a few seconds of its end.
            Assert.True(Until(() => Start(m_tcp)) && Until(() => Start(m_http)), "the server stand-in's ports stay taken");
        }

        static bool Start(object server)
        {
            try { server.GetType().GetMethod("Start").Invoke(server, null); return true; }
            catch (TargetInvocationException) { return false; }
        }

        /// <summary>Calls a method of a server object (public or not).</summary>
        public static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }

        static object Role(object session) => session.GetType().GetProperty("Role").GetValue(session);

        /// <summary>A money kind (attribute key) that the session's role holds.</summary>
        public static long Money(object session, int key)
        {
            var attrs = (System.Collections.Generic.IDictionary<int, long>)Role(session).GetType().GetField("Attrs").GetValue(Role(session));
            return attrs.TryGetValue(key, out long v) ? v : 0;
        }

        /// <summary>Sets a field of the session's role.</summary>
        public static void Set(object session, string name, object value) => Role(session).GetType().GetField(name).SetValue(Role(session), value);

        /// <summary>A field of the session's role.</summary>
        public static object Field(object session, string name) => Role(session).GetType().GetField(name).GetValue(Role(session));

        /// <summary>How many of an item the session's role holds.</summary>
        public static long Items(object session, int itemId)
        {
            object role = Role(session);
            MethodInfo count = role.GetType().GetMethod("ItemCount");
            if (count != null) return (long)count.Invoke(role, new object[] { itemId });
            var items = (System.Collections.Generic.IDictionary<int, long>)role.GetType().GetField("Items").GetValue(role);
            return items.TryGetValue(itemId, out long v) ? v : 0;
        }

        public static bool Until(Func<bool> done, double seconds = 20)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < seconds) Thread.Sleep(50);
            return done();
        }

        /// <summary>The online session of the role named name.</summary>
        public object Session(string name)
        {
            var online = (System.Collections.IDictionary)s_asm.GetType("GameServer.GameSession").GetField("Online").GetValue(null);
            foreach (object s in online.Keys)
            {
                object role = s.GetType().GetProperty("Role").GetValue(s);
                if (role != null && (string)role.GetType().GetField("Name").GetValue(role) == name) return s;
            }
            throw new InvalidOperationException("no session of " + name);
        }

        public void Dispose()
        {
            m_http.GetType().GetMethod("Stop").Invoke(m_http, null);
            m_tcp.GetType().GetMethod("Stop").Invoke(m_tcp, null);
        }
    }

    /// <summary>The host (the README's start) as a process, fed commands as the test goes on; its output is what the user sees.</summary>
    public sealed class HostRun : IDisposable
    {
        readonly Process m_host;
        readonly StringBuilder m_out = new StringBuilder();

        public string Output { get { lock (m_out) return m_out.ToString(); } }

        public HostRun(string commands)
        {
            var info = new ProcessStartInfo("dotnet")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
                WorkingDirectory = Repo.Root,
            };
            info.ArgumentList.Add(Directory.GetFiles(Path.Combine(Repo.Root, "host", "bin"), "Host.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First());
            info.Environment["GAME_ROOT"] = Repo.Root;
            m_host = Process.Start(info);
            m_host.OutputDataReceived += (s, e) => { if (e.Data != null) lock (m_out) m_out.AppendLine(e.Data); };
            m_host.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (m_out) m_out.AppendLine(e.Data); };
            m_host.BeginOutputReadLine();
            m_host.BeginErrorReadLine();
            Send(commands);
        }

        public int Count(string text)
        {
            string output = Output;
            int n = 0;
            for (int at = output.IndexOf(text); at >= 0; at = output.IndexOf(text, at + 1)) n++;
            return n;
        }

        public void Send(string commands)
        {
            m_host.StandardInput.Write(commands);
            m_host.StandardInput.Flush();
        }

        /// <summary>Waits until the output (the host's, and the in-process server's on the console) shows text.</summary>
        public bool WaitFor(string text, double seconds = 60)
        {
            var clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                if (Output.Contains(text)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>Quits the host and returns all that it printed.</summary>
        public string Finish()
        {
            if (!m_host.HasExited)
            {
                Send("quit\n");
                m_host.StandardInput.Close();
                if (!m_host.WaitForExit(60000)) m_host.Kill(true);
            }
            m_host.WaitForExit();
            return Output;
        }

        public void Dispose()
        {
            Finish();
            m_host.Dispose();
        }
    }

    public class CollectionShopTests
    {
        [Fact]
        public void CollectionShopOpensFromItsNpcAndSellsForCollectionPoints()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("collect_shop", "Collector") + "walk 40 30\nwait 6\n");
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Collector");
            LocalServer.Call(s, "ChangeAttr", 402001, 100L - LocalServer.Money(s, 402001));  // 100 collection points
            long herbs = LocalServer.Items(s, 160014);
            // Curator Vell in River Town: his CollectShop button opens the shop on its points tab (ConfigCollectionStore, activityType 1).
            host.Send("tapnpc 200120\nwait 2\nclick list_btns/#0\nwait 3\ntree shopItemList2\n" +
                "click CollectionShopNewView/shopItemList2/#0\nwait 1\nclick CollectionShopNewView/counter/addBtn\nclick CollectionShopNewView/buyBtn\nwait 2\n");
            Assert.True(host.WaitFor("OpenWinClass:CollectionShopNewWindow"), host.Output);
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 402001) == 60 && LocalServer.Items(s, 160014) == herbs + 2), host.Output);
            // Two bundles cost 100 of the 60 left: refused with the code's tip, nothing taken.
            long bundles = LocalServer.Items(s, 160024);
            host.Send("click CollectionShopNewView/shopItemList2/#1\nwait 1\nclick CollectionShopNewView/counter/addBtn\nclick CollectionShopNewView/buyBtn\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("\"Not enough money\""), host.Output);
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("name (GTextField) \"Herb\"", output);
            Assert.Equal(60L, LocalServer.Money(s, 402001));
            Assert.Equal(bundles, LocalServer.Items(s, 160024));
        }
    }
}
