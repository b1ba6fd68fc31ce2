using System;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    /// <summary>Pets and partners, through their screens in the host against the server stand-in.</summary>
    public class PetTests
    {
        /// <summary>The text of the last line naming <paramref name="child"/> in the output.</summary>
        static string Last(string output, string child)
        {
            return output.Split('\n').Last(l => l.TrimStart().StartsWith(child + " ("));
        }

        [Fact]
        public void PetScreenRenamesRestsAndReleasesTheRolesPet()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("pet_test", "Petter") +
                "click sysPetButton\nwait 2\ntree petList/#0/petName\n" +
                "click alterName\nwait 1\ntype nowName\nclick sureButton\nwait 1\ntree HUD\n" +
                "click alterName\nwait 1\ntype nowName Fluffy\nclick sureButton\nwait 1\ntree petList/#0/petName\n" +
                "click delete\nwait 1\nclick sureButton\nwait 1\ntree HUD\n" +
                "click outBoundBtn\nwait 1\nclick delete\nwait 1\nclick sureButton\nwait 1\ntree noName\n");
            MainCity.NoError(output);
            // The birth place's pet (River Town: enemy 2002, base 3002), renamed; an empty name is refused.
            Assert.Contains("petName (GTextField) \"Ripple\"", output);
            Assert.Contains("\"A pet name cannot be empty\"", output);
            Assert.Contains("petName (GTextField) \"Fluffy\"", output);
            // The fighting pet is not released; once resting it is.
            Assert.Contains("\"The fighting pet cannot be released\"", output);
            Assert.Single(server.Log.Split('\n'), l => l.Contains("<- 1002 AckRemovePet"));
            Assert.Equal("noName (GTextField)", Last(output, "noName").Trim());  // shown: no pet left
        }

        [Fact]
        public void PartnersAreRecruitedSentToFightAndSeated()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("partner_test", "Partnered") +
                "click chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @bag 400101,100\nclick btn_send\nwait 2\nclick btn_back\n" +
                "click sysPartherButton\nwait 2\nclick unlockBtn\nwait 1\nclick goBattleBtn\nwait 1\ntree partnerList/#0\n" +
                "click partnerOP/btnCommand\nwait 1\nclick partnerOP/def\nwait 1\ntree partnerOP/btnCommand\n" +
                "click partnerList/#1\nwait 1\nclick unlockBtn\nwait 1\nclick partnerList/#2\nwait 1\nclick unlockBtn\nwait 1\ntree HUD\ntree partnerList\n" +
                "click btnPos\nwait 1\nclick partnerModel_1/btnSelect\nclick partnerModel_3/btnPosChange\nwait 1\ntree partnerModel_3\n" +
                // Both windows closed, a battle met in the wild and fought by auto: Mira defends by her command.
                "click bgFrame/closeButton\nwait 1\nclick closeButton\nwait 1\nclick sysHandupButton\nwait 1\nclick autoMeetEnemyBtm\nwait 6\nclick BtnS3List2/AutoBtn\nwait 3\n");
            MainCity.NoError(output);
            // Mira is free, Tovan costs 50 of the role's 100 stone coins (given by GM chat), Selka more than it holds.
            Assert.Matches(@"name \(GTextField\) ""Mira""\r?\n *lv \(GTextField\) ""Rebirth 0 Lv.1""", output);
            Assert.Matches(@"name \(GTextField\) ""Tovan""\r?\n *lv \(GTextField\) ""Rebirth 0 Lv.1""", output);
            Assert.Contains("\"Not enough to pay for this\"", output);
            Assert.True(server.Saw("<- 151 AckUpdatePlayerInfo"), server.Log);  // the coins paid
            // Mira fights in seat 1 and moves to seat 3.
            Assert.Matches(@"partnerModel_3 \(UI_partnerPosComp\)\r?\n(  .*\n)*?  partnerModel \(UI_ComModel\)\r?\n", output);
            Assert.True(server.Saw("-> 406"), server.Log);
            // Set to Defend (407), she defends in the battle's rounds instead of attacking.
            Assert.Contains("btnCommand (UI_arraySelectBtn) \"Defend\"", output);
            Assert.Matches(@"battle \d+ round 1: Mira Defense", server.Log);
            Assert.DoesNotMatch(@"Mira Attack", server.Log);
        }

        [Fact]
        public void StorehouseTakesAndGivesBackAPetAndShowsItsDetails()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("house_test", "Keeper") +
                "click sysPetButton\nwait 2\nclick storeHouseButton\nwait 2\n" +
                "click bagList/#0/depositButton\nwait 1\nclick bagList/#0/depositButton\nwait 1\ntree storeHouseNum\n" +
                "click storeHouseList/#0/depositButton\nwait 1\ntree bagNum\nclick bagList/#0/touch\nwait 2\ntree Top\n");
            MainCity.NoError(output);
            // A fighting pet rests first, then goes to the storehouse, then comes back to the bag.
            Assert.Contains("storeHouseNum (GTextField) \"1/5\"", output);
            Assert.Contains("bagNum (GTextField) \"1/5\"", Last(output, "bagNum"));
            Assert.Contains("OpenWinClass:PetDetailsPopUpNewWindow", output);
            Assert.Contains("petName (GTextField) \"Ripple\"", Last(output, "petName"));
            // Its fight power (CombatPower2): attack 20, defence 15, speed 10 and a tenth of its 100 hp.
            Assert.Equal("fighting (GRichTextField) \"55\"", Last(output, "fighting").Trim());
        }

        [Fact]
        public void MeltPaysItsStoneSavesTheRollAndIsRefusedWithoutOne()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("melt_test", "Melter") + "click sysPetButton\nwait 2\nclick outBoundBtn\n");
            Assert.True(host.WaitFor("OpenWinClass:PetNewWindow"), host.Output);
            object s = server.Session("Melter");
            object pet = ((System.Collections.IList)LocalServer.Field(s, "Pets"))[0];
            Func<string, object> get = name => pet.GetType().GetField(name).GetValue(pet);
            Assert.True(LocalServer.Until(() => (int)get("Status") == 0), host.Output);
            // A weak pet (half a new pet's base values): any roll is better, so saving it asks no confirmation.
            var initial = (System.Collections.IDictionary)get("Initial");
            foreach (object key in initial.Keys.Cast<object>().ToList()) initial[key] = (int)initial[key] / 2;
            LocalServer.Call(s, "SendPets", new object[] { Array.CreateInstance(pet.GetType(), 0) });
            LocalServer.Call(s, "ChangeItem", 401194, 1L);
            host.Send("wait 1\nclick melTedBtn\n");
            Assert.True(host.WaitFor("OpenWinClass:PetReheatNewWindow"), host.Output);
            // The stone is spent and the roll waits to be saved; the save puts it into the pet.
            host.Send("wait 1\nclick reheatButton\n");
            Assert.True(LocalServer.Until(() => get("PendingInitial") != null && LocalServer.Items(s, 401194) == 0), host.Output);
            object roll = get("PendingInitial");
            int quality = (int)get("PendingQuality");
            host.Send("wait 1\nclick saveButton\n");
            Assert.True(LocalServer.Until(() => get("Initial") == roll), host.Output);
            Assert.Equal(quality, (int)get("MeltQuality"));
            // Without a stone the button refuses, and nothing is rolled.
            host.Send("wait 1\nclick reheatButton\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("\"Not enough materials\""), host.Output);
            Assert.Null(get("PendingInitial"));
            // At ten gifted pearls the pearl's window asks first (ConfigPopTips 170025); confirmed, the stand-in refuses, its tip shown once.
            pet.GetType().GetField("UseItemCount").SetValue(pet, 10);
            ((System.Collections.IDictionary)get("UseItems"))[13] = 10;
            ((System.Collections.IDictionary)get("ItemAttrs"))[13] = 20;
            LocalServer.Call(s, "ChangeItem", 401017, 1L);
            LocalServer.Call(s, "SendPets", new object[] { Array.CreateInstance(pet.GetType(), 0) });
            host.Send("click petReheatNewView/closeButton\nwait 1\nclick itemAddLoyal\nwait 2\nclick selectBtn\nwait 1\ntree PopUp\nclick sureButton\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("\"This pet has used all its gifted pearls. Use one anyway?\""), host.Output);
            Assert.True(host.WaitFor("\"This pet takes no more gifted pearls\""), host.Output);
            Assert.Equal(1, host.Count("\"This pet takes no more gifted pearls\""));
            Assert.Equal(1L, LocalServer.Items(s, 401017));
            // The atlas, opened from the pet screen, lists the pets of the config rows.
            host.Send("click petAtlasButton\nwait 2\ntree petList/#1/name\n");
            Assert.True(host.WaitFor("name (GTextField) \"Sprout\""), host.Output);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void ExpItemsLevelThePetAndAPartner()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("level_test", "Leveller") +
                "click chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @bag 401014,2\nclick btn_send\nwait 2\n" +
                "type cnt_input/input_content @bag 401224,3\nclick btn_send\nwait 2\ntype cnt_input/input_content @bag 401017,1\nclick btn_send\nwait 2\n" +
                "type cnt_input/input_content @bag 401020,1\nclick btn_send\nwait 2\nclick btn_back\n" +
                "click sysPetButton\nwait 2\nclick expAddLoyal\nwait 2\nclick useButton\nwait 1\nclick useButton\nwait 1\n" +
                "click itemAddLoyal\nwait 2\nclick selectBtn\nwait 2\ntree lingShiText\ntree basicsAttriList/#0\ntree basicsAttriList/#1\ntree fighting\n" +
                "click fightCutButton\nwait 1\ntree basicsAttriList/#1\ntree fighting\n" +
                "click sysPartherButton\nwait 2\nclick unlockBtn\nwait 1\nclick btnAdd\nwait 2\nclick btnUse\nwait 1\nclick btnUse\nwait 1\nclick btnUse\nwait 1\n" +
                "tree txtLevel\ntree txtExp\nclick btnReincarnation\nwait 2\nclick btnUse\nwait 2\ntree txtLevel\n");
            MainCity.NoError(output);
            // 2 x 150 exp: level 1 (100) to 3, max hp 100 + 2 x 20.
            Assert.Contains("attriText (GTextField) \"140\"", output);
            // 3 x 100 exp: level 1 (100) and 2 (200) to 3, the top of rebirth 0, where the rebirth item (401020) starts rebirth 1.
            Assert.Contains("txtLevel (GTextField) \"Rebirth 0 Lv.3\"", output);
            Assert.Contains("txtExp (GTextField) \"0/200\"", output);
            Assert.Equal("txtLevel (GTextField) \"Rebirth 1 Lv.1\"", Last(output, "txtLevel").Trim());
            // A gifted pearl (argument attack): one of the ten, attack 20 + 2 x 5 with GiftedPearlAdd's 2 shown apart.
            Assert.Contains("lingShiText (GTextField) \"1 10\"", output);
            Assert.Contains("attriText (GTextField) \"30[color=#137200](+2)[/color]\"", output);
            // The fight power: attack 32, defence 23, speed 16 and 14 for 140 hp; the fight type switch shows the attack without the pearl.
            Assert.Equal(2, output.Split('\n').Count(l => l.Trim() == "fighting (GRichTextField) \"85\""));
            Assert.Equal("attriText (GTextField) \"30\"", Last(output, "attriText").Trim());
            Assert.Equal(7, server.Log.Split('\n').Count(l => l.Contains("<- 309 AckUseItem")));
        }

        /// <summary>The path of the shown window of this binding class in the Middle layer, from the last tree of it in the output.</summary>
        static string Window(string output, string cls)
        {
            return "Middle/" + System.Text.RegularExpressions.Regex.Matches(output, @"(#\d+) \(" + cls + @"\)").Last().Groups[1].Value;
        }

        [Fact]
        public void SkillBookTeachesThePetItsSkillAndTheShopSellsAnother()
        {
            using var server = ServerProcess.Start();
            using var host = new HostRun(MainCity.Enter("skill_test", "Teacher") +
                "click chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @bag 401037,2\nclick btn_send\nwait 2\n" +
                "type cnt_input/input_content @bag 400101,30\nclick btn_send\nwait 2\nclick btn_back\n" +
                // The book from the bag: its tips' use button opens the target window over the bag (whose pet panel has a petList too).
                "click sysBackpackButton\nwait 2\nclick bagPanel/bagList/#0\nwait 1\nclick ItemTipsView/btnList/#0\nwait 2\ntree Middle\n");
            Assert.True(host.WaitFor("(UI_UseItemTargetSelectWindow)"), host.Output);
            string target = Window(host.Output, "UI_UseItemTargetSelectWindow");
            // The pet, a skill slot after its attack and defend (its kind's own skills 1, 2), learn; the second book, the skill known:
            // refused, its tip shown once.
            host.Send("click " + target + "/petList/#0\nwait 2\ntree skillList/#2/name\nclick skillList/#2\nclick learnBtn\nwait 2\n" +
                      "click " + target + "/petList/#0\nwait 2\nclick skillList/#2\nclick learnBtn\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("\"The pet already knows this skill\""), host.Output);
            Assert.Equal(1, host.Count("\"The pet already knows this skill\""));
            // The pet screen's skills; an open slot opens the shop, which sells Claw (ConfigPetSkill 5003) for 30 stone coins.
            host.Send("click sysPetButton\nwait 2\nclick pageBtnList/skillBtn\nwait 1\ntree petSkillNewView/skillList/#2/skillName\n" +
                      "click petSkillNewView/skillList/#3\nwait 1\ntree petSkillShopNewView/skillList/#0\nclick petSkillShopNewView/skillList/#0/buyButton\nwait 2\n" +
                      "tree petSkillNewView/skillList/#3/skillName\n");
            Assert.True(host.WaitFor("\nskillName (GTextField) \"Claw\""), host.Output);
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("OpenWinClass:BagPetSkillLearningWindow", output);
            Assert.Contains("name (GTextField) \"Empty slot\"", output);
            Assert.Contains("skillName (GTextField) \"Bite\"", output);
            Assert.Contains("resourceText (GTextField) \"30\"", output);
            // The first book spent (one of two) teaches the pet; the second is refused by AckUseItem's code alone (no AckTips beside it).
            Assert.Matches(@"-> 308\r?\ntcp: <- 300 AckUpdateBag\r?\ntcp: <- 1001 AckUpdatePet\r?\ntcp: <- 309 AckUseItem\r?\ntcp: -> 308\r?\ntcp: <- 309 AckUseItem\r?\n", server.Log);
            Assert.Matches(@"-> 1007\r?\ntcp: <- 151 \w+\r?\ntcp: <- 1001 AckUpdatePet", server.Log);  // the coins paid, the pet sent
        }

        [Fact]
        public void TalentIsTrainedAGridUnlockedForDiamondsAndATalentLearnedThere()
        {
            using var server = ServerProcess.Start();
            const string ok = "click petTalentSkillCultivateView/okBtn\nwait 1\n";
            string output = MainCity.Run(MainCity.Enter("talent_test", "Talented") +
                "click chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @bag 401044,2\nclick btn_send\nwait 2\n" +
                "type cnt_input/input_content @bag 401048,1\nclick btn_send\nwait 2\n" +
                "type cnt_input/input_content @player 400001,1500\nclick btn_send\nwait 2\nclick btn_back\n" +
                "click sysPetButton\nwait 2\nclick cultivateButton\nwait 2\ntree petTalentSkillCultivateView/skillList/#0/desc\n" +
                ok + ok + "tree petTalentSkillCultivateView/skillList/#0/desc\n" + ok + "tree HUD\n" +
                "click petTalentSkillCultivateView/skillList/#1/unlockButton\nwait 1\nclick petTalentSkillCultivateView/skillList/#2/unlockButton\nwait 1\n" +
                // Keen Eye's book into the open grid, through the book choice window.
                "click petTalentSkillCultivateView/skillList/#1\nwait 1\nclick petTalentSkillCultivateView/addSkillItem\nwait 2\nclick bagList/#0\nwait 1\n" +
                "click selectBtn\nwait 1\nclick petTalentSkillCultivateView/realizeBtn\nwait 2\ntree petTalentSkillCultivateView/skillList/#1/name\n" +
                // Its replace button's page takes it off into an inheritance book, which teaches it back.
                "click petTalentSkillCultivateView/skillList/#1/delButton\nwait 2\ntree petTalentSkillExtractView/resourceList\nclick petTalentSkillExtractView/okBtn\nwait 1\n" +
                "click petTalentSkillCultivateView/addSkillItem\nwait 1\nclick bagList/#0\nwait 1\ntree targetDes\nclick selectBtn\nwait 1\nclick petTalentSkillCultivateView/realizeBtn\nwait 1\n" +
                // Its replace button: the window's removal page, confirmed.
                "click petTalentSkillCultivateView/skillList/#1/delButton\nwait 2\ntree petTalentSkillExtractView/name\nclick petTalentSkillExtractView/delButton\nwait 1\n" +
                "click sureButton\nwait 2\n");
            MainCity.NoError(output);
            // Ripple's innate Thick Hide: level 1 (10% x 0.65 x 0.5), then 2 x 60 of its 100 exp make level 2; a third try lacks the fruit.
            Assert.Contains("Defence +[color=#BF5500]3.25%", output);
            Assert.Contains("Defence +[color=#BF5500]3.61%", output);
            Assert.Contains("\"Not enough to pay for this\"", output);
            // The first grid costs 1000 of the 1500 diamonds, the second 2000.
            string log = server.Log.Replace("\r", "");
            Assert.Matches(@"-> 10011\ntcp: <- 151 \w+\ntcp: <- 1001 AckUpdatePet\ntcp: -> 10011\ntcp: <- 182 AckTips", log);
            Assert.Contains("name (GTextField) \"Keen Eye\"", output);
            Assert.Contains("name (GTextField) \"Keen Eye\"", Last(output, "name"));  // the removal page
            Assert.Matches(@"-> 10015\r?\ntcp: <- 1001 AckUpdatePet\r?\ntcp: <- 10016 AckPetTalentSkillRemove", server.Log);
            // Taking it off costs 100 of the 500 diamonds left; the book holds the talent and is spent teaching it back.
            Assert.Contains("\"[color=#075B01]500[/color]/100\"", output);
            Assert.Matches(@"-> 10007\ntcp: <- 300 AckUpdateBag\ntcp: <- 151 \w+\ntcp: <- 300 AckUpdateBag\ntcp: <- 1001 AckUpdatePet\ntcp: <- 10008", log);
            Assert.Contains("Talent level   1[/color]\n[color=#FFF9D9]Exp   0[/color]\n<img src='ui://UI_LanguageResources/petr_xtb_011' width='35' height='18'/> Hit", output.Replace("\r", ""));
            Assert.Matches(@"-> 10009\ntcp: <- 301 AckDelBagItem\ntcp: <- 1001 AckUpdatePet\ntcp: <- 10010", log[log.IndexOf("-> 10007")..]);
        }

        [Fact]
        public void APetIsRiddenOnlyWithTheLicenceLearnedFromTheBagAndATalentsQualityIsLifted()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("ride_test", "Rider") + "click sysPetButton\nwait 2\nclick riDingBtn\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("\"No riding licence for this pet\""), host.Output);
            object s = server.Session("Rider");
            object pet = ((System.Collections.IList)LocalServer.Field(s, "Pets"))[0];
            LocalServer.Call(s, "ChangeItem", 401234, 1L);
            // The licence used from the bag's tips, then the same button rides the pet (status 2).
            host.Send("click Bg/closeButton\nwait 1\nclick sysBackpackButton\nwait 2\nclick bagPanel/bagList/#0\nwait 1\n" +
                      "click ItemTipsView/btnList/#0\nwait 2\nclick sysPetButton\nwait 2\nclick riDingBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => (int)pet.GetType().GetField("Status").GetValue(pet) == 2), host.Output);
            Assert.Equal(0L, LocalServer.Items(s, 401234));
            // Talent quality: Pebble's innate Stone Heart (grade 2) refined once from the talent page for a Quality Tome.
            object pebble = LocalServer.Call(s, "GivePet", 3005, 1);
            var heart = ((System.Collections.IList)pebble.GetType().GetField("Talents").GetValue(pebble)).Cast<ProtoVO.PBPetTalentSkill>().Single();
            LocalServer.Call(s, "ChangeItem", 6802084, 1L);
            const string enhance = "click petTalentSkillCultivateView/petList/#1\nwait 1\nclick petTalentSkillCultivateView/skillList/#0/enhanceBtn\nwait 2\n";
            host.Send("click cultivateButton\nwait 2\n" + enhance + "tree petTalentSkillLiftQualityView/resourceList\nclick petTalentSkillLiftQualityView/liftBtn\n");
            Assert.True(host.WaitFor("#0 (UI_ResourceButton) \"[color=#075B01]1[/color]/1\""), host.Output);
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 6802084) == 0), host.Output);
            Assert.InRange(heart.Quality, 1, 3);  // PetSkillQualityWeight1
            // From quality 4 the window opens on sanctifying; lifts for its tomes until quality 5 opens the result window.
            heart.Quality = 4;
            LocalServer.Call(s, "SendPets", new object[] { Array.CreateInstance(pet.GetType(), 0) });
            LocalServer.Call(s, "ChangeItem", 6802084, 400L);
            host.Send("wait 1\nclick petTalentSkillLiftQualityView/bg/closeButton\nwait 1\n" + enhance + "tree petTalentSkillLiftQualityMaxView/num\n");
            var lift = Google.Protobuf.MessageExtensions.ToByteArray(new ProtoVO.ReqPetQualityTalentSkill { PetId = (int)pebble.GetType().GetField("Id").GetValue(pebble), TalentSkillId = 5003 });
            Assert.True(host.WaitFor("num (GTextField) \"35\""), host.Output);  // ExtraordinaryCount
            for (int i = 0; i < 400 && heart.Quality == 4; i++) LocalServer.Call(s, "Handle", 10005, lift);
            Assert.Equal(5, heart.Quality);
            Assert.True(host.WaitFor("OpenWinClass:PetTalentSkillMaxWindow"), host.Output);
            host.Send("tree petTalentSkillMaxView/desc\n");  // its quality-5 row
            Assert.True(host.WaitFor("Max HP +[color=#BF5500]60.00%"), host.Output);
            // At the top, and for Ripple's grade-1 Thick Hide (no tome of its grade), nothing is paid.
            long tomes = LocalServer.Items(s, 6802084);
            LocalServer.Call(s, "Handle", 10005, lift);
            LocalServer.Call(s, "Handle", 10005, Google.Protobuf.MessageExtensions.ToByteArray(new ProtoVO.ReqPetQualityTalentSkill { PetId = (int)pet.GetType().GetField("Id").GetValue(pet), TalentSkillId = 5001 }));
            Assert.Equal(tomes, LocalServer.Items(s, 6802084));
            // The Pebble Egg (its item opens the special pet choice) hatches a Pebble with the element points chosen; none chosen is refused.
            LocalServer.Call(s, "ChangeItem", 401170, 2L);
            var bag = (System.Collections.IDictionary)LocalServer.Field(s, "Bag");
            int slot = bag.Keys.Cast<int>().First(k => (int)bag[k].GetType().GetField("ConfigId").GetValue(bag[k]) == 401170);
            Func<int, int, byte[]> egg = (earth, water) => Google.Protobuf.MessageExtensions.ToByteArray(new ProtoVO.ReqUseItem
                { Id = 401170, Index = slot, Count = 1, Param = new ProtoVO.ItemUseParam { Earth = earth, Water = water } });
            LocalServer.Call(s, "Handle", 308, egg(0, 0));
            Assert.Equal(2L, LocalServer.Items(s, 401170));
            LocalServer.Call(s, "Handle", 308, egg(3, 7));
            var pets = (System.Collections.IList)LocalServer.Field(s, "Pets");
            object hatched = pets[pets.Count - 1];
            Assert.Equal(3005, (int)hatched.GetType().GetField("ConfigId").GetValue(hatched));
            Assert.Equal(7, (int)((System.Collections.IDictionary)hatched.GetType().GetField("Elements").GetValue(hatched))[6]);
            Assert.Equal(1L, LocalServer.Items(s, 401170));
            // Taking a talent off: an innate one is refused, so is a grid one without the 100 diamonds of its extract cost; then its book keeps it.
            var talents = (System.Collections.IList)pebble.GetType().GetField("Talents").GetValue(pebble);
            talents.Add(new ProtoVO.PBPetTalentSkill { SkillId = 5002, Level = 1, Quality = 1, Exp = 7, GridId = 1 });
            Func<int, byte[]> off = id => Google.Protobuf.MessageExtensions.ToByteArray(new ProtoVO.ReqPetTakeOffTalentSkill { PetId = (int)pebble.GetType().GetField("Id").GetValue(pebble), TalentSkillId = id });
            LocalServer.Call(s, "ChangeAttr", 400001, 99L - LocalServer.Money(s, 400001));
            LocalServer.Call(s, "Handle", 10007, off(5003));
            LocalServer.Call(s, "Handle", 10007, off(5002));
            Assert.Equal(2, talents.Count);
            Assert.Equal(0L, LocalServer.Items(s, 6802004));
            LocalServer.Call(s, "ChangeAttr", 400001, 1L);
            LocalServer.Call(s, "Handle", 10007, off(5002));
            Assert.Equal(1, talents.Count);
            Assert.Equal(0L, LocalServer.Money(s, 400001));
            Assert.Equal(1L, LocalServer.Items(s, 6802004));
            var book = ((System.Collections.IDictionary)LocalServer.Field(s, "TalentBooks")).Values.Cast<ProtoVO.PBSkillBook>().Single();
            Assert.Equal((5002, 7), (book.SkillId, book.Exp));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void RebirthUsesUpAMaleficiaHatchedAndRaisedTo79AndItsStones()
        {
            using var server = new LocalServer();
            const string use = "wait 1\nclick ItemTipsView/btnList/#0\nwait 2\n";
            // The bag: the Fate Pill (401177), the Maleficia Egg (401174), the Bite book (401037), the stones of Ripple's backConsume.
            using var host = new HostRun(MainCity.Enter("rebirth_test", "Reborn") + "click chatInfo/list_chat\nwait 2\n" +
                string.Concat(new[] { "401177,1", "401174,1", "401037,1", "401194,2", "401204,1" }.Select(i => "type cnt_input/input_content @bag " + i + "\nclick btn_send\nwait 2\n")) +
                // The egg hatches a Maleficia (level 1) with the element points of its window.
                "click btn_back\nclick sysBackpackButton\nwait 2\nclick bagPanel/bagList/#1\n" + use + "click sureBtn\nwait 2\n" +
                // The Bite book: its target window lists both pets; a Maleficia is no kind of the skill's limitTag.
                "click sysBackpackButton\nwait 2\nclick bagPanel/bagList/#2\n" + use + "tree Middle\n");
            Assert.True(host.WaitFor("(UI_UseItemTargetSelectWindow)"), host.Output);
            string book = Window(host.Output, "UI_UseItemTargetSelectWindow");
            object s = server.Session("Reborn");
            var pets = (System.Collections.IList)LocalServer.Field(s, "Pets");
            Func<object, string, int> get = (pet, name) => (int)pet.GetType().GetField(name).GetValue(pet);
            object ripple = pets[0];
            object mm = pets.Cast<object>().Single(p => get(p, "ConfigId") == 4012);
            host.Send("click " + book + "/petList/#1\nwait 2\nclick skillList/#1\nclick learnBtn\nwait 1\ntree HUD\nclick " + book + "/closeButton\nwait 1\n");
            Assert.True(host.WaitFor("\"This pet cannot learn this skill\""), host.Output);
            // The pill's target window lists only the Maleficia below level 79 (no second pet), and raises it to 79; on the role
            // it does nothing: refused with the tip, the pill kept.
            int trees = host.Count("(UI_UseItemTargetSelectWindow)");
            host.Send("click bagPanel/bagList/#0\n" + use + "tree Middle\n");
            Assert.True(LocalServer.Until(() => host.Count("(UI_UseItemTargetSelectWindow)") > trees), host.Output);
            string pill = Window(host.Output, "UI_UseItemTargetSelectWindow");
            host.Send("tree " + pill + "/petList/#1\nclick playerList/#0\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("tips (GRichTextField) \"That item can't be used that way.\""), host.Output);
            Assert.Equal(1L, LocalServer.Items(s, 401177));
            host.Send("click petList/#0\nwait 1\n");
            Assert.True(LocalServer.Until(() => get(mm, "Level") == 79), host.Output);
            Assert.True(host.WaitFor("not found: " + pill + "/petList/#1"), host.Output);
            // Ripple rested: its rebirth uses up the Maleficia (the window picks it) and the stones, once confirmed.
            host.Send("click sysPetButton\nwait 2\nclick outBoundBtn\nwait 1\nclick petAptitudeNewView/rebirthBtn\nwait 2\nclick reheatButton\nwait 1\nclick sureButton\nwait 2\ntree Middle\n");
            Assert.True(LocalServer.Until(() => get(ripple, "Rebirth") == 1), host.Output);
            Assert.Equal(1, pets.Count);
            Assert.Equal(0L, LocalServer.Items(s, 401194) + LocalServer.Items(s, 401204) + LocalServer.Items(s, 401177) + LocalServer.Items(s, 401174));
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("OpenWinClass:BagSpecialPetChoiceWindow", output);
            Assert.Contains("OpenWinClass:PetRebirthOperateNewWindow", output);
            // The pet screen's row that the Maleficia emptied shows no name or level: its page (showTypeCon 0) hides them.
            string row = System.Text.RegularExpressions.Regex.Match(output.Substring(output.LastIndexOf("(UI_PetNewWindow)")), @"#1 \(UI_PetNewRanking\)[\s\S]*?#2 \(").Value;
            Assert.Matches(@"petName \(GTextField\)[^\n]* \[hidden\]\r?\n\s*level \(GTextField\)[^\n]* \[hidden\]", row);
        }

        [Fact]
        public void ARuneSetInItsSeatRaisesTheAttribute()
        {
            using var server = ServerProcess.Start();
            const string crit = "petRunesView/list_attrisPanel/#0/list_attris/#0";
            string output = MainCity.Run(MainCity.Enter("rune_test", "Runed") +
                "click chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @bag 401047,1\nclick btn_send\nwait 2\nclick btn_back\n" +
                "click sysPetButton\nwait 2\nclick pageBtnList/runeBtn\nwait 1\ntree " + crit + "\nclick " + crit + "\nwait 1\n" +
                "click petRuneDetail/list_consumes/#0\nclick petRuneDetail/btn_insert\nwait 1\nclick sureButton\nwait 2\ntree " + crit + "\n" +
                "click back\nclick petRunesView/addLoyal\nwait 1\nclick sureButton\nwait 1\ntree HUD\n");
            MainCity.NoError(output);
            // Crit 5%, then the rune's 2 (4 on a strike) added; the result window shows it.
            Assert.Contains("txt_value (GRichTextField) \"+5%\"", output);
            Assert.Matches("txt_value \\(GRichTextField\\) \"\\+(7|9)%\"", output);
            Assert.Contains("OpenWinClass:PetRuneResultWindow", output);
            Assert.True(server.Saw("<- 301 AckDelBagItem"), server.Log);  // the rune is spent
            // The rune page's loyalty button asks for loyalty (op 7), paid with an item not held; not a ride (op 3).
            Assert.Contains("\"Not enough to pay for this\"", output);
            Assert.DoesNotContain("\"This pet cannot be ridden yet\"", output);
        }

        [Fact]
        public void ExchangeGivesUpTwoRestingPetsAndItsItemForTheRowsPrize()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("exchange_test", "Swapper") + "wait 2\n");
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Swapper");
            var pets = (System.Collections.IList)LocalServer.Field(s, "Pets");
            Assert.True(LocalServer.Until(() => pets.Count == 1), host.Output);
            LocalServer.Call(s, "GivePet", 3001, 1);
            LocalServer.Call(s, "GivePet", 3003, 1);
            LocalServer.Call(s, "ChangeItem", 401194, 1L);
            // The main city's exchange button; slot 1 takes Sprout, slot 2 refuses the fighting Ripple and takes the third pet.
            host.Send("click btn_swicth2\nclick list_activityBtns/btn15\nwait 2\nclick composePetMatList/#0\nwait 1\nclick petList/#0\nwait 1\n" +
                      "click composePetMatList/#1\nwait 1\nclick petList/#1\nwait 1\ntree HUD\nclick petList/#2\nwait 1\ntree composePetMatList\nclick exchangeBtn\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 401234) == 1), host.Output);
            Assert.Equal(1, pets.Count);
            Assert.Equal(0L, LocalServer.Items(s, 401194));
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("\"A fighting pet cannot be given\"", output);
            Assert.Contains("OpenWinClass:PetSelectWindow", output);  // the slots' pet choice
        }

        [Fact]
        public void PetKeeperMovesElementPointsForCrystalsAndRefusesASumBelowTen()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("element_test", "Shifter") + "wait 1\n");
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Shifter");
            object pet = ((System.Collections.IList)LocalServer.Field(s, "Pets"))[0];
            Func<System.Collections.IDictionary> elements = () => (System.Collections.IDictionary)pet.GetType().GetField("Elements").GetValue(pet);
            LocalServer.Call(s, "ChangeItem", 401049, 5L);
            // Ripple: earth 3, water 7 (its kind's row); earth down to 1 leaves 9 points, refused by the window; water up to 9, sent.
            host.Send("tapnpc 200110\nwait 2\nclick list_btns/#1\nwait 2\nclick btn_earth_l\nclick btn_earth_l\nclick sureBtn\nwait 1\ntree HUD\n" +
                      "click btn_water_r\nclick btn_water_r\nclick sureBtn\n");
            Assert.True(host.WaitFor("\"The elements must hold 10 points\""), host.Output);
            Assert.True(LocalServer.Until(() => (int)elements()[6] == 9), host.Output);
            Assert.Equal(1, (int)elements()[5]);
            Assert.Equal(3L, LocalServer.Items(s, 401049));  // water moved 2: two crystals
            // Its third button: the fighting pet is not exchanged for pet equipment; once resting it is, for the Tide Collar.
            const string exchange = "click exchangeButton\nwait 1\nclick sureButton\nwait 1\n";
            host.Send("tapnpc 200110\nwait 2\nclick list_btns/#2\nwait 2\n" + exchange + "tree HUD\n");
            Assert.True(host.WaitFor("\"Rest the pet first\""), host.Output);
            pet.GetType().GetField("Status").SetValue(pet, 0);
            LocalServer.Call(s, "SendPets", new object[] { Array.CreateInstance(pet.GetType(), 0) });
            host.Send("wait 1\n" + exchange);
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 7000015) == 1), host.Output);
            Assert.Empty((System.Collections.IList)LocalServer.Field(s, "Pets"));
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void ARestingPetIsDispatchedAndEarnsTokensByTheHourThenOfferedToThePractice()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("dispatch_test", "Sender") + "click sysPetButton\nwait 2\nclick outBoundBtn\nwait 1\nclick Bg/closeButton\n");
            Assert.True(host.WaitFor("OpenWinClass:PetNewWindow"), host.Output);
            object s = server.Session("Sender");
            object pet = ((System.Collections.IList)LocalServer.Field(s, "Pets"))[0];
            var seats = (System.Collections.IDictionary)LocalServer.Field(s, "DispatchSeats");
            Assert.True(LocalServer.Until(() => (int)pet.GetType().GetField("Status").GetValue(pet) == 0), host.Output);
            // The limited activities' dispatch tab: seat 1, the resting Ripple, confirm; then the pets sent out, and a claim at once is early.
            host.Send("wait 1\nclick btn_swicth2\nclick list_activityBtns/timerActivity\nwait 3\nclick tagButton/petDisPatch\nwait 2\nclick petListCom/petList/#0\nwait 2\n" +
                      "click Middle/#5/petList/#0\nclick confirmBtn\n");
            Assert.True(LocalServer.Until(() => seats.Count == 1), host.Output);
            host.Send("wait 1\nclick petDispatchBtn\nwait 1\nclick getRewardBtn\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("\"Not reached yet\""), host.Output);
            Assert.NotEqual(0L, (long)LocalServer.Field(s, "DispatchSince"));
            // Three hours out: Ripple's quality row (1) a whole hour.
            LocalServer.Set(s, "DispatchSince", DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 3 * 3600 - 10);
            host.Send("click getRewardBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 401018) == 3 && (long)LocalServer.Field(s, "DispatchSince") == 0), host.Output);
            // The pet practice tab's hang-up window lists the Ripple (the open practice kind) and offers it up, then shows it as offered.
            host.Send("click tagButton/petCultivate\nwait 2\nclick LimitActivityPetCultivateView/handUpBtn\nwait 2\ntree Middle\n");
            Assert.True(host.WaitFor("(UI_PetHandUpWindow)"), host.Output);
            string window = System.Text.RegularExpressions.Regex.Match(host.Output, @"(#\d+) \(UI_PetHandUpWindow\)").Groups[1].Value;
            host.Send("click selectPetList/#0\nclick Middle/" + window + "/handUpBtn\nwait 1\nclick sureButton\nwait 2\ntree handUpPetList\n");
            Assert.True(LocalServer.Until(() => ((ProtoVO.AckPracticePetInfo)LocalServer.Field(s, "PetPractice")).Id == 3002), host.Output);
            Assert.True(host.WaitFor("handUpPetList (GList)\n  #0 (UI_petHandUpBtn)"), host.Output);
            // The practice's ranking, asked again on the tab's show, ranks the role by the offered pet's score.
            int score = ((ProtoVO.AckPracticePetInfo)LocalServer.Field(s, "PetPractice")).Score;
            host.Send("click Middle/" + window + "/closeBtn\nclick tagButton/petDisPatch\nwait 1\nclick tagButton/petCultivate\nwait 2\ntree LimitActivityPetCultivateView/myRankInfo\n");
            Assert.True(host.WaitFor("myPetFight (GTextField) \"" + score + "\""), host.Output);
            // A pet of another kind is refused, and the offered one stays.
            object sprout = LocalServer.Call(s, "GivePet", 3001, 1);
            var other = new ProtoVO.ReqPracticePetUp { PetId = (int)sprout.GetType().GetField("Id").GetValue(sprout) };
            LocalServer.Call(s, "Handle", 2807, Google.Protobuf.MessageExtensions.ToByteArray(other));
            Assert.Equal(3002, ((ProtoVO.AckPracticePetInfo)LocalServer.Field(s, "PetPractice")).Id);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void PetKeeperAbsorbsARestingPetForItsRewardAndRefusesTheFightingOne()
        {
            using var server = ServerProcess.Start();
            const string absorb = "tapnpc 200110\nwait 2\nclick list_btns/#0\nwait 2\nclick petList/#0\nwait 1\nclick okButton\nwait 1\nclick sureButton\nwait 1\n";
            string output = MainCity.Run(MainCity.Enter("absorb_test", "Absorber") +
                "click chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @bag 400101,20\nclick btn_send\nwait 2\nclick btn_back\n" +
                absorb + "tree HUD\ntree itemName\nclick Bg/closeButton\nwait 1\n" +
                "click sysPetButton\nwait 2\nclick outBoundBtn\nwait 1\nclick Bg/closeButton\nwait 1\n" + absorb);
            MainCity.NoError(output);
            Assert.Contains("OpenWinClass:PetAbsorbWindow", output);
            Assert.Contains("itemName (GTextField) \"Talent Fruit\"", output);  // the ConfigPetDevouring reward shown
            Assert.Contains("\"Rest the pet first\"", output);
            // Once resting: the 10 coins paid, the pet gone, the fruit into the bag.
            Assert.Matches(@"-> 1067\r?\ntcp: <- 151 AckUpdatePlayerInfo\r?\ntcp: <- 1002 AckRemovePet\r?\ntcp: <- 300 AckUpdateBag", server.Log);
        }
    }
}
