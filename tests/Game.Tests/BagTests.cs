using System;
using System.Collections;
using System.Linq;
using Google.Protobuf;
using Xunit;

namespace Game.Tests
{
    /// <summary>The bag, its items' tips and actions, the storehouse, equipment and smithing, through the host.</summary>
    public class BagTests
    {
        const string Bag = "click sysBackpackButton\nwait 2\n";

        /// <summary>The host in the main city as the role named name, with the server's session of that role.</summary>
        static HostRun Enter(LocalServer server, string name, out object session)
        {
            var host = new HostRun(MainCity.Enter("bag_" + name.ToLowerInvariant(), name));
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            host.Send("wait 3\n");
            session = server.Session(name);
            return host;
        }

        static void Give(object s, int itemId, long count) => Assert.True((bool)LocalServer.Call(s, "ChangeItem", itemId, count));

        static int Held(object s, string place) => ((ICollection)LocalServer.Field(s, place)).Count;

        /// <summary>The uid of the stack in a bag slot.</summary>
        static int Uid(object s, int slot)
        {
            object e = ((IDictionary)LocalServer.Field(s, "Bag"))[slot];
            return (int)e.GetType().GetField("Uid").GetValue(e);
        }

        [Fact]
        public void BagShowsTheItemsAndUsingAGiftPouchGivesItsHerbs()
        {
            using var server = new LocalServer();
            using HostRun host = Enter(server, "Opener", out object s);
            // The GM line gives no item that ConfigItem doesn't hold; herbs it gives (slot 0).
            host.Send("click chatInfo/list_chat\ntype cnt_input/input_content @bag 999999,1\nclick btn_send\nwait 2\n" +
                      "type cnt_input/input_content @bag 160014,5\nclick btn_send\nclick btn_back\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160014) == 5, 60), host.Output);
            Assert.Equal(0L, LocalServer.Items(s, 999999));
            Give(s, 160034, 3);  // gift pouches (two herbs each), slot 1
            Give(s, 100024, 1);  // a large potion, slot 2: its tips show on a tap
            // More than one: the count window opens at one; one more, then use.
            host.Send(Bag + "click bagPanel/bagList/#2\ntree nowDesc\nclick bagPanel/bagList/#1\nwait 1\nclick ItemTipsView/btnList/#0\nwait 1\n" +
                      "click counterItem/addBtn\nwait 1\ntree count\nclick useBtn\nwait 1\ntree bagPanel/bagList/#0/num\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160014) == 9), host.Output);
            Assert.Equal(1L, LocalServer.Items(s, 160034));
            Assert.Contains("count (GTextField) \"2/3\"", host.Output);
            Assert.Contains("nowDesc (GRichTextField) \"Restores much health.\"", host.Output);
            Assert.True(host.WaitFor("num (GTextField) \"9\""), host.Output);
            // Herbs won in a lottery wait in the reward storehouse (the luck cards' storehouse button); the stack picked is taken.
            LocalServer.Call(s, "PutInRewardStore", 160014, 3, 0);
            host.Send("click mainPanel/closeButton\nwait 1\nclick btn_swicth2\nwait 1\nclick list_activityBtns/lottery\nwait 2\nclick bagHouseBtn\nwait 2\nclick itemList/#0\nclick getBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160014) == 12 && Held(s, "RewardStore") == 0), host.Output);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void EquipmentIsWornTakenOffAndSold()
        {
            using var server = new LocalServer();
            using HostRun host = Enter(server, "Wearer", out object s);
            Give(s, 160013, 1);  // a sword, slot 0
            Give(s, 160023, 1);  // an armor (cost 150), slot 1
            host.Send(Bag + "click bagPanel/bagList/#0\nwait 1\nclick ItemTipsView/btnList/#1\nwait 1\n");
            Assert.True(LocalServer.Until(() => Held(s, "Worn") == 1 && LocalServer.Items(s, 160013) == 0), host.Output);
            host.Send("click bagPanel/weapon\nwait 1\nclick ItemTipsView/btnList/#1\nwait 1\n");
            Assert.True(LocalServer.Until(() => Held(s, "Worn") == 0 && LocalServer.Items(s, 160013) == 1), host.Output);
            // Selling the armor: the sale window, then its button; cost / 10 stone coins.
            host.Send("click bagPanel/bagList/#1\nwait 1\nclick ItemTipsView/btnList/#5\nwait 1\nclick useBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160023) == 0), host.Output);
            Assert.Equal(15L, LocalServer.Money(s, 400101));
            // The equipment button walks to the smith of the role's birth village (Smith Hadrin, River Town 16,14).
            host.Send("click bagPanel/bagFunctionBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "X") == 16 && (int)LocalServer.Field(s, "Y") == 14), host.Output);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void SortingLaysTheBagOutByIdAndSeveralBundlesAreBrokenDown()
        {
            using var server = new LocalServer();
            using HostRun host = Enter(server, "Sorter", out object s);
            Give(s, 160054, 1);  // iron ore, slot 0
            Give(s, 160024, 3);  // herb bundles (two herbs each), slot 1
            host.Send(Bag + "click bagPanel/sortOutBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => Uid(s, 0) == 2), host.Output);
            // The bundles, now first: break down two of the three through the count window.
            host.Send("click bagPanel/bagList/#0\nwait 1\nclick ItemTipsView/btnList/#4\nwait 1\nclick counterItem/addBtn\nwait 1\nclick useBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160014) == 4), host.Output);
            Assert.Equal(1L, LocalServer.Items(s, 160024));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void ComposingFromTheTipsWayAndTheStorehouseKeepsTheHerbs()
        {
            using var server = new LocalServer();
            using HostRun host = Enter(server, "Composer", out object s);
            Give(s, 160014, 5);
            LocalServer.Call(s, "ChangeAttr", 400101, 100L);
            // The herb's way to get it opens the bag's compose page: one bundle from three herbs and 10 stone coins.
            host.Send(Bag + "click bagPanel/bagList/#0\nwait 1\nclick ItemTipsView/getBtnList/#0\nwait 2\n" +
                      "click menuList/#0/expandButton\nwait 1\nclick menuList/#1\nwait 1\nclick composeItemList/#0\nwait 1\n" +
                      "click oenKeyBtn\nwait 1\nclick composeBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160024) == 1), host.Output);
            Assert.Equal(2L, LocalServer.Items(s, 160014));
            Assert.Equal(90L, LocalServer.Money(s, 400101));
            // Herbs (ConfigItem.place 1) go to the world storehouse (the bag's fourth tab): the herbs deposited, the bundle by the
            // one-key button, sorted, and the herbs taken back out.
            host.Send("click pageBtnList/#3\nwait 1\nclick ItemPageWorldView/bagList/#0\nwait 1\nclick ItemTipsView/btnList/#7\nwait 1\n" +
                      "click ItemPageWorldView/oneKeysortItemBtn\nwait 1\nclick ItemPageWorldView/sortStoreHouseBtn\nwait 1\n" +
                      "click ItemPageWorldView/storeHouseList/#0\nwait 1\nclick ItemTipsView/btnList/#7\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160014) == 2 && LocalServer.Items(s, 160024) == 0 && Held(s, "WorldStore") == 1), host.Output);
            // Other items (place 0) go to the storehouse and back out.
            Give(s, 401029, 1);  // bag slot 1
            host.Send("click bagPanel/storeHouseBtn\nwait 2\nclick itemPage/bagList/#1\nwait 1\nclick ItemTipsView/btnList/#7\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 401029) == 0 && Held(s, "Store") == 1), host.Output);
            host.Send("click itemPage/storeHouseList/#0\nwait 1\nclick ItemTipsView/btnList/#7\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 401029) == 1 && Held(s, "Store") == 0), host.Output);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void SmithingMakesTheSwordFromOreAndRefusesWithoutEnoughThenUpgradesRefinesAndResetsIt()
        {
            using var server = new LocalServer();
            using HostRun host = Enter(server, "Smith", out object s);
            Give(s, 160054, 4);  // iron ore, slot 0
            Give(s, 160013, 1);  // a sword, slot 1
            LocalServer.Call(s, "ChangeAttr", 400101, 200L);
            // Forgewright Oda's smithing opens on the build page: three ore and 20 stone coins for a sword.
            host.Send("tapnpc 200113\nwait 2\nclick list_btns/#0\nwait 2\nclick AutoButton\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160013) == 2), host.Output);
            Assert.Equal(1L, LocalServer.Items(s, 160054));
            Assert.Equal(180L, LocalServer.Money(s, 400101));
            // One ore left: refused with its tip, nothing taken or given.
            host.Send("click AutoButton\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("tips (GRichTextField) \"Materials are missing.\""), host.Output);
            Assert.Equal(1L, LocalServer.Items(s, 160054));
            Assert.Equal(2L, LocalServer.Items(s, 160013));
            Assert.Equal(180L, LocalServer.Money(s, 400101));
            // The build page's materials button lists the ways to get them; the compose way opens the bag, closed again.
            host.Send("click EquipCompoundView/bagFunctionBtn\nwait 1\ntree accessList/#0/name\nclick accessList/#0/goButton\nwait 1\n" +
                      "click mainPanel/closeButton\nwait 1\n");
            Assert.True(host.WaitFor("name (GTextField) \"Compose in the bag\""), host.Output);
            Assert.True(LocalServer.Until(() => host.Count("OpenWinClass:BagWindow") == 1), host.Output);
            // The upgrade tab: two ore and 30 coins make a Bronze Sword an Iron Sword (ConfigEquipUpgrade).
            Give(s, 160054, 3);
            host.Send("click pageBtnList/#1\nwait 2\ntree equipList/#0/level\nclick EquipUpgradeView/upgradeButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160153) == 1), host.Output);
            Assert.True(host.WaitFor("level (GTextField) \"1 Weapon \""), host.Output);
            Assert.Equal(2L, LocalServer.Items(s, 160054));
            Assert.Equal(150L, LocalServer.Money(s, 400101));
            object iron = ((IDictionary)LocalServer.Field(s, "Bag")).Values.Cast<object>().Single(e => (int)e.GetType().GetField("ConfigId").GetValue(e) == 160153);
            // The refine tab stages the Iron Sword's two entries for one ore and 10 coins, kept; the reset tab stages its
            // base values rolled anew for one ore and 10 coins, shown beside the old and kept.
            host.Send("click pageBtnList/#2\nwait 2\nclick EquipRefineView/upgradeButton\nwait 2\nclick EquipRefineView/retainButton\nwait 2\n" +
                      "click pageBtnList/#4\nwait 2\nclick EquipResetView/skillList/#2\nclick EquipResetView/upgradeButton\nwait 2\n" +
                      "tree equipResetOperateView/attriList2\nclick equipResetOperateView/reserveButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => ((ICollection)iron.GetType().GetField("Entries").GetValue(iron)).Count == 2), host.Output);
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160054) == 0 && iron.GetType().GetField("ResetAttrs").GetValue(iron) == null), host.Output);
            Assert.True(host.WaitFor("#0 (UI_equipAttriItem) \"Attack\""), host.Output);
            Assert.Equal(130L, LocalServer.Money(s, 400101));
            // Back on the build page, its opened folder stays open: the sword's row is listed again.
            host.Send("click pageBtnList/#0\nwait 1\ntree EquipCompoundView/equipList\n");
            Assert.True(host.WaitFor("titleText (GTextField) \"Bronze Sword\""), host.Output);
            MainCity.NoError(host.Finish());
        }

        /// <summary>How many gems the first piece of equipment in the bag holds.</summary>
        static int Gems(object s)
        {
            foreach (object e in ((IDictionary)LocalServer.Field(s, "Bag")).Values)
                if ((int)e.GetType().GetField("ConfigId").GetValue(e) == 160013) return ((ICollection)e.GetType().GetField("Jewels").GetValue(e)).Count;
            return -1;
        }

        [Fact]
        public void AGemPickedIsSetInTheSwordAndTakenOutForShells()
        {
            using var server = new LocalServer();
            using HostRun host = Enter(server, "Jeweler", out object s);
            Give(s, 160013, 1);  // a sword (two holes for rubies), slot 0
            Give(s, 160064, 2);  // rubies, slot 1
            LocalServer.Call(s, "ChangeAttr", 400801, 1L);
            // The gem page of smithing (Forgewright Oda's), the pick slot's picker (the ruby chosen), then setting.
            host.Send("tapnpc 200113\nwait 2\nclick list_btns/#0\nwait 2\n" +
                      "click pageBtnList/#3\nwait 2\nclick EquipGemInlayView/materialsList/#1\nwait 1\n" +
                      "tree composeSelectShowItemDescView/targetName\nclick selectBtn\nwait 1\nclick EquipGemInlayView/retainButton\nwait 1\n");
            Assert.True(LocalServer.Until(() => Gems(s) == 1 && LocalServer.Items(s, 160064) == 1), host.Output);
            Assert.Contains("targetName (GTextField) \"Ruby\"", host.Output);
            // Taking it out costs one shell a gem; with none set, it is refused with the tip.
            host.Send("click EquipGemInlayView/cancelButton\nwait 0.5\nclick EquipGemInlayView/cancelButton\nwait 1\ntree HUD\n");
            Assert.True(LocalServer.Until(() => Gems(s) == 0 && LocalServer.Items(s, 160064) == 2), host.Output);
            Assert.True(host.WaitFor("tips (GRichTextField) \"There is no gem to take out.\""), host.Output);
            Assert.Equal(0L, LocalServer.Money(s, 400801));
            // A ruby's Inlay opens the gem compound, which names its attribute; two rubies of the three a Fine Ruby needs are
            // refused with the tip and kept.
            host.Send("click Bg/closeButton\nwait 1\n" + Bag + "click bagPanel/bagList/#1\nwait 1\nclick ItemTipsView/btnList/#2\nwait 2\n" +
                      "tree attri\nclick compoundButton\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("tips (GRichTextField) \"Materials are missing.\""), host.Output);
            Assert.Contains("attri (GTextField) \"Attack\"", host.Output);
            Assert.Equal(2L, LocalServer.Items(s, 160064));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void TheSmithUnbindsABoundOreForDiamonds()
        {
            using var server = new LocalServer();
            using HostRun host = Enter(server, "Unbinder", out object s);
            Give(s, 160044, 1);  // a select gift whose ore is given bound
            LocalServer.Call(s, "ChangeAttr", 400001, 10L);
            var use = new ProtoVO.ReqUseItem { Id = Uid(s, 0), Index = 0, Count = 1, Param = new ProtoVO.ItemUseParam { SkillIndex = 160102 } };
            LocalServer.Call(s, "Handle", 308, use.ToByteArray());
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160054) == 2), host.Output);
            // More than the stack holds is refused and costs nothing.
            LocalServer.Call(s, "Handle", 340, new ProtoVO.ReqUnBindItem2 { Index = 0, Num = 3 }.ToByteArray());
            Assert.Equal(10L, LocalServer.Money(s, 400001));
            // Smith Hadrin's first choice opens the unbinding window on the bound ore; one unbound for two diamonds.
            host.Send("tapnpc 200107\nwait 2\nclick list_btns/#0\nwait 2\nclick Unbind\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 400001) == 8), host.Output);
            var binds = ((IDictionary)LocalServer.Field(s, "Bag")).Values.Cast<object>().Select(e => (int)e.GetType().GetField("Bind").GetValue(e)).OrderBy(b => b);
            Assert.Equal(new[] { 0, 1 }, binds);
            Assert.Equal(2L, LocalServer.Items(s, 160054));
            MainCity.NoError(host.Finish());
        }

        /// <summary>The feature value of the piece in a bag slot; set when value is given.</summary>
        static int Feature(object s, int slot, int value = -1)
        {
            object e = ((IDictionary)LocalServer.Field(s, "Bag"))[slot];
            if (value >= 0) e.GetType().GetField("FeatureArg").SetValue(e, value);
            return (int)e.GetType().GetField("FeatureArg").GetValue(e);
        }

        [Fact]
        public void TheSmithPassesTheHigherFeatureOnAndSpendsItsPiece()
        {
            using var server = new LocalServer();
            using HostRun host = Enter(server, "Heir", out object s);
            Give(s, 160013, 1);
            Give(s, 160013, 1);
            LocalServer.Call(s, "ChangeAttr", 400101, 60L);
            Feature(s, 0, 7);
            Feature(s, 1, 3);
            LocalServer.Call(s, "Handle", 314, new ProtoVO.ReqSortOutItem { SortType = 1 }.ToByteArray());  // the bag sent anew
            // The lower feature can't pass on to the higher one: refused, nothing spent.
            var lower = new ProtoVO.ReqEquipFeatureInheritance { EquipGoodId = Uid(s, 0), Location = 0, CostEquipGoodId = Uid(s, 1) };
            LocalServer.Call(s, "Handle", 338, lower.ToByteArray());
            Assert.Equal(2, Held(s, "Bag"));
            Assert.Equal(60L, LocalServer.Money(s, 400101));
            // Smith Hadrin's second choice: the keener sword first (the parent), then the other, then confirmed.
            host.Send("tapnpc 200107\nwait 2\nclick list_btns/#1\nwait 2\nclick equipList/#0\nwait 1\nclick equipList/#1\nwait 1\n" +
                      "click inherit\nwait 1\nclick PopUp/#0/sureButton\nwait 1\n");
            Assert.True(LocalServer.Until(() => Held(s, "Bag") == 1), host.Output);
            Assert.Equal(7, Feature(s, ((IDictionary)LocalServer.Field(s, "Bag")).Keys.Cast<int>().Single()));
            Assert.Equal(10L, LocalServer.Money(s, 400101));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void AnEdgeIsAppraisedAndHonedWithAFillerPieceAndOreAndAnArtifactRefined()
        {
            using var server = new LocalServer();
            using HostRun host = Enter(server, "Honer", out object s);
            Give(s, 160013, 1);  // Bronze Sword (keen spirit), slot 0, appraised into Keen Edge
            Give(s, 160023, 1);  // the filler: a plain level-1 piece
            Give(s, 160054, 3);  // the ore that the appraisal and ConfigSharpCost ask
            Give(s, 160103, 1);  // Old Relic Blade, an artifact, slot 3
            int edge = Uid(s, 0);
            // Smith Hadrin's third choice opens the edge window on its appraise page; the sword's spirit is confirmed spent.
            // Without its 20 stone coins the appraisal is refused with the tip and takes nothing.
            const string appraise = "click EquipEdgeIdentifyView/smithingButton\nwait 1\nclick sureButton\nwait 1\n";
            host.Send("tapnpc 200107\nwait 2\nclick list_btns/#2\nwait 2\ntree EquipEdgeIdentifyView/item2\n" + appraise + "tree HUD\n");
            Assert.True(host.WaitFor("tips (GRichTextField) \"Not enough money.\""), host.Output);
            Assert.Equal(4L, LocalServer.Items(s, 160054) + LocalServer.Items(s, 160013));
            LocalServer.Call(s, "ChangeAttr", 400101, 20L);
            host.Send(appraise + "wait 1\nclick Bg/closeButton\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160093) == 1), host.Output);
            Assert.Contains("item2 (UI_haceaccessButton) \"Keen Edge\"", host.Output);
            Assert.Equal(2L, LocalServer.Items(s, 160054));
            // Without the 30 stone coins the honing is refused and takes nothing.
            var hone = new ProtoVO.ReqStrengthen { ConfigId = 160093, EquipCompound = edge, Op = 3, Location = 2 };
            hone.Stone.Add(new ProtoVO.KeyValueMap { AttrKey = Uid(s, 1), AttrValue = 1 });
            hone.Stone.Add(new ProtoVO.KeyValueMap { AttrKey = Uid(s, 2), AttrValue = 2 });
            LocalServer.Call(s, "Handle", 1101, hone.ToByteArray());
            Assert.Equal(4, Held(s, "Bag"));
            LocalServer.Call(s, "ChangeAttr", 400101, 30L);
            // The edge's Upgrade opens the edge window on its honing page, the filler and ore put in.
            host.Send(Bag + "click bagPanel/bagList/#0\nwait 1\nclick ItemTipsView/btnList/#3\nwait 2\ntree equipTypeList\n" +
                      "click EquipEdgeUpgradeView/upgradeButton\nwait 2\ntree equipList/#0/name\nclick Bg/closeButton\nwait 1\n");
            Assert.True(host.WaitFor("name (GTextField) \"Honed Edge\""), host.Output);
            Assert.Contains("#4 (GButton)", host.Output);
            Assert.Equal(0L, LocalServer.Items(s, 160023) + LocalServer.Items(s, 160054) + LocalServer.Money(s, 400101));
            // The artifact's Upgrade opens the artifact window on its refine page: one ore and 10 coins stage two entries, kept.
            Give(s, 160054, 1);
            LocalServer.Call(s, "ChangeAttr", 400101, 10L);
            host.Send("click bagPanel/bagList/#3\nwait 1\nclick ItemTipsView/btnList/#3\nwait 2\ntree equipList/#0/name\n" +
                      "click equipArtifactRefineView/upgradeButton\nwait 2\nclick equipArtifactRefineView/retainButton\nwait 2\n");
            Assert.True(host.WaitFor("name (GTextField) \"Old Relic Blade\""), host.Output);
            object relic = ((IDictionary)LocalServer.Field(s, "Bag"))[3];
            Assert.True(LocalServer.Until(() => ((ICollection)relic.GetType().GetField("Entries").GetValue(relic)).Count == 2), host.Output);
            Assert.Equal(0L, LocalServer.Items(s, 160054) + LocalServer.Money(s, 400101));
            // Its develop tab: the Dawn Relic (attack 1.00..5.00 over 100 growth) takes a Bronze Sword's 40 growth for one
            // Relic Essence, refused without it; its gem tab sets a ruby.
            Give(s, 160123, 1);  // slot 1
            Give(s, 160013, 1);  // slot 2
            var train = new ProtoVO.ReqMythologyTrain { MythologyId = Uid(s, 1), Rank = 1 };
            train.Materials.Add(new ProtoVO.KeyValueMap { AttrKey = Uid(s, 2), AttrValue = 1 });
            LocalServer.Call(s, "Handle", 7703, train.ToByteArray());
            Assert.Equal(1L, LocalServer.Items(s, 160013));
            Give(s, 401029, 1);
            Give(s, 160064, 1);
            // A piece picked for the Dawn isn't kept when another artifact is shown: picked again for the Dawn, then fed.
            host.Send("click developPage\nclick equipList/#1\nclick equipArtifactDevelopView/materialList/#1\nwait 1\n" +
                      "click selectBtn\nclick equipList/#0\nwait 0.5\ntree equipArtifactDevelopView/oneAddDevelopBarText\n" +
                      "click equipList/#1\nclick equipArtifactDevelopView/materialList/#1\nwait 0.5\n" +
                      "click selectBtn\nclick equipArtifactDevelopView/upButton\nwait 2\ntree equipArtifactDevelopView/attriList\nclick gemPage\n" +
                      "click equipArtifactGemInlayView/materialsList/#1\nwait 1\nclick bagList/#0\nclick selectBtn\nclick equipArtifactGemInlayView/retainButton\n");
            object dawn = ((IDictionary)LocalServer.Field(s, "Bag"))[1];
            Assert.True(LocalServer.Until(() => ((ICollection)dawn.GetType().GetField("Jewels").GetValue(dawn)).Count == 1), host.Output);
            Assert.Equal(40, ((System.Collections.Generic.List<int>)dawn.GetType().GetField("Progress").GetValue(dawn))[0]);
            Assert.Equal(0L, LocalServer.Items(s, 160013) + LocalServer.Items(s, 401029) + LocalServer.Items(s, 160064));
            Assert.True(host.WaitFor("title (GTextField) \"2.60\""), host.Output);
            Assert.Contains("oneAddDevelopBarText (GTextField) \"0%\"", host.Output);
            // Its identify page draws one ConfigMythologyEquipDraw row for an Identify Seal (401027), with a Relic Shard (401028).
            Give(s, 401027, 1);
            host.Send("click identifyPage\nwait 1\nclick EquipArtifactIdentifyView/identifyOneButton\nwait 2\ntree EquipArtifactIdentifyView/identifyNum\n");
            Assert.True(host.WaitFor("identifyNum (GTextField) \"1 10\""), host.Output);
            Assert.Equal(0L, LocalServer.Items(s, 401027));
            Assert.Equal(1L, LocalServer.Items(s, 401028));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void ItemsAreUsedOnThePetOrThePieceChosenInTheirSelectWindows()
        {
            using var server = new LocalServer();
            using HostRun host = Enter(server, "Medic", out object s);
            Give(s, 160124, 2);  // Vital Draughts (50 hp), slot 0
            object pet = ((IList)LocalServer.Field(s, "Pets"))[0];
            var hp = pet.GetType().GetField("Hp");
            int max = (int)pet.GetType().GetField("MaxHp").GetValue(pet);
            hp.SetValue(pet, max - 60);
            // Use opens the target window (ConfigItem.OpenWindow 1030); the pet is chosen.
            host.Send(Bag + "click bagPanel/bagList/#0\nwait 1\nclick ItemTipsView/btnList/#0\nwait 2\ntree itemName\n" +
                      "click petList/#0\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160124) == 1), host.Output);
            Assert.Equal(max - 10, (int)hp.GetValue(pet));
            Assert.Contains("itemName (GTextField) \"Vital Draught\"", host.Output);
            // A pet that the role doesn't have is refused, the draught kept.
            LocalServer.Call(s, "Handle", 308, new ProtoVO.ReqUseItem { Id = Uid(s, 0), Index = 0, Count = 1, PetId = 999 }.ToByteArray());
            LocalServer.Until(() => false, 2);
            Assert.Equal(1L, LocalServer.Items(s, 160124));
            // The Unbinding Scroll (OpenWindow 1034) lists the bound pieces with a feature; the sword picked is freed for it.
            Give(s, 160013, 1);
            Give(s, 160134, 1);
            object sword = ((IDictionary)LocalServer.Field(s, "Bag"))[1];
            var bind = sword.GetType().GetField("Bind");
            bind.SetValue(sword, 1);
            LocalServer.Call(s, "Handle", 314, new ProtoVO.ReqSortOutItem { SortType = 1 }.ToByteArray());  // sword, draught, scroll
            host.Send("wait 1\nclick bagPanel/bagList/#2\nwait 1\nclick ItemTipsView/btnList/#0\nwait 2\nclick bindBagList/#0\nwait 1\n" +
                      "click PopUp/#0/sureButton\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160134) == 0), host.Output);
            Assert.Equal(0, (int)bind.GetValue(sword));
            // The Binding Breaker (OpenWindow 1035) lists the trade-bound (Bind 2) items; the draught picked is freed for it, none
            // picked is refused with the tip.
            Give(s, 160164, 1);  // slot 2
            object draught = ((IDictionary)LocalServer.Field(s, "Bag"))[1];
            bind.SetValue(draught, 2);
            LocalServer.Call(s, "Handle", 314, new ProtoVO.ReqSortOutItem { SortType = 1 }.ToByteArray());  // sword, draught, breaker
            host.Send("wait 1\nclick bagPanel/bagList/#2\nwait 1\nclick ItemTipsView/btnList/#0\nwait 1\nclick sureBtn\nwait 1\ntree HUD\n" +
                      "click Top/#0/bagList/#0\nclick sureBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160164) == 0), host.Output);
            Assert.True(host.WaitFor("tips (GRichTextField) \"Pick an item first\""), host.Output);
            Assert.Equal(0, (int)bind.GetValue(draught));
            // The Relic Casket (type 48) opens the select window of its artifacts: ten Dawn Relics picked and confirmed fill
            // it; a full casket of level 1 raises the eleventh to the Risen Dawn Relic, which an empty one can't.
            Give(s, 160123, 11);  // slots 2 to 12
            Give(s, 160144, 1);   // slot 13
            object relic = ((IDictionary)LocalServer.Field(s, "Bag"))[12];
            var config = relic.GetType().GetField("ConfigId");
            LocalServer.Call(s, "Handle", 7704, new ProtoVO.ReqMythologyUpgrade { MythologyId = Uid(s, 12) }.ToByteArray());
            Assert.Equal(160123, (int)config.GetValue(relic));
            // The casket takes artifacts only: the sword is refused and kept.
            LocalServer.Call(s, "Handle", 7707, new ProtoVO.ReqMythologyFusionUpgrade { FusionGood = Uid(s, 13), MythologyId = { Uid(s, 0) } }.ToByteArray());
            Assert.Equal(1L, LocalServer.Items(s, 160013));
            Assert.Equal(1L, LocalServer.Items(s, 160144));
            host.Send("click bagPanel/bagList/#13\nwait 1\nclick ItemTipsView/btnList/#0\nwait 2\n" +
                      string.Concat(Enumerable.Range(1, 9).Select(i => "click Top/#0/bagList/#" + i + "\n")) + "click selectBtn\nwait 1\nclick PopUp/#0/sureButton\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160123) == 1), host.Output);
            host.Send("click bagPanel/bagList/#12\nwait 1\nclick ItemTipsView/btnList/#3\nwait 2\nclick developPage\n" +
                      "click equipArtifactDevelopView/developUpLevelButton\nclick equipArtifactUpLevelView/upLevelButton\nwait 1\nclick PopUp/#0/sureButton\n");
            Assert.True(host.WaitFor("OpenWinClass:EquipArtifactUpLevelSucceedWindow"), host.Output);
            host.Send("tree Middle\n");
            Assert.True(host.WaitFor("attriNum (GTextField) \"+5.01"), host.Output);  // attack's start at rank 2
            Assert.Equal(160133, (int)config.GetValue(relic));
            Assert.Equal(0L, LocalServer.Items(s, 160144));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void UsingSellingAndComposingWithTooFewAreRefusedWithTheTipAndChangeNothing()
        {
            using var server = new LocalServer();
            using HostRun host = Enter(server, "Careful", out object s);
            Give(s, 160034, 2);  // gift pouches, slot 0
            Give(s, 160013, 1);  // a sword, slot 1
            Give(s, 160014, 2);  // two herbs (a bundle needs three), slot 2
            LocalServer.Call(s, "ChangeAttr", 400101, 100L);
            Func<int, IMessage, string> send = (type, msg) =>
            {
                LocalServer.Call(s, "Handle", type, msg.ToByteArray());
                int trees = host.Count("HUD (GComponent)");
                host.Send("wait 1\ntree HUD\n");
                Assert.True(LocalServer.Until(() => host.Count("HUD (GComponent)") > trees), host.Output);
                return host.Output.Substring(host.Output.LastIndexOf("HUD (GComponent)"));
            };
            send(3005, new ProtoVO.ReqWarehouse());  // once the main city has settled
            Assert.Contains("\"Not enough items for that.\"", send(308, new ProtoVO.ReqUseItem { Id = Uid(s, 0), Index = 0, Count = 0 }));
            Assert.Contains("\"Not enough items for that.\"", send(308, new ProtoVO.ReqUseItem { Id = Uid(s, 0), Index = 0, Count = 3 }));
            Assert.Contains("\"Not enough items for that.\"", send(306, new ProtoVO.ReqSellItem { Id = Uid(s, 1), Index = 1, Count = 2 }));
            var compose = new ProtoVO.ReqComposeItem { ItemId = 160024 };
            compose.MainItemList.Add(160014);
            Assert.Contains("\"Materials are missing.\"", send(322, compose));
            Assert.Equal(2L, LocalServer.Items(s, 160034));
            Assert.Equal(1L, LocalServer.Items(s, 160013));
            Assert.Equal(2L, LocalServer.Items(s, 160014));
            Assert.Equal(0L, LocalServer.Items(s, 160024));
            Assert.Equal(100L, LocalServer.Money(s, 400101));
            MainCity.NoError(host.Finish());
        }
    }
}
