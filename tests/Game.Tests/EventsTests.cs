using System.Linq;
using System.Reflection;
using ILGame;
using Xunit;

namespace Game.Tests
{
    /// <summary>The dungeons' tower, the arena and the world bosses, through the host from the main city.</summary>
    public class EventsTests
    {
        /// <summary>No exception, and no tap that a player could not make (the host's hidden:, disabled:, covered: lines).</summary>
        static void Reached(string output)
        {
            MainCity.NoError(output);
            Assert.DoesNotMatch("(?m)^(hidden|disabled|covered): ", output);
        }

        [Fact]
        public void TowerRefusesARoleBelowItsLevelAndATryAtItsLevelIsSettledAtTheFightsEnd()
        {
            using var server = ServerProcess.Start();
            const string Tower = "click activitiesList/#1/particiButton\nwait 2\n";
            // A level-1 role's try; then the chat's @level,30 (the rating window opens on it, rated) and a try of the hard mode, fought out.
            string output = MainCity.Run(MainCity.Enter("tower_win", "Victor") + "click list_leftBtns/#0\nwait 2\n" + Tower + "tree page1\nclick page1/challengeBtn\nwait 1\n" +
                "tree HUD\ntree page1/count\nclick closeBtn\nwait 1\nclick chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @level,30\nclick btn_send\nwait 2\n" +
                "click list_stars/#3\nclick btn_submit\nwait 1\nclick btn_back\nwait 1\n" + Tower + "click page1/difficultyList/#1\nwait 1\ntree page1/bossName\n" +
                "click page1/challengeBtn\nwait 2\nclick BtnS3List2/AutoBtn\nwait 15\ntree Middle\n" +
                "click closeBtn\nwait 1\n" + Tower + "click page1/difficultyList/#1\nwait 1\nclick page1/rankBtn\nwait 2\ntree myRanking\n");
            Reached(output);
            // The tower's page from the stand-in: the easy boss of ConfigElfIntroduce, 3 tries of 3 left.
            Assert.Contains("bossName (GTextField) \"Spirit of Dawn\"", output);
            Assert.Contains("challengeLv (GTextField) \"30\"", output);
            // A level-1 role is refused with its tip: no fight, no try used.
            Assert.Contains("\"Your level is too low\"", output);
            Assert.Contains("count (GTextField) \"3 / 3\"", output);
            Assert.Contains("OpenWinClass:EvaluateWindow", output);
            Assert.True(server.Saw("<- 8103 AckGetSocialReward"), server.Log);
            // At level 30 the hard mode's try fights its boss (ConfigElfIntroduce model: ConfigEnemy 2106) on the battle stand-in; the info
            // window shows its damage, and only the fight's end gives the result: the damage that the boss took.
            Assert.Contains("bossName (GTextField) \"Spirit of Dusk\"", output);
            string log = server.Log;
            Assert.Matches("battle 1: 10 Victor .*, 20 Spirit of Dusk hp", log);
            Assert.Contains("OpenWinClass:BattleDungeonInfoWindow", output);
            int end = System.Text.RegularExpressions.Regex.Match(log, "battle 1: (won|lost)").Index;
            Assert.True(end > 0 && log.IndexOf("<- 3205 AckEvaluation") > end, log);
            var boss = System.Text.RegularExpressions.Regex.Matches(log, "\\(Spirit of Dusk hp ([0-9]+)/([0-9]+)\\)").Last().Groups;
            int hurt = int.Parse(boss[2].Value) - int.Parse(boss[1].Value);
            Assert.True(hurt > 0, log);
            Assert.Contains("OpenWinClass:BattleDungeonResultWindow", output);
            Assert.Contains($"maxHurt (GTextField) \"{hurt}\"", output);
            // The hard mode's ranking ranks the role where its result did.
            string rank = System.Text.RegularExpressions.Regex.Match(output, "myRank \\(GTextField\\) \"([1-9][0-9]*)\"").Groups[1].Value;
            Assert.Contains($"myRank (GTextField) \"{rank}\"", output.Substring(output.LastIndexOf("OpenWinClass:TowerRankWindow")));
        }

