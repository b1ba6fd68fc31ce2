using System.Linq;
using Xunit;

namespace Game.Tests
{
    /// <summary>The world from the main city (the role starts in River Town, 2006): through the host against the stand-in.</summary>
    public class WorldTests
    {
        /// <summary>River Town's gate (6, 6) leads to Dawn Village (1006) at (38, 30).</summary>
        const string ToDawn = "walk 6 6\nwait 3\n";
        /// <summary>The main-line step in the main city's task list: auto path to its NPC.</summary>
        const string Track = "click cnt_task/list_task/#0\nwait 5\n";
        /// <summary>Elder Mora's talk (two lines, then the hand-in) accepts the errand.</summary>
        const string Accept = Track + "tapnpc 200101\nwait 1\nclick Middle/#4/btn_ok2\nclick Middle/#4/btn_ok2\nclick Middle/#4/btn_ok\nwait 2\n";

        [Fact]
        public void WalkingStopsAtAWaylayAndAGateChangesTheMap()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("world_walk", "Walker") + ToDawn + "tree topMapInfo\nwalk 30 10\nwait 1\ntree topMapInfo\n" +
                "tapnpc 200102\nwait 0.5\ntapnpc 200104\nwait 0.5\ntree txt_talk\ntree list_btns\n");
            MainCity.NoError(output);
            Assert.Contains("mapName (GTextField) \"Dawn Village\"\n  mapPos (GTextField) \"38,30\"", output);
            Assert.True(server.Saw("<- 902 AckEnterSence") && server.Saw("<- 900 AckMapInfo"), server.Log);
            // The bandit at (30, 20) waylays: the walk ends on the cell before it.
            Assert.Contains("触发了拦路事件uid=200104", output);
            Assert.Contains("mapPos (GTextField) \"30,21\"", output);
            // Tapped, the bandit says its line (it has no chat menu: the stand-in starts no task, so its own line).
            Assert.Contains("txt_talk (GRichTextField) \"Your coin or your life, traveller!\"", output);
            // Tapped after Guard Tob, whose talk lists options, the bandit's talk hides the option list (ctrl_page's page 2 shows it).
            Assert.Contains("list_btns (GList) [hidden]", output);
        }

        [Fact]
        public void NpcOptionAsksTheStandInForTheNextTalk()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("world_talk", "Talker") + ToDawn +
                // The third option takes the daily patrol (listed with its count); a battle won on its map (the Old Hunter's wolves,
                // auto) counts one.
                "tapnpc 200102\nwait 1\ntree list_btns\nclick list_btns/#2\nwait 1\ntree cnt_task/list_task\n" +
                "tapnpc 200102\nwait 1\nclick list_btns/#0\nwait 1\ntree txt_talk\nclick list_btns/#0\nwait 1\n" +
                "tapnpc 200105\nwait 1\nclick list_btns/#0\nwait 2\nclick BtnS3List2/AutoBtn\nwait 3\ntree cnt_task/list_task\n");
            MainCity.NoError(output);
            Assert.Contains("#1 (GButton) \"Take me to River Town\"", output);
            Assert.True(server.Saw("<- 2024 AckNpcTaskEvent"), server.Log);
            Assert.Contains("\"Dawn Village is where every journey starts.\"", output);
            Assert.Contains("txt_content (GRichTextField) \"Drive the monsters off around Dawn Village (0/10)\"", output);
            Assert.True(server.Saw("battle 1: won"), server.Log);
            Assert.Contains("txt_content (GRichTextField) \"Drive the monsters off around Dawn Village (1/10)\"", output);
        }

        [Fact]
        public void TaskIsAcceptedThenHandedInForItsReward()
        {
            using var server = ServerProcess.Start();
            string first = MainCity.Run(MainCity.Enter("world_task", "Courier") + Accept + "tree cnt_task/list_task\n");
            MainCity.NoError(first);
            Assert.Contains("\"Bring the Elder's letter to Ferryman Ulo in River Town\"", first);

            // A second start: the stand-in still holds the step; tracking leads back to River Town's ferryman.
            string second = MainCity.Run(MainCity.Enter("world_task", null) + Track + "tapnpc 200201\nwait 1\nclick Middle/#1/btn_ok\nclick Middle/#1/btn_ok\nwait 1\ntree tipsView\ntree cnt_task/list_task\n");
            MainCity.NoError(second);
            Assert.Contains("\"Got Small Potion x2\"", second);
            Assert.Contains("主线任务完成==>500001", second);
            Assert.DoesNotContain("Bring the Elder's letter", second);

            // The next step asks a riddle: a wrong answer gets the step's own refusal and no hand-in, the right one hands it in.
            const string Ask = "tapnpc 200201\nwait 1\nclick Middle/#1/btn_ok\nwait 1\n";
            string third = MainCity.Run(MainCity.Enter("world_task", null) + Ask + "click answer/#0\nwait 1\ntree txt_talk\n" + Ask + "click answer/#1\nwait 2\ntree txt_talk\n");
            MainCity.NoError(third);
            Assert.Contains("\"Not quite. Think again and come back.\"", third);
            Assert.Contains("\"Well answered! Safe travels.\"", third);
            // Two answers sent, but three hand-ins in all: the errand's two steps and the riddle once.
            Assert.Equal(2, server.Log.Split('\n').Count(l => l.Contains("-> 2127")));
            Assert.Equal(3, server.Log.Split('\n').Count(l => l.Contains("-> 2000")));
            Assert.Contains("主线任务完成==>500002", third);
        }

        [Fact]
        public void GuideStepAdvancesByItsClickAndIsRecorded()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("world_guide", "Pupil") + Accept +
                "tree Guide/#2/txtContent\nclick Guide/#2/target\nwait 1\ntree Guide/#2/txtContent\nclick Guide/#2/btnView\nwait 2\n" +
                "tree content\nclick btn_next\nwait 1\nclick btn_next\nwait 1\nclick Guide/#2/target\nwait 1\n");
            MainCity.NoError(output);
            Assert.Contains("\"Tap here to open the world map\"", output);
            Assert.Contains("OpenWinClass:WorldMapWindow", output);
            Assert.Contains("\"Choose a village to travel to\"", output);
            // The last step tells its lines in the dialog window (ConfigPlot), then a tap on what it points at (the map's frame) ends the guide.
            Assert.Contains("content (GRichTextField) \"Every village on the map is a gate away.\"", output);
            Assert.True(server.Saw("-> 3903"), server.Log);
            // Recorded: the next start brings no guide.
            Assert.DoesNotContain("OpenWinClass:GuideWindow", MainCity.Run(MainCity.Enter("world_guide", null)));
        }

        [Fact]
        public void WorldMapRefusesTooHighAZoneAndTravelsToAVillage()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("world_map", "Traveller") +
                "click topMapInfo/transmiBtn\nwait 1\nclick levelPage/teleportBtn\nwait 1\ntree tipsView\n" +
                // The map button shows the village page, then the big map: its NPC folder lists the map's NPCs, a tap walks there.
                "click btnMap\nclick btnMap\nwait 1\ntree bigMapView/npcList\nclick bigMapView/npcList/#0/expandButton\nwait 1\n" +
                "tree bigMapView/npcList/#1/titleText\nclick bigMapView/npcList/#1\nwait 3\ntree topMapInfo/mapPos\n" +
                "click btnMap\nclick worldPage/world2\nwait 1\ntree tipsView\nclick worldPage/n1\nwait 3\ntree topMapInfo\n");
            MainCity.NoError(output);
            Assert.Contains("\"Reach level 10 to enter\"", output);
            Assert.Contains("#0 (UI_TreeNewItem) \"NPCs\"", output);
            Assert.Contains("#1 (UI_TreeNewItem) \"Gates\"", output);
            Assert.Contains("titleText (GTextField) \"Ferryman Ulo\"", output);
            Assert.Contains("mapPos (GTextField) \"12,12\"", output);
            Assert.Contains("\"No villages in this region yet\"", output);
            Assert.Single(server.Log.Split('\n'), l => l.Contains("-> 907"));
            Assert.Contains("mapName (GTextField) \"Dawn Village\"", output);
        }
    }
}
