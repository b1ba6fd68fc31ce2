using BrinoVex;
using ILGame;
using ProtoVO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BattleTests
    {
        private static ProtoVO.FighterInfo Fighter(int index, string name, int hp)
        {
            return new ProtoVO.FighterInfo { Index = index, Name = name, Kind = 13, RoleId = 900 + index, Hp = hp, MaxHp = hp, Mp = 10, MaxMp = 10 };
        }

        [Fact]
        public void AMetBattleIsOrderedRoundByRoundToItsResult()
        {
            using var server = ServerProcess.Start();
            // The hang-up view's switch meets the enemies in place: the wolves of the map's meeting row.
            string output = MainCity.Run(MainCity.Enter("battle_test", "Fighter") +
                "click sysHandupButton\nwait 1\nclick autoMeetEnemyBtm\nwait 2\ntree #0/unit20\n" +
                "click unit20\nwait 1\nclick BtnS3List2/AutoBtn\nwait 2\ntree HUD\n");
            MainCity.NoError(output);
            Assert.Contains("name (GTextField) \"[color=#009900]Wolf[/color]\"", output);
            // The order taken and its round computed, then auto battle plays the rest to the win and its exp.
            Assert.True(server.Saw("-> 804") && server.Saw("<- 853") && server.Saw("<- 805") && server.Saw("<- 857"), server.Log);
            Assert.True(server.Saw("battle 1: won"), server.Log);
            Assert.Contains("tips (GRichTextField) \"Exp +", output);
            // Meeting in place goes on: the next battle is met once the client has left the last one's scene (809).
            string log = server.Log;
            Assert.True(log.IndexOf("-> 809") >= 0 && log.IndexOf("-> 809") < log.IndexOf("battle 2:"), log);
        }

        [Fact]
        public void AnItemTheRoleHoldsIsUsedInAnOrderedRound()
        {
            using var server = ServerProcess.Start();
            // The bag's healing salve on the role itself while the pet defends (its defend button): the round is played with both.
            string output = MainCity.Run(MainCity.Enter("battle_item", "Healer") +
                "click chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @bag 160084,2\nclick btn_send\nwait 2\nclick btn_back\n" +
                "click sysHandupButton\nwait 1\nclick autoMeetEnemyBtm\nwait 2\n" +
                "click BtnS3List2/ItemBtn\nwait 1\nclick bagList/#0\nwait 1\nclick useBtn\nwait 1\ntree selectTips\nclick unit10\nwait 1\nclick BtnPetS3List1/DefenseBtn\nwait 3\n" +
                "click roundBar/recordBtn\nwait 1\ntree recordList\n");
            MainCity.NoError(output);
            Assert.True(server.Saw("Healer UseItem destinationIndex=10 peopleAddBlood=") && server.Saw("round 1: Ripple Defense"), server.Log);
            Assert.Contains("(UI_RecordLabel) \"Healer uses an item on Healer\"", output);
            Assert.Contains("selectTips (GTextField) \"Choose a target for Healing Salve\"", output);
        }

        [Fact]
        public void PetsAreRecalledAndCalledInAndAnEscapeLeavesForTheNextMeeting()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("battle_pet", "Caller"));
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = null;
            Assert.True(LocalServer.Until(() => (s ??= TrySession(server, "Caller")) != null, 60), host.Output);
            // A second pet rests in the pet bag: a Sprout (ConfigEnemyBase 3101, the wolves' kind).
            LocalServer.Call(s, "GivePet", 3101, 1);
            // Round 1: the fighting Ripple is recalled (the pet's own order is given, it leaves first); round 2: the panel offers
            // only the Sprout now, called in once the call is confirmed. Each shows in the round record.
            host.Send("wait 1\nclick sysHandupButton\nwait 1\nclick autoMeetEnemyBtm\nwait 2\n" +
                "click BtnS3List2/CallPetBtn\nwait 1\ntree petPanel/callBtn\nclick petPanel/callBtn\nwait 1\nclick unit20\nwait 2\ntree unit15\n" +
                "click BtnS3List2/CallPetBtn\nwait 1\ntree petPanel/callBtn\nclick petPanel/callBtn\nwait 1\nclick sureButton\nwait 2\ntree unit15\n" +
                "click roundBar/recordBtn\nwait 1\ntree recordList\n");
            object battle = null;
            Assert.True(LocalServer.Until(() => (battle ??= LocalServer.Field(s, "Battle")) != null && Field(battle, "Round") == 3, 60), host.Output);
            // Escaping with meeting in place on (an escape may fail: again): the next battle is met once the client has left this one,
            // and the client stays in it, whose orders play its first round.
            for (int i = 0; i < 6 && LocalServer.Field(s, "Battle") == battle; i++)
            {
                int round = Field(battle, "Round");
                host.Send("click BtnS3List1/EscapeBtn\nwait 1\nclick sureButton\n");
                Assert.True(LocalServer.Until(() => Field(battle, "Round") > round, 30), host.Output);
            }
            object next = null;
            Assert.True(LocalServer.Until(() => (next = LocalServer.Field(s, "Battle")) != null && next != battle, 30), host.Output);
            host.Send("wait 2\nclick unit20\nwait 1\nclick unit20\nwait 2\n");
            Assert.True(LocalServer.Until(() => Field(next, "Round") == 2 || LocalServer.Field(s, "Battle") != next, 30), host.Output);
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("callBtn (GButton) \"Recall\"", output);
            Assert.Contains("callBtn (GButton) \"Call\"", output);
            // The recalled Ripple leaves the screen; the Sprout called in takes its place with its head bar.
            Assert.True(output.IndexOf("not found: unit15") >= 0 && output.IndexOf("not found: unit15") < output.IndexOf("name (GTextField) \"Sprout\""), output);
            Assert.Contains("(UI_RecordLabel) \"Caller calls Ripple back\"", output);
            Assert.Contains("(UI_RecordLabel) \"Caller calls Sprout into the fight\"", output);
        }

        static int Field(object battle, string name) => (int)battle.GetType().GetField(name).GetValue(battle);

        [Fact]
        public void AWornRingsSkillIsListedAndOrdered()
        {
            using var server = ServerProcess.Start();
            // The Spirit Ring (its ConfigEquip genie: the Spirit Bolt) worn from the bag, then a battle met in place.
            string output = MainCity.Run(MainCity.Enter("battle_skill", "Sorcerer") +
                "click chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @bag 910503,1\nclick btn_send\nwait 2\nclick btn_back\n" +
                "click sysBackpackButton\nwait 2\nclick bagPanel/bagList/#0\nwait 1\nclick ItemTipsView/btnList/#1\nwait 1\nclick mainPanel/closeButton\n" +
                "click sysHandupButton\nwait 1\nclick autoMeetEnemyBtm\nwait 2\n" +
                "click BtnS3List2/SkillBtn\nwait 1\ntree skillPanel\nclick skillPanel/skillList/#0\nwait 1\nclick unit20\nwait 1\nclick unit20\nwait 4\n");
            MainCity.NoError(output);
            Assert.Contains("name (GTextField) \"Spirit Bolt\"", output);
            Assert.True(server.Saw("round 1: Sorcerer Skill destinationIndex=20"), server.Log);
        }

        [Fact]
        public void ASavedBattleIsListedInTheSettingsAndPlayedAgain()
        {
            using var server = ServerProcess.Start();
            // The Old Hunter's fight on Dawn Village (River Town's gate leads there), saved from the round record while it runs,
            // then auto-played to its end.
            string output = MainCity.Run(MainCity.Enter("battle_record", "Archivist") +
                "walk 6 6\nwait 3\ntapnpc 200105\nwait 1\nclick list_btns/#0\nwait 2\nclick roundBar/recordBtn\nwait 1\nclick saveBtn\n" +
                "wait 1\ntree HUD\nclick BtnS3List2/AutoBtn\nwait 10\nclick list_mainBtns1/sysSettingButton\nwait 2\ntree recordSetting/recordList\n" +
                "click recordSetting/playBtn\nwait 12\n");
            MainCity.NoError(output);
            Assert.Contains("\"The battle record is saved\"", output);
            Assert.Contains("name1 (GTextField) \"Archivist[color=#E72B00]Victory[/color]\"", output);
            // Played again: its start, its rounds and its end, as a watcher.
            string log = server.Log.Substring(server.Log.IndexOf("-> 878"));
            Assert.True(log.Contains("<- 801") && log.Contains("<- 805") && log.Contains("<- 806"), server.Log);
        }

        [Fact]
        public void WalkingInTheForestFieldMeetsItsMonsters()
        {
            using var server = new LocalServer();
            // At level 10 the world map's level zone takes the role to Forest Camp, the one map whose row allows enemies.
            using var host = new HostRun(MainCity.Enter("battle_wild", "Wanderer") +
                "click chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @level,10\nclick btn_send\nwait 2\nclick btn_back\n" +
                "click topMapInfo/transmiBtn\nwait 1\nclick levelPage/teleportBtn\nwait 3\n");
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = null;
            Assert.True(LocalServer.Until(() => (s ??= TrySession(server, "Wanderer")) != null && (int)LocalServer.Field(s, "MapId") == 3006, 60), host.Output);
            // Each step there may meet the monsters of the map's ConfigEncount row.
            for (int i = 0; i < 30 && LocalServer.Field(s, "Battle") == null; i++)
            {
                int x = i % 2 == 0 ? 20 : 10;
                host.Send("walk " + x + " 10\nwait 1\n");
                Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "X") == x), host.Output);
            }
            Assert.True(host.WaitFor("OpenWinClass:BattleWindow"), host.Output);
            MainCity.NoError(host.Finish());
        }

        [Fact]
        public void AnotherRolesBattleIsWatchedFromItsCardAndItsFighterSeesTheWatchers()
        {
            using var server = new LocalServer();
            // Duelist meets the wolves in place and gives no order: the battle runs on.
            using var fighter = new HostRun(MainCity.Enter("battle_watched", "Duelist") +
                "click sysHandupButton\nwait 1\nclick autoMeetEnemyBtm\nwait 2\n");
            Assert.True(fighter.WaitFor("OpenWinClass:MainCityNewWindow"), fighter.Output);
            object f = server.Session("Duelist");
            Assert.True(LocalServer.Until(() => LocalServer.Field(f, "Battle") != null, 60), fighter.Output);
            object battle = LocalServer.Field(f, "Battle");
            var watchers = (System.Collections.IList)battle.GetType().GetField("Watchers").GetValue(battle);
            // Onlooker finds Duelist by name; the card's third button watches the battle.
            using var watcher = new HostRun(MainCity.Enter("battle_watcher", "Onlooker") +
                "click sysFriendButton\nwait 2\ntype cnt_search_id/input_id Duelist\nclick btn_search\nwait 2\nclick RoleDetailsView/list_btns/#2\nwait 3\ntree #0/unit20\n");
            Assert.True(LocalServer.Until(() => watchers.Count == 1, 90), watcher.Output);
            Assert.True(watcher.WaitFor("\"[color=#009900]Wolf[/color]\""), watcher.Output);
            // The fighter's spectator list (866) names the watcher; it closes once the watcher leaves.
            Assert.True(fighter.WaitFor("OpenWinClass:BattleMatchListWindow"), fighter.Output);
            fighter.Send("tree matchView\n");
            Assert.True(fighter.WaitFor("[color=#FFFFFF]Onlooker"), fighter.Output);
            // The leaver is back on the map (the stand-in's end of the battle for it): no units, the map's name shown.
            watcher.Send("click exitWatchBattleBtn\nwait 2\ntree #0\ntree topMapInfo\n");
            Assert.True(LocalServer.Until(() => watchers.Count == 0), watcher.Output);
            Assert.True(watcher.WaitFor("mapName (GTextField) \"River Town\""), watcher.Output);
            Assert.DoesNotContain("unit", watcher.Output.Substring(watcher.Output.LastIndexOf("#0 (GComponent)")));
            fighter.Send("wait 2\ntree\n");
            Assert.True(fighter.WaitFor("(UI_BattleMatchListWindow) [hidden]"), fighter.Output);
            // The watch list (the main city's look button) lists the battle and watches it again; then the watcher quits
            // without leaving: the fighter plays on (auto battle) to its end.
            watcher.Send("click list_mainBtns1/sysLookButton\nwait 1\ntree fightTypeList\ntree normalTypeList\nclick normalTypeList/#0\nclick watchBtn\n");
            Assert.True(LocalServer.Until(() => watchers.Count == 1, 30), watcher.Output);
            string watched = watcher.Finish();
            MainCity.NoError(watched);
            // Listed once (in "All battles", the list of ConfigWatching 1), and the watcher gone is taken off the battle's watchers.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(watched, "upNickText \\(GTextField\\) \"Duelist\""));
            Assert.Contains("(UI_TreeNewItem1) \"All battles (1)\"", watched);
            Assert.True(LocalServer.Until(() => watchers.Count == 0, 30), watched);
            fighter.Send("click BtnS3List2/AutoBtn\nwait 3\ntree HUD\n");
            Assert.True(fighter.WaitFor("tips (GRichTextField) \"Exp +"), fighter.Output);
            Assert.NotNull(server.Session("Duelist"));
            MainCity.NoError(fighter.Finish());
        }

        static object TrySession(LocalServer server, string name)
        {
            try { return server.Session(name); } catch (System.InvalidOperationException) { return null; }
        }

        /// <summary>A battle of the player's Knight (10) against a Wolf (20), then one round of one command.</summary>
        private static Hot_BattleMgr PlayRound(SelectCommand command, params int[] keyValues)
        {
            Repo.LoadConfig();
            Hot_BattleMgr battle = HotSingleton<Hot_BattleMgr>.Ins;
            AckBattleEnter enter = new AckBattleEnter { BattleId = 8, Round = 1 };
            enter.Fighters.Add(Fighter(10, "Knight", 100));
            enter.Fighters.Add(Fighter(20, "Wolf", 80));
            battle.enterBattle(enter, false);
            battle.Srcindex = 10;
            ProtoVO.HurtInfo hurt = new ProtoVO.HurtInfo();
            for (int i = 0; i < keyValues.Length; i += 2)
            {
                hurt.ExtMap1.Add(new KeyValueMap { AttrKey = keyValues[i], AttrValue = keyValues[i + 1] });
            }
            // A pet skill is the Bite (ConfigPetSkill 5001).
            ProtoVO.AtkInfo atk = new ProtoVO.AtkInfo { AtkIndex = 10, DefIndex = 20, Command = (int)command, SkillId = command == SelectCommand.PetSkill ? 5001 : 0 };
            atk.HurtInfos.Add(hurt);
            AckBattleRoundCmd round = new AckBattleRoundCmd { Round = 1 };
            round.AtkInfos.Add(atk);
            battle.sendCommand(round);
            return battle;
        }

        [Fact]
        public void AHitThatTakesAllHpKillsTheTarget()
        {
            Hot_BattleMgr battle = PlayRound(SelectCommand.Attack, 301, 10, 401, 80, 302, 20);
            Assert.Equal(0, battle.Hptab[20].hp);
            Assert.Contains(20, battle.DeathFlags);
            Assert.False(battle.PlayerIsDeath);
            Assert.Contains("Wolf falls", battle.GetBattleReports[1]);
        }

        [Fact]
        public void APetSkillHitsItsTargetAndIsReported()
        {
            Hot_BattleMgr battle = PlayRound(SelectCommand.PetSkill, 301, 10, 401, 80, 302, 20);
            Assert.Equal(0, battle.Hptab[20].hp);
            Assert.Contains(20, battle.DeathFlags);
            Assert.Contains("Knight uses Bite on Wolf", battle.GetBattleReports[1]);
        }

        [Theory]
        [InlineData(1, "Knight catches Wolf", 0)]
        [InlineData(0, "Knight fails to catch Wolf", 80)]
        public void ACatchTakesTheMonsterOffOnlyWhenItSucceeds(int result, string report, int hpLeft)
        {
            Hot_BattleMgr battle = PlayRound(SelectCommand.GetPet, 301, 10, 302, 20, 407, result);
            Assert.Equal(hpLeft, battle.Hptab[20].hp);
            Assert.Contains(report, battle.GetBattleReports[1]);
            // A caught monster leaves the scene.
            Assert.Equal(result == 0, GameStone.XSingleton<GameStone.BattleMgr>.Singleton.GetBattleUnit(20) != null);
        }

        [Theory]
        [InlineData(1, false)]
        [InlineData(0, true)]
        public void AnEscapeThatSucceedsLeavesTheBattle(int result, bool stillIn)
        {
            Hot_BattleMgr battle = PlayRound(SelectCommand.Escape, 301, 10, 302, 10, 408, result);
            Assert.Equal(result == 1, battle.IsExit);
            for (int i = 0; i < 30; i++)
            {
                EngineLoop.Step(1f / 30f);
            }
            Assert.Equal(stillIn, battle.IsBattleunderway);
        }

        [Fact]
        public void AttackRoundTakesDamageOffTheTargetAndQueuesTheHit()
        {
            Repo.LoadConfig();

            Hot_BattleMgr battle = HotSingleton<Hot_BattleMgr>.Ins;
            AckBattleEnter enter = new AckBattleEnter { BattleId = 7, Round = 1 };
            enter.Fighters.Add(Fighter(10, "Knight", 100));
            enter.Fighters.Add(Fighter(20, "Wolf", 80));
            battle.enterBattle(enter, false);

            // Unit 10 hits unit 20 for 30 (key 301 source, 302 target, 401 people damage).
            ProtoVO.HurtInfo hurt = new ProtoVO.HurtInfo();
            hurt.ExtMap1.Add(new KeyValueMap { AttrKey = 301, AttrValue = 10 });
            hurt.ExtMap1.Add(new KeyValueMap { AttrKey = 401, AttrValue = 30 });
            hurt.ExtMap1.Add(new KeyValueMap { AttrKey = 302, AttrValue = 20 });
            ProtoVO.AtkInfo atk = new ProtoVO.AtkInfo { AtkIndex = 10, Command = (int)SelectCommand.Attack };
            atk.HurtInfos.Add(hurt);
            AckBattleRoundCmd round = new AckBattleRoundCmd { Round = 2 };
            round.AtkInfos.Add(atk);
            battle.sendCommand(round);

            Assert.Equal(50, battle.Hptab[20].hp);
            Assert.Equal(100, battle.Hptab[10].hp);
            Assert.Equal(1, battle.BattleCommandData.Count);
            GameStone.AttackListInfo hit = battle.BattleCommandData.Actions[0][0];
            Assert.Equal(10, hit.srcIndex);
            Assert.Equal(20, hit.destIndex);
            Assert.Equal(30, hit.damage);
            Assert.Equal(2, hit.nowbout);
            Assert.DoesNotContain(20, battle.DeathFlags);
        }
    }
}