        [Fact]
        public void ArenaAndPkForFunFightTheirRivalsAndRecordTheFightsEnds()
        {
            using var server = ServerProcess.Start();
            const string Open = "tapnpc 200106\nwait 1\nclick list_btns/#0\nwait 2\n", Pk = "tapnpc 200106\nwait 1\nclick list_btns/#1\nwait 2\n";
            // PK for fun: another player waits in its match first; the role's start matches them, and the battle between them is fought out.
            using var rival = new HostRun(MainCity.Enter("pk_rival", "Pkbb") + Pk + "click btn_start\nwait 1\n");
            using var host = new HostRun(MainCity.Enter("arena_test", "Gladius"));
            Assert.True(rival.WaitFor("OpenWinClass:MatchWindow", 90) && host.WaitFor("OpenWinClass:MainCityNewWindow", 90), rival.Output + host.Output);
            host.Send(Pk + "click btn_start\nwait 2\nclick BtnS3List2/AutoBtn\nwait 8\n" + Pk + "tree list_report\n");
            Assert.True(LocalServer.Until(() => server.Saw("battle 1: won") || server.Saw("battle 1: lost"), 40), server.Log);
            rival.Send(Pk + "tree list_report\n");
            // The arena (auto battle still on): the rank rewards, a match fought out, the page again, and a second match.
            host.Send(Open + "tree infoView\nclick rewardBtnList/#2\nwait 1\ntree rankRewardList\nclick closeBtn\nwait 1\n" +
                "click infoView/goRankBtn\nwait 10\n" + Open + "tree infoView\nclick infoView/goRankBtn\nwait 2\n");
            Assert.True(LocalServer.Until(() => server.Saw("battle 3: "), 60), server.Log);
            string output = host.Finish(), watched = rival.Finish(), log = server.Log;
            Reached(output);
            Reached(watched);
            // Both sides get the battle (the rival watches it), and its end writes each side's report.
            Assert.Contains("OpenWinClass:MatchWindow", watched);
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(log.Substring(0, System.Text.RegularExpressions.Regex.Match(log, "battle 1: (won|lost)").Index), "<- 801 AckBattleEnter").Count);
            bool won = log.Contains("battle 1: won");
            string report = $"#0 (GLabel) \"[color=#1f7915]{(won ? "Gladius" : "Pkbb")}[/color] beat [color=#e03021]{(won ? "Pkbb" : "Gladius")}[/color]: ";
            Assert.Contains(report + (won ? "you won" : "you lost"), output);
            Assert.Contains(report + (won ? "you lost" : "you won"), watched);
            // The arena's season is open: the role's tier (ConfigRanking row 1) and its 10 fights a day; its rank rewards (ConfigRankAward, the 1v1 ranks).
            Assert.Contains("rankTitleText (GTextField) \"Local 1v1 ranking\"", output);
            Assert.Contains("rankText (TextureGLoader) \"Bronze\"", output);
            Assert.Contains("challngeNum (GTextField) \"10\"", output);
            Assert.Matches("rank \\(GTextField\\) \"2~3\"\\s+itemList \\(GList\\)\\s+#0 \\(UI_PublicItem\\)", output);
            // Matching opens the match window and starts the fight with a made-up rival; its end records who beat whom, and the page
            // counts the fight; the next tap matches again.
            Assert.Contains("OpenWinClass:ArenaMatchWindow", output);
            Assert.Contains("challngeNum (GTextField) \"9\"", output);
            var rivalName = System.Text.RegularExpressions.Regex.Match(output, "report \\(GTextField\\) \"(Gladius beat (\\w+)|(\\w+) beat Gladius)");
            Assert.True(rivalName.Success, output);
            Assert.Equal(rivalName.Groups[2].Success, log.Contains("battle 2: won"));
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(log, "-> 3305").Count);
            Assert.False(server.Saw("-> 3307"), log);
        }

        [Fact]
        public void WorldBossIsFoughtAtItsNpcOnceAwakeAndItsClearIsShown()
        {
            using var server = ServerProcess.Start();
            // The day's list opens the bosses; the first boss's detail walks the role to its NPC in River Town.
            string output = MainCity.Run(MainCity.Enter("boss_test", "Titanslayer") + "click list_leftBtns/#0\nwait 2\n" +
                "click activitiesList/#3/particiButton\nwait 2\ntree list_items\nclick list_items/list_items/#0\nwait 2\nclick btn_go\nwait 8\ntree mapName\n" +
                "tapnpc 200108\nwait 1\nclick list_btns/#0\nwait 1\ntree HUD\n" +
                "tapnpc 200112\nwait 1\nclick list_btns/#0\nwait 2\nclick BtnS3List2/AutoBtn\nwait 8\ntree Middle\n" +
                "click btn_close\nwait 1\ntree Middle\ntapnpc 200108\nwait 1\nclick list_btns/#0\nwait 2\n");
            Reached(output);
            Assert.Contains("txt_name (GTextField) \"Stone Titan\"", output);
            Assert.Contains("mapName (GTextField) \"River Town\"", output);
            // The second boss sleeps until the first is cleared: its tip, no fight; once it is, the Frost Wyrm (its NPC's ConfigNpc enemy) is fought.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(server.Log, "<- 801 AckBattleEnter").Count);
            Assert.Matches("battle 1: 10 Titanslayer .*, 20 Stone Titan hp [^,]*\\n", server.Log);
            Assert.Matches("battle 2: 10 Titanslayer .*, 20 Frost Wyrm hp [^,]*\\n", server.Log);
            // The titan beaten, its first clear pops up with the role as the clearing team.
            Assert.Contains("OpenWinClass:WorldBossPopupWindow", output);
            Assert.Contains("txt_roleName (GTextField) \"Titanslayer\"", output);
            // Its btn_close closes it: the second tree of the windows has it no more.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "\\(UI_WorldBossPopupWindow\\)"));
        }

        [Fact]
        public void BraveLandRefusesARoleBelowItsLevelAndRewardsAWin()
        {
            using var server = ServerProcess.Start();
            // The dungeons (the day's tower entry) show the brave land's stage; its enter button walks to the stage's NPC. The GM window's
            // "add levels" (ConfigGM row 4) brings the role to level 30; the rating window opens on it.
            string output = MainCity.Run(MainCity.Enter("brave_test", "Ridgerunner") + "click list_leftBtns/#0\nwait 2\n" +
                "click activitiesList/#1/particiButton\nwait 2\nclick copyBtnList/#1\nwait 2\ntree page2\nclick enterBtn\nwait 8\n" +
                "tapnpc 200109\nwait 1\nclick list_btns/#0\nwait 1\ntree HUD\n" +
                "click GmBtn\nwait 1\nclick GmBtnList/#3\ntype paramList/#0/ParamInput 29\nclick SendBtn\nwait 1\n" +
                "click list_stars/#3\nclick btn_submit\nwait 1\nclick GmBtn\nwait 1\n" +
                "click chatInfo/list_chat\nwait 2\ntype cnt_input/input_content @bag 170024,1\nclick btn_send\nwait 2\nclick btn_back\n" +
                "tapnpc 200109\nwait 1\nclick list_btns/#0\nwait 2\nclick BtnS3List2/AutoBtn\nwait 10\n");
            Reached(output);
            Assert.Contains("#0 (GButton) \"Bandit Ridge\"", output);
            Assert.Contains("challengeLv (GTextField) \"30\"", output);
            // Level 1: the code's tip, no fight; level 30 with its Lucky Charm: the stage's fight, and its sure reward on the win.
            Assert.Contains("\"Your level is too low\"", output);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(server.Log, "<- 801 AckBattleEnter"));
            string log = server.Log;
            int won = log.IndexOf("battle 1: won");
            Assert.True(won > 0 && log.IndexOf("<- 300 AckUpdateBag", won) > 0, log);
        }

        [Fact]
        public void BraveLandRefusesAnUnknownStageALowLevelNoTriesLeftOrNoCostAndATeamVoteWaitsForAllThenEnds()
        {
            using var server = new LocalServer();
            System.Type gs = System.AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "GameServer").GetType("GameServer.GameSession");
            const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
            object Role(int level) { object r = System.Activator.CreateInstance(gs.Assembly.GetType("GameServer.Role")); r.GetType().GetField("Level").SetValue(r, level); r.GetType().GetField("Name").SetValue(r, "Bravevoter"); return r; }
            object role = Role(ConfigAllControlVO.BraveRealmLevelopen);
            int Code(object r, int stage) => (int)gs.GetMethod("BraveCode", Static).Invoke(null, new[] { r, stage });
            Assert.Equal((31003, 31004, 30003), (Code(role, 999), Code(Role(ConfigAllControlVO.BraveRealmLevelopen - 1), 4), Code(role, 4)));
            // With the stage's cost (a Lucky Charm) in the bag it may fight.
            object charm = System.Activator.CreateInstance(gs.Assembly.GetType("GameServer.BagEntry"));
            foreach (var (f, v) in new[] { ("ConfigId", 170024), ("Count", 1) }) charm.GetType().GetField(f).SetValue(charm, v);
            ((System.Collections.IDictionary)role.GetType().GetField("Bag").GetValue(role))[1] = charm;
            Assert.Equal(0, Code(role, 4));
            // The tries used count on their day only.
            role.GetType().GetField("BraveTries").SetValue(role, 3);
            role.GetType().GetField("BraveDay").SetValue(role, System.DateTime.UtcNow.Date.AddDays(-1));
            Assert.Equal(0, Code(role, 4));
            role.GetType().GetField("BraveDay").SetValue(role, gs.GetMethod("Today", Static).Invoke(null, null));
            Assert.Equal(31002, Code(role, 4));
            // A team's vote stays while a member is yet to answer; a refusal ends it.
            object other = Role(30), team = gs.GetMethod("NewTeam", Static).Invoke(null, new[] { role });
            var votes = (System.Collections.IDictionary)gs.GetField("s_braveVotes", Static).GetValue(null);
            object vote = System.Activator.CreateInstance(gs.GetNestedType("BraveVote", BindingFlags.NonPublic));
            var states = (System.Collections.IDictionary)vote.GetType().GetField("States").GetValue(vote);
            states[role] = 1;
            states[other] = 0;
            votes[team] = vote;
            void Tell() => gs.GetMethod("BraveVoteTell", Static).Invoke(null, new[] { team, vote });
            Tell();
            Assert.True(votes.Contains(team));
            states[other] = 2;
            Tell();
            Assert.False(votes.Contains(team));
        }

        [Fact]
        public void BrawlMatchesARivalAndScoresTheFight()
        {
            using var server = ServerProcess.Start();
            // The brawl from the day's list (toUI 3010): entering shows the matched rival and its countdown, then the fight.
            string output = MainCity.Run(MainCity.Enter("brawl_test", "Brawler") + "click list_leftBtns/#0\nwait 2\n" +
                "click activitiesList/#4/particiButton\nwait 2\nclick enterBattle\nwait 1\ntree Buttom\ntree mapName\n" +
                "click BtnS3List2/AutoBtn\nwait 10\nclick dragFrame/tipsButton\nwait 1\ntree dragFrame/integralText\ntree dragFrame/personNum\n" +
                "tapnpc 200312\nwait 1\nclick list_btns/#0\nwait 1\nclick sureButton\nwait 2\ntree mapName\ntree num1\ntree num2\n" +
                "click list_leftBtns/#0\nwait 2\nclick activitiesList/#4/particiButton\nwait 2\nclick rankBtn\nwait 2\ntree myIntegralItem1\n");
            Reached(output);
            Assert.Contains("OpenWinClass:BrawIPKWindow", output);
            Assert.Contains("matchTime (GRichTextField) \"3s\"", output);
            Assert.Matches("playerName \\(GTextField\\) \"\\[color=#FFFFFF\\](Aruna|Bodo|Cyra|Dorin|Elka|Faro|Gilda|Hako)\\[", output);
            // The rival beaten: the result window with the points won.
            Assert.Contains("OpenWinClass:BrawIPKGameBattleCloseWindow", output);
            Assert.True(server.Saw("<- 4156 AckBrawlPKBattleResult"), server.Log);
            // The match window's points (tipsButton): the fight's points (a win or a loss) and the one fight.
            Assert.Matches("integralText \\(GTextField\\) \"(10|2)\"", output);
            Assert.Contains("personNum (GTextField) \"1\"", output);
            // Entering took the role to the brawl's map; its herald's leave button (confirmed) ends the brawl with the role's wins and points
            // and takes it back to the town.
            Assert.Contains("mapName (GTextField) \"Brawl Arena\"", output);
            Assert.True(server.Saw("<- 4164 AckBrawlPKEnd"), server.Log);
            Assert.Matches("num1 \\(GTextField\\) \"1\"[\\s\\S]*?num2 \\(GTextField\\) \"10\"|num1 \\(GTextField\\) \"0\"[\\s\\S]*?num2 \\(GTextField\\) \"2\"", output);
            Assert.Contains("mapName (GTextField) \"River Town\"", output.Substring(output.LastIndexOf("OpenWinClass:BrawlPKOverWindow")));
            // The brawl's ranking has the role's row with that fight's wins and points.
            Assert.Matches("defeatNum \\(GTextField\\) \"1\"\\s+rankText.*\\s+pointTxt \\(GTextField\\) \"10\"|defeatNum \\(GTextField\\) \"0\"\\s+rankText.*\\s+pointTxt \\(GTextField\\) \"2\"",
                output.Substring(output.LastIndexOf("OpenWinClass:BrawIPKRankWindow")));
        }

        [Fact]
        public void ChiefFightTakesTheRoleToTheTribesMapAndBack()
        {
            using var server = ServerProcess.Start();
            // The GM window's "add money" (ConfigGM row 2) gives 100 diamonds (400001) for the donation.
            string output = MainCity.Run(MainCity.Enter("chief_test", "Chieftain") +
                "click GmBtn\nwait 1\nclick GmBtnList/#1\ntype paramList/#0/ParamInput 400001\ntype paramList/#1/ParamInput 100\nclick SendBtn\nwait 1\nclick GmBtn\nwait 1\n" +
                "click list_leftBtns/#0\nwait 2\nclick activitiesList/#5/particiButton\nwait 2\ntree chiefMainView\nclick joinBtn\nwait 4\ntree mapName\n" +
                "click buyBuffButton\nwait 2\nclick donationBtn\nwait 2\ntype inputCount 30\nclick confirmBtn\nwait 1\nclick sureButton\nwait 2\n" +
                "click buffList1/#0\nclick buyBtn\nwait 2\ntree shareCount\ntree tips1Content\ntree tips2Content\nclick btn_back\nwait 1\nclick info/BUFFDescList/#0\nwait 1\ntree list_buff\ntree haveResCount\nclick closeClick\nwait 1\ntree myPointCom/list/doa\ntapnpc 450101\nwait 1\ntree list_btns\nclick list_btns/#1\n" +
                "click OutActivityButton\nwait 1\nclick sureButton\nwait 4\ntree mapName\n" +
                "click roleInfoView/cnt_head\nwait 1\nclick campBtn\nwait 1\nclick campCom/camp2\nclick confirmBtn\nwait 1\nclick sureButton\nwait 1\ntree campCom\ntree tipsText\n" +
                "click cancelBtn\nwait 1\nclick Bg/closeButton\nwait 1\n" +
                "click list_leftBtns/#0\nwait 2\nclick activitiesList/#6/particiButton\nwait 2\ntree occupationView\nclick mainView/joinBtn\nwait 3\nclick sureButton\nwait 1\ntree mapName\n" +
                "tree emiratesSupremacyView/myRankInfo\nclick emiratesSupremacyView/matchBtn\nwait 5\nclick BtnS3List2/AutoBtn\nwait 8\ntree emiratesSupremacyView/myRankInfo\n");
            Reached(output);
            Assert.Contains("mypointText (GTextField) \"0\"", output);
            // Joining enters the tribes' map, where its info window opens; leaving (confirmed) goes back to the town.
            Assert.Contains("mapName (GTextField) \"Tribe Battlefield\"", output);
            Assert.Contains("OpenWinClass:ChiefFightMainInfoWindow", output);
            Assert.True(server.Saw("<- 4048 AckTribePlayerPointRank"), server.Log);
            // In the map, a donation of 30 diamonds becomes the tribes' material and gives the role its points.
            Assert.Contains("shareCount (GTextField) \"30\"", output);
            Assert.Matches("desTitle \\(GTextField\\) \"A donation: 100 points\"\\s+num \\(GTextField\\) \"100\"", output);
            // The tribe's first buff bought for 20 of its 30 material: the map's buff list opens its detail with the buff bought.
            Assert.Contains("OpenWinClass:ChiefBuffDetailInfoWindow", output);
            Assert.Matches("txt_content \\(GRichTextField\\) \"Attack up 5%\"(\\r?\\n.*){2}\\s+txt_title \\(GTextField\\) \"Tribe's Might\"", output);
            Assert.Contains("haveResCount (GTextField) \"10\"", output);
            // The buff shop's two tips (ConfigLanguage 752151, 752148).
            Assert.Contains("tips1Content (GRichTextField) \"Tribe buffs are bought with the tribe's material and help all its members.\"", output);
            Assert.Contains("tips2Content (GRichTextField) \"Item buffs are bought with diamonds and last until the chief fight ends.\"", output);
            // The map's flag: its NPC (with its tribe bar) offers the fight for it.
            Assert.Contains("#0 (GButton) \"Take the flag\"", output);
            Assert.True(output.IndexOf("mapName (GTextField) \"River Town\"") > output.IndexOf("Tribe Battlefield"), output);
            // Emirates supremacy (its daily activity): the role, alone in its camp, holds the chief's position.
            Assert.Matches("nick \\(GButton\\) \"Chieftain\"", output);
            Assert.Contains("\"1、Leads the camp in the chief fight.\"", output);
            // The role window's camp button (shown once the chief fight told the role its camp) changes its camp (confirmed): the third camp (ConfigcampName 3) alone is left, with its text.
            Assert.Matches("camp1 \\(UI_SelectCampBtn\\) \\[hidden\\]\\s+camp2 \\(UI_SelectCampBtn\\)", output);
            Assert.Contains("tipsText (GRichTextField) \"The Star Camp: a new camp that grows from its members' points.\"", output);
            // Joining enters the camps' arena (ConfigcampName campmap), where the duel panel ranks the camp by chief points (100 from the
            // change); a duel against a made-up player, fought out, gives its points (VictoryRewardIntegral or FailRewardIntegral).
            Assert.Contains("mapName (GTextField) \"Supremacy Arena\"", output);
            Assert.Matches("pointNum \\(GTextField\\) \"100\"\\s+playerName \\(GTextField\\) \"Chieftain\"", output);
            Assert.True(server.Saw("<- 4014 AckChiefMatch"), server.Log);
            Assert.Contains("OpenWinClass:ChiefMatchWindow", output);
            Assert.True(output.IndexOf("pointNum (GTextField) \"110\"") > output.IndexOf("Supremacy Arena"), output);
        }

        [Fact]
        public void ChiefFlagFightScoresTheGuardsTheFightsAndTheFlagTaken()
        {
            using var server = new LocalServer();
            System.Type session = System.AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "GameServer").GetType("GameServer.GameSession");
            const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
            object role = System.Activator.CreateInstance(session.Assembly.GetType("GameServer.Role"));
            role.GetType().GetField("Id").SetValue(role, 7);
            int End(ConfigTribeMapVO f, bool pvp, bool won) => (int)session.GetMethod("ChiefFlagEnd", Static).Invoke(null, new object[] { role, f, pvp, won });
            int Holder(ConfigTribeMapVO f) => (int)session.GetMethod("ChiefFlagHolder", Static).Invoke(null, new object[] { f });
            int Field(string name) => (int)role.GetType().GetField(name).GetValue(role);
            // Tribe 1's flag: the role (tribe 2) loses to its guard: the loss's points, no fights until it revives, the flag stays.
            var held = new ConfigTribeMapVO { id = 901, flagposition = 1, campId = 1 };
            Assert.Equal(-ConfigTribeAlltypeVO.BattlePersonalLoss, End(held, true, false));
            Assert.Equal(1, Holder(held));
            Assert.True((long)role.GetType().GetField("ChiefReviveAt").GetValue(role) >= System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() + ConfigTribeAlltypeVO.Resurrection - 5);
            // Won: the fight's points and the flag's; the flag is tribe 2's.
            Assert.Equal(ConfigTribeAlltypeVO.BattlePersonal + ConfigTribeAlltypeVO.FlagOccupyIntegral, End(held, true, true));
            Assert.Equal(2, Holder(held));
            // A neutral flag's level-2 NPC guards beaten: their points and the flag's.
            Assert.Equal(500 + ConfigTribeAlltypeVO.FlagOccupyIntegral, End(new ConfigTribeMapVO { id = 902, flagposition = 1, level = 2 }, false, true));
            Assert.Equal((1, 1, 1, 2, 770), (Field("ChiefPvpLosses"), Field("ChiefPvpWins"), Field("ChiefNpcWins"), Field("ChiefOccupied"), Field("ChiefPoint")));
            // Buffs, for a tribe of its own (99) without material: a level in its order, paid by the tribe's material (type 1) or the role's item (type 2).
            role.GetType().GetField("Camp").SetValue(role, 99);
            var buffs = (System.Collections.Generic.Dictionary<int, ConfigTribeBuffVO>)session.GetField("s_tribeBuffs", Static).GetValue(null);
            int Buy(int id, bool paid) => (int)session.GetMethod("ChiefBuyBuff", Static).Invoke(null, new object[] { role, buffs[id], new System.Func<int, int, bool>((item, n) => paid) });
            int claimed = (int)session.GetField("TipClaimed").GetValue(null), short_ = (int)session.GetField("TipNotReached").GetValue(null);
            Assert.Equal((claimed, short_, short_, 0, claimed), (Buy(2, true), Buy(1, true), Buy(3, false), Buy(3, true), Buy(3, true)));
            var levels = (System.Collections.IEnumerable)session.GetMethod("ChiefBuffLevels", Static).Invoke(null, new object[] { 99 });
            Assert.Equal(new[] { "1:0", "2:1" }, levels.Cast<ProtoVO.KeyValueMap>().Select(l => l.AttrKey + ":" + l.AttrValue));
        }

        [Fact]
        public void GoldCupVoteDecidesTheFormatOnceClosedAndItsTeamSize()
        {
            using var server = new LocalServer();
            System.Type gs = System.AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "GameServer").GetType("GameServer.GameSession");
            const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
            int Call(string name, params object[] args) => (int)gs.GetMethod(name, Static).Invoke(null, args);
            FieldInfo end = gs.GetField("s_goldVoteEnd", Static);
            object before = end.GetValue(null);
            var votes = (int[])gs.GetField("s_goldVotes", Static).GetValue(null);
            int[] kept = (int[])votes.Clone();
            try
            {
                // Open: no result, 1v1; closed: the most voted format, the first of a tie (3, 5v5, before 4, 3v3).
                end.SetValue(null, System.DateTime.UtcNow.AddHours(1));
                System.Array.Copy(new[] { 0, 1, 4, 4 }, votes, 4);
                Assert.Equal((0, 1), (Call("GoldVoteResult"), Call("GoldFormat")));
                end.SetValue(null, System.DateTime.UtcNow.AddHours(-1));
                Assert.Equal((3, 3), (Call("GoldVoteResult"), Call("GoldFormat")));
                Assert.Equal(new[] { 1, 2, 5, 3 }, new[] { 1, 2, 3, 4 }.Select(f => Call("GoldTeamSize", f)));
            }
            finally
            {
                end.SetValue(null, before);
                System.Array.Copy(kept, votes, 4);
            }
        }

        [Fact]
        public void QuarterlyCupMatchesARivalAndScoresTheWin()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("quarter_test", "Cupbearer") + "click list_leftBtns/#0\nwait 2\n" +
                "click activitiesList/#6/particiButton\nwait 2\nclick enterGameButton\nwait 1\ntree Buttom\n" +
                "click BtnS3List2/AutoBtn\nwait 10\ntree MyScorecard/myInte\n");
            Reached(output);
            Assert.Contains("OpenWinClass:QuarterlyGameEventsWindow", output);
            // Entering opens the points and the match with the rival found; the fight won opens the result with its points.
            Assert.Contains("OpenWinClass:QuarterlyGameIntegralWindow", output);
            Assert.Matches("rivalName \\(GTextField\\) \"(Aruna|Bodo|Cyra|Dorin|Elka|Faro|Gilda|Hako)\"", output);
            Assert.Contains("OpenWinClass:QuarterlyGameBattleCloseWindow", output);
            Assert.True(server.Saw("<- 3609 AckQuarterBattleResult"), server.Log);
            // The event's window, still open, shows the fight's points (a win's or a loss's).
            Assert.Matches("myInte \\(GTextField\\) \"(10|2)\"", output);
        }

        [Fact]
        public void QuarterlyAndGoldCupsPlaceTheRoleInTheirLaterStagesAndThePassGivesWhatItsLevelReached()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("quarter_rank", "Ranker"));
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Ranker");
            // Three wins bring the role to the local ranking stage (2) with 55 points: past the made-up players' 50.
            LocalServer.Set(s, "QuarterWins", 3);
            LocalServer.Set(s, "QuarterPoint", 55);
            host.Send("click list_leftBtns/#0\nwait 2\nclick activitiesList/#6/particiButton\nwait 2\ntree tagList\nclick tagList/#1\nwait 2\ntree integralMyRank\nclick closeBtn\nwait 1\n");
            // The war makes button (shown by the melted war pass): a level-1 role takes the level-1 row, the level-20 one is not reached.
            long herbs = LocalServer.Items(s, 160014);
            host.Send("click btn_swicth2\nwait 1\nclick list_activityBtns/warMakesButton\nwait 2\ntree warMakesView/awardList/#1\nclick warMakesView/oneKeyGetBtn\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Items(s, 160014) == herbs + 1), host.Output);
            host.Send("click warMakesView/oneKeyGetBtn\nwait 1\ntree HUD\n");
            Assert.True(host.WaitFor("\"Not reached yet\""), host.Output);
            // The gold cup's vote closed with 2v2 ahead: the role, leading a team with a made-up player, signs it up; once both agreed,
            // with 9 wins it is in the round of 16 (stage 5), where it leads the field by its 65 points.
            System.Type gs = s.GetType();
            const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;
            object voteEnd = gs.GetField("s_goldVoteEnd", Static).GetValue(null);
            System.DateTime closed = System.DateTime.UtcNow.AddHours(-1);
            gs.GetField("s_goldVoteEnd", Static).SetValue(null, closed);
            var votes = (int[])gs.GetField("s_goldVotes", Static).GetValue(null);
            votes[1] += 2;
            object other = ((System.Collections.IList)gs.GetProperty("Others", Static).GetValue(null))[3];
            gs.GetMethod("Join", Static).Invoke(null, new[] { gs.GetMethod("NewTeam", Static).Invoke(null, new[] { gs.GetProperty("Role").GetValue(s) }), other });
            LocalServer.Set(s, "GoldWins", 9);
            LocalServer.Set(s, "GoldPoint", 65);
            host.Send("click closeButton\nwait 1\nclick list_activityBtns/#0\nwait 2\ntree GlodCupForecastView\nclick GlodCupApplyView/applyButton\nwait 1\ntree spendDescText\n" +
                "click agreeVote\nwait 1\ntree GlodCupApplyView/applyMemberText\nclick tagList/#2\nwait 2\ntree thirtyTwoList/#0\ntree sixteenList/#0\n");
            // The flag's ask below opens a window over these: it waits for them.
            Assert.True(host.WaitFor("rightTitle (GRichTextField) \"Aruna\""), host.Output);
            // The chief fight's flag 1 guarded by the role: a tribe mate's ask (its tap of the flag's NPC) opens ChiefChangeOccTipsWindow; refused,
            // the role keeps the guard; asked again and agreed, the mate guards it.
            var guards = (System.Collections.Generic.Dictionary<int, int>)gs.GetField("s_chiefGuards", Static).GetValue(null);
            object mate = System.Activator.CreateInstance(gs.Assembly.GetType("GameServer.Role"));
            mate.GetType().GetField("Id").SetValue(mate, 990001);
            mate.GetType().GetField("Name").SetValue(mate, "Flagmate");
            var flag = new ConfigTribeMapVO { id = 1 };
            void Ask() => gs.GetMethod("ChiefAskGuard", Static).Invoke(null, new[] { mate, flag });
            guards[1] = (int)LocalServer.Field(s, "Id");
            Ask();
            host.Send("wait 1\ntree changeTips\nclick cancleBtn\nwait 1\n");
            var asks = (System.Collections.Generic.Dictionary<int, int>)gs.GetField("s_chiefAsks", Static).GetValue(null);
            Assert.True(LocalServer.Until(() => !asks.ContainsKey(1)), host.Output);
            Assert.Equal((int)LocalServer.Field(s, "Id"), guards[1]);
            Ask();
            host.Send("wait 1\nclick confirmBtn\nwait 1\n");
            Assert.True(LocalServer.Until(() => guards[1] == 990001), host.Output);
            guards.Remove(1);
            // The brave land at level 30: the leader's tap of its NPC asks the team (Dorin agreed at once); a refusal calls it off with
            // its tip; asked again, the leader's agreement starts the fight.
            LocalServer.Set(s, "Level", 30);
            LocalServer.Call(s, "ChangeItem", 170024, 1L);
            var braveVotes = (System.Collections.IDictionary)gs.GetField("s_braveVotes", Static).GetValue(null);
            // Other windows have a list_btns too: the NPC window's is found by its place in Middle.
            string Storm()
            {
                int trees = host.Count("(UI_NpcTaskChatWindow)");
                host.Send("tapnpc 200109\nwait 1\ntree Middle\n");
                Assert.True(LocalServer.Until(() => host.Count("(UI_NpcTaskChatWindow)") > trees), host.Output);
                return "click Middle/" + host.Output.Split('\n').Last(l => l.Contains("(UI_NpcTaskChatWindow)")).Trim().Split(' ')[0] + "/list_btns/#0\nwait 1\n";
            }
            host.Send(Storm() + "tree teamLIst\n");
            Assert.True(host.WaitFor("teamLIst (GList)") && braveVotes.Count == 1, host.Output);
            LocalServer.Call(s, "Handle", 3236, Google.Protobuf.MessageExtensions.ToByteArray(new ProtoVO.ReqBraveRealmChoiceVote { State = 2 }));
            Assert.Empty(braveVotes);
            host.Send("wait 1\ntree tipsView\n");
            host.Send(Storm() + "click agreeVote\nwait 1\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "BraveTries") == 1 && LocalServer.Items(s, 170024) == 0), host.Output);
            string output = host.Finish();
            gs.GetField("s_goldVoteEnd", Static).SetValue(null, voteEnd);
            votes[1] -= 2;
            gs.GetMethod("Leave", Static).Invoke(null, new[] { other });
            Reached(output);
            Assert.Contains("\"Level 20\"", output);
            Assert.Contains("\"Not reached yet\"", output);
            Assert.Equal(herbs + 1, LocalServer.Items(s, 160014));
            Assert.Contains("changeTips (GTextField) \"Flagmate\"", output);
            Assert.Equal(2, host.Count("OpenWinClass:ChiefChangeOccTipsWindow"));
            Assert.Matches("teamLIst \\(GList\\)(\\r?\\n .*)*nick \\(GTextField\\) \"\\[color=#FFFFFF\\]Dorin", output);
            Assert.Contains("\"A team member refused: the fight is called off\"", output);
            // The ranking tab shows (FightStatus 0) and lists the role second by its points.
            Assert.Matches("tagList \\(GList\\)\\s+#0 \\(GButton\\)\\s+#1 \\(GButton\\)\\r?\\n", output);
            Assert.Matches("name \\(GTextField\\) \"Ranker\"\\s+integralText \\(GTextField\\) \"55\"\\s+rankText \\(GTextField\\) \"2\"", output);
            // The vote's result shows its forecast (signing up from the vote's end); the team of 2 is asked and signed up with its leader.
            Assert.Matches("GlodCupForecastView \\(UI_GlodCupForecastView\\)(\\r?\\n .*)*applyTime \\(GTextField\\) \"" + closed.ToString("yyyy-MM-dd HH:mm") + "\"", output);
            Assert.Contains("spendDescText (GTextField) \"Signing up for the 2v2 gold cup: each member agrees\"", output);
            Assert.Matches("applyMemberText \\(GTextField\\) \"Leader  Ranker\\r?\\nMember  Dorin\"", output);
            Assert.True((bool)LocalServer.Field(s, "GoldSignedUp"), host.Output);
            // The bracket: the role against the best made-up player in the round of 32, then on in the round of 16.
            Assert.Matches("leftTitle \\(GRichTextField\\) \"Ranker\"\\s+rightTitle \\(GRichTextField\\) \"Aruna\"\\s+#0 \\(UI_scheduleItem\\)\\s+n0 \\(GGraph\\)\\s+name \\(GTextField\\) \"Ranker\"", output);
        }

        [Fact]
        public void GoldCupSignsUpAgreesAndFightsARival()
        {
            using var server = ServerProcess.Start();
            // The gold cup's button (the week's GoldBattle activity) in the main city's activity list.
            string output = MainCity.Run(MainCity.Enter("gold_test", "Goldie") + "click btn_swicth2\nwait 1\ntree list_activityBtns/#0\n" +
                "click list_activityBtns/#0\nwait 2\nclick GlodCupApplyView/applyButton\nwait 1\nclick agreeVote\nwait 1\ntree GlodCupApplyView/applyMemberText\n" +
                "click GlodCupApplyView/applyButton\nwait 2\ntree Buttom\nclick BtnS3List2/AutoBtn\nwait 10\n");
            Reached(output);
            Assert.Contains("timeText (GTextField) \"Signing up\"", output);
            // Signing up asks the role to agree; agreed, the apply button enters: a made-up rival, the fight and its result.
            Assert.Contains("OpenWinClass:GlodCupTeamAgreetipsWindow", output);
            Assert.Contains("applyMemberText (GTextField) \"Leader  Goldie\"", output);
            Assert.Matches("rivalName \\(GTextField\\) \"(Aruna|Bodo|Cyra|Dorin|Elka|Faro|Gilda|Hako)\"", output);
            Assert.Contains("OpenWinClass:QuarterlyGameBattleCloseWindow", output);
            Assert.True(server.Saw("<- 4088 AckGoldCupBattleResult"), server.Log);
        }
    }
}
