using System.Linq;
using Google.Protobuf;
using Xunit;

namespace Game.Tests
{
    /// <summary>The role's screens, the settings and the GM window, from the main city through the host.</summary>
    public class RoleTests
    {
        /// <summary>Host commands that send the GM window's command number index (ConfigGM row order) with its parameters.</summary>
        static string Gm(int index, params string[] args)
        {
            string s = "click GmBtn\nwait 1\nclick GmBtnList/#" + index + "\n";
            for (int i = 0; i < args.Length; i++) s += "type paramList/#" + i + "/ParamInput " + args[i] + "\n";
            return s + "click SendBtn\nwait 1\nclick GmBtn\nwait 1\n";
        }

        const string RoleScreen = "click roleInfoView/cnt_head\nwait 2\n";

        [Fact]
        public void GmLevelsGiveFreePointsThatTheRoleScreenSpendsAndAddPointWindowShowsTheSchemes()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("points", "Pointer") + Gm(3, "2") + RoleScreen +
                "tree cnt_base/txt_level\ntree cnt_base/txt_point\n" +
                // A point added and cancelled goes: its minus button hides, and btn_ok sends only the two added after.
                "click btn_dex_r\ntree btn_dex_l\nclick btn_cancel_add\ntree btn_dex_l\n" +
                "click btn_dex_r\nclick btn_dex_r\nclick btn_ok\nwait 1\ntree cnt_base/cnt_baseAtrris/txt_dex\ntree cnt_base/txt_point\n" +
                // AddPointWindow's plan button opens the point schemes, the free share described.
                "click cnt_base/btn_add_point\nwait 2\nclick planButton\nwait 1\ntree txt_desc\n");
            MainCity.NoError(output);
            Assert.Contains("tcp: GM @level [2]", server.Log);
            Assert.Contains("txt_level (GTextField) \"[color=#FFFFFF]Lv.3[/color]\"", output);
            Assert.Contains("txt_point (GTextField) \"8\"", output);
            Assert.Contains("btn_dex_l (GButton)\n", output);
            Assert.Contains("btn_dex_l (GButton) [hidden]", output);
            Assert.Contains("txt_dex (GButton) \"7\"", output);
            Assert.Contains("txt_point (GTextField) \"6\"", output);
            Assert.Contains("txt_desc (GTextField) \"Share out the points as you like", output);
        }

        /// <summary>A role of level 3 holding 20000 coins (400401, what the plans cost), on the role screen.</summary>
        static (LocalServer, HostRun, object) PlanRole(string account, string name)
        {
            var server = new LocalServer();
            var host = new HostRun(MainCity.Enter(account, name));
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session(name);
            LocalServer.Call(s, "Gm", "@level,2");
            LocalServer.Call(s, "ChangeAttr", 400401, 20000L);
            host.Send(RoleScreen);
            return (server, host, s);
        }

        [Fact]
        public void PlanTabsUnlockAndSwitchNaturePlansAndTalentPlansKeepTheirPoints()
        {
            var (server, host, s) = PlanRole("role_plans", "Planwright");
            using var _ = server;
            const string sure = "wait 1\nclick PopUp/#0/sureButton\nwait 1\n";
            // 3 points on dex in talent plan 1; plan 2, unlocked and taken, has all 8 free; plan 1 again has its 3 on dex.
            host.Send("click btn_dex_r\nclick btn_dex_r\nclick btn_dex_r\nclick btn_ok\nwait 1\n" +
                "click cnt_base/downPage/#1\n" + sure + "click cnt_base/downPage/#1\n" + sure + "tree cnt_base/txt_point\n" +
                "click cnt_base/downPage/#0\n" + sure + "tree cnt_base/txt_point\n");
            Assert.True(LocalServer.Until(() => host.Count("txt_point (GTextField)") == 2, 60), host.Output);
            // Nature plan 2 opens the nature window: the first change asks, then 5 earth and 5 water unlock it; the tab then switches to it.
            host.Send("click cnt_base/upPage/#1\nwait 2\nclick btn_earth_r\n" + sure + string.Concat(Enumerable.Repeat("click btn_earth_r\n", 4)) +
                string.Concat(Enumerable.Repeat("click btn_water_r\n", 5)) + "click unlock\n" + sure + "click cnt_base/upPage/#1\n" + sure);
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "NaturePlan") == 102, 60), host.Output);
            Assert.Equal(5L, LocalServer.Money(s, 5));
            // Reborn, the role has the point-plans page: the plan in use has dex 5 + 3, talent plan 2 none spent.
            LocalServer.Call(s, "Gm", "@rebirth,1");
            host.Send("wait 1\nclick btn_attr_statery\nwait 2\ntree cnt_attri_select/txt_dex\nclick cnt_attri_select/list_btns2/#1\ntree cnt_attri_select/txt_dex\n");
            Assert.True(LocalServer.Until(() => host.Count("txt_dex (GButton)") == 2, 60), host.Output);
            // Short of coins, point plan 3's unlock is refused; with them it is unlocked (5000), and the page, refreshed, then offers to take it.
            LocalServer.Call(s, "ChangeAttr", 400401, -13000L);
            host.Send("click cnt_attri_select/list_btns2/#2\nclick btn_start2\nwait 1\nclick PopUp/#0/sureButton\nwait 1\ntree HUD\n");
            Assert.True(LocalServer.Until(() => host.Count("tips (GRichTextField) \"Not enough money\"") == 1, 60), host.Output);
            LocalServer.Call(s, "ChangeAttr", 400401, 13000L);
            host.Send("click cnt_attri_select/list_btns2/#2\nclick btn_start2\n" + sure + "click cnt_attri_select/list_btns2/#2\nclick btn_start2\nwait 1\n" +
                "tree PopUp/#0/title\nclick PopUp/#0/cancelButton\nwait 1\n");
            Assert.True(host.WaitFor("\"Switch plans for 100?\""), host.Output);
            // Nature plan 1 renamed there; the role's own rename, opened next, asks for its rename card and renames no plan.
            host.Send("click cnt_attri_select/list_btns1/#0\nclick cnt_attri_select/btn_modify1\nwait 0.5\ntype CharacterRename/input_name PlanA\n" +
                "click CharacterRename/btn_ok\nwait 0.5\nclick cnt_attri_select/btn_back\nwait 0.5\nclick btn_change_name\nwait 0.5\n" +
                "type CharacterRename/input_name Zed\nclick CharacterRename/btn_ok\nwait 0.5\ntree PopUp\nclick PopUp/#0/cancelButton\nwait 0.5\n" +
                "click CharacterRename/btn_close\nwait 0.5\nclick btn_attr_statery\nwait 1\n");
            Assert.True(host.WaitFor("\"You have no rename card. Go to the shop?\""), host.Output);
            var names = ((System.Collections.IDictionary)LocalServer.Field(s, "Plans")).Values.Cast<object>().Select(p => (string)p.GetType().GetField("Name").GetValue(p));
            Assert.Equal(new[] { "PlanA" }, names.Where(x => x == "PlanA" || x == "Zed"));
            // Nature plan 3 unlocked there (5000) and, its elements unset, taken: the nature window opens.
            host.Send("tree cnt_attri_select/list_btns1/#2\nclick cnt_attri_select/list_btns1/#2\nclick btn_start1\n" + sure +
                "click cnt_attri_select/list_btns1/#2\nclick btn_start1\nwait 2\ntree Attrview/bar_earth\n");
            Assert.True(host.WaitFor("bar_earth (UI_cnt_bar_earth)"), host.Output);
            Assert.Contains("(UI_BtnAddAttri) \"Nature plan 3\"", host.Output);  // a plan never named has its row's name
            // 3 earth set there and used are kept for the plan (taking it cost 100).
            host.Send("click Attrview/btn_earth_r\nclick Attrview/btn_earth_r\nclick Attrview/btn_earth_r\nclick useBtn\n" + sure);
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "NaturePlan") == 103 && LocalServer.Money(s, 5) == 3, 60), host.Output);
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("txt_point (GTextField) \"8\"", output);
            Assert.Contains("txt_point (GTextField) \"5\"", output);
            Assert.StartsWith("txt_dex (GButton) \"5\"", output.Substring(output.LastIndexOf("txt_dex (GButton)")));
            Assert.Contains("txt_dex (GButton) \"8\"", output);
            Assert.Equal(201, (int)LocalServer.Field(s, "TalentPlan"));
            Assert.Equal(20000L - 1000 - 100 - 1000 - 100 - 100 - 5000 - 5000 - 100, LocalServer.Money(s, 400401));
        }

        [Fact]
        public void AutoPointWindowsCustomPlanSharesTheLevelsPoints()
        {
            var (server, host, s) = PlanRole("role_auto", "Autopointer");
            using var _ = server;
            int dex = (int)LocalServer.Call(s, "AttrValue", 4), vit = (int)LocalServer.Call(s, "AttrValue", 1);
            // The custom tab: 3 vit and 6 dex of its 9, started; two levels' 8 points go 3:6.
            host.Send("click btn_auto_add\nwait 2\nclick btn4\n" + string.Concat(Enumerable.Repeat("click Middle/#5/btn_vit_r\n", 3)) +
                string.Concat(Enumerable.Repeat("click Middle/#5/btn_dex_r\n", 6)) + "tree cnt_info\nclick btn_start\nwait 1\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "AutoId") == -1), host.Output);
            LocalServer.Call(s, "Gm", "@level,2");
            Assert.Equal(dex + 5, LocalServer.Call(s, "AttrValue", 4));
            Assert.Equal(vit + 3, LocalServer.Call(s, "AttrValue", 1));
            // AddPointWindow's auto share of the 8 free points, confirmed, leaves none pending.
            host.Send("click btn_close\nwait 0.5\nclick cnt_base/btn_add_point\nwait 1\nclick autoButton\nwait 0.5\nclick sureButton\nwait 1\ntree txt_dex_tips\ntree txt_point\n");
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("txt_dex (GTextField) \"6\"", output);
            Assert.Contains("txt_point (GTextField) \"0\"", output);
            Assert.DoesNotContain("txt_dex_tips (GTextField) \"+8\"", output);
        }

        [Fact]
        public void RoleScreensSideWindowsFillThePoolsSetTheElementsAndChangeTheLooks()
        {
            using var server = new LocalServer();
            using var host = new HostRun(MainCity.Enter("role_decor", "Dresser"));
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Dresser");
            foreach (string gm in new[] { "@skin,302", "@skin,311", "@bag 401010,2", "@bag 401084,1" }) LocalServer.Call(s, "Gm", gm);
            // The hp pool takes both Health Vials (500 each); the Element Stone sets 5 earth and 5 water (the first tap asks).
            host.Send(RoleScreen + "click cnt_base/btn_alterHp\nwait 2\nclick list_attris/#0/sureButton\nwait 1\ntree list_attris/#0/bar\nclick bg/closeButton\nwait 1\n" +
                "click cnt_base/btn_alterNature\nwait 2\nclick btn_earth_r\nwait 1\nclick PopUp/#0/sureButton\nwait 1\n" + string.Concat(Enumerable.Repeat("click btn_earth_r\n", 4)) +
                string.Concat(Enumerable.Repeat("click btn_water_r\n", 5)) + "click sureButton\nwait 1\ntree PopUp/#0/title\nclick PopUp/#0/sureButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => LocalServer.Money(s, 5) == 5 && LocalServer.Money(s, 6) == 5, 60), host.Output);
            Assert.Equal(1000L, LocalServer.Money(s, 27));
            Assert.Equal(0L, LocalServer.Items(s, 401084));
            // The owned skin is listed and worn; the aura tab wears the aura's attributes; the look tab without a Look Card offers the shop.
            host.Send("click btn_look\nwait 2\ntree cnt_content0/list_skin\nclick cnt_content0/btn_wear_skin\n" +
                "click tabList/#1\nwait 1\nclick cnt_content1/btn_wear_attris\nwait 1\nclick tabList/#2\nwait 1\nclick btn_change\nwait 1\ntree PopUp/#0/title\nclick PopUp/#0/cancelButton\nwait 1\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "WearAuraAttr") == 311 && host.Count("Go to the shop?") == 1, 60), host.Output);
            Assert.Equal(302, (int)LocalServer.Field(s, "WearSkin"));
            LocalServer.Call(s, "Handle", 164, new ProtoVO.ReqWearSkin { SkinId = 301 }.ToByteArray());
            Assert.Equal(302, (int)LocalServer.Field(s, "WearSkin"));
            // With a Look Card the second model is taken for it.
            LocalServer.Call(s, "Gm", "@bag 401104,1");
            host.Send("click list_model/#1\nwait 1\nclick btn_change\nwait 1\ntree PopUp/#0/title\nclick PopUp/#0/sureButton\nwait 2\n");
            Assert.True(LocalServer.Until(() => (int)LocalServer.Field(s, "Model") == 100170 && LocalServer.Items(s, 401104) == 0, 60), host.Output);
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("title (GTextField) \"1000/(", output);
            Assert.Contains("title (GRichTextField) \"Use an Element Stone to set these elements?\"", output);
            Assert.Contains("txt_skin_name1 (GTextField) \"Festival Robe\"", output);
            Assert.Contains("title (GRichTextField) \"Take this look for one Look Card?\"", output);
        }

        [Fact]
        public void GmMoneyAndTitlesShowOnTheRoleScreenThenTheDictionarysElementCalculatorWeighs()
        {
            using var server = ServerProcess.Start();
            const string diamonds = "tree cnt_resource/resourceList/#0\n";
            using var host = new HostRun(MainCity.Enter("titles", "Titled") + RoleScreen + diamonds + "click Bg/closeButton\nwait 1\n" +
                Gm(1, "400001", "500") + Gm(4, "1") + RoleScreen + diamonds +
                "click btn_title\nwait 2\ntree TitleView/list_title\n" +
                "click TitleView/btn_show_model\nwait 1\nclick TitleView/btn_close\nwait 1\ntree RoleTitleCom\n" +
                "click btn_title\nwait 2\nclick TitleView/tagList/#1\nwait 1\nclick TitleView/list_title/#1\nclick TitleView/btn_show_model\nwait 1\ntree HUD\n" +
                "click TitleView/btn_close\nwait 1\nclick Bg/closeButton\nwait 1\n");
            // The novice dictionary opens from the mascot's help, shown once a tap's clip has played; the tap may roll the
            // easter-egg hint instead (ConfigGuidelinesGenie 6), which goes after its 5 seconds.
            for (int tries = 0; tries < 10 && !host.Output.Contains("OpenWinClass:NoviceDictionaryWindow"); tries++)
            {
                int trees = host.Count("model (GGraph)");
                host.Send((tries == 0 ? "tree Guide/#0/cnt_guide1\n" : "wait 5\n") + "click Guide/#0/model\nwait 1.2\nclick cnt_guide1/list_guide/#0\nwait 1\ntree Guide/#0/model\n");
                Assert.True(LocalServer.Until(() => host.Count("model (GGraph)") > trees, 120), host.Output);
            }
            // Its Elements tab: the calculator, 10 earth against 10 water (the first tap asks).
            host.Send("click bigPageList/#2\nwait 2\nclick att_btn_earth_r\nwait 1\nclick PopUp/#0/sureButton\nwait 1\n" +
                string.Concat(Enumerable.Repeat("click att_btn_earth_r\n", 9)) + string.Concat(Enumerable.Repeat("click def_btn_water_r\n", 10)) +
                "click btn_ok\nwait 1\ntree txt_result_title\n");
            string output = host.Finish();
            MainCity.NoError(output);
            var held = System.Text.RegularExpressions.Regex.Matches(output, "#0 \\(UI_resourceItem\\) \"(\\d+)\"");
            Assert.Equal(2, held.Count);
            Assert.Equal(500, int.Parse(held[1].Groups[1].Value) - int.Parse(held[0].Groups[1].Value));
            Assert.Contains("roleTitleCom (UI_RoleTitleCom) \"Brave\"", output);
            Assert.Contains("RoleTitleCom (UI_RoleTitleCom) \"Brave\"", output);
            Assert.True(server.Saw("-> 170"), server.Log);
            Assert.Contains("\"You do not hold this title\"", output);
            Assert.Contains("txt_result_title (GTextField) \"The", output);
            Assert.Contains("cnt_guide1 (UI_CntGuide1) [hidden]", output);
        }

        [Fact]
        public void RenameSpendsTheCardAndRefusesAnEmptyOrTakenName()
        {
            using var server = ServerProcess.Start();
            MainCity.Run(MainCity.Enter("first", "Taken"));
            const string rename = "click CharacterRename/btn_ok\nwait 1\nclick PopUp/#0/sureButton\nwait 0.5\n";
            string output = MainCity.Run(MainCity.Enter("rename", "Namer") + RoleScreen +
                "click btn_change_name\nwait 1\nclick CharacterRename/btn_ok\nwait 0.5\ntree HUD\n" +
                "type CharacterRename/input_name Zed\nclick CharacterRename/btn_ok\nwait 1\ntree PopUp\nclick PopUp/#0/cancelButton\nwait 1\n" +
                "click CharacterRename/btn_close\nwait 1\nclick Bg/closeButton\nwait 1\n" + Gm(0, "401004", "1") + RoleScreen + "click btn_change_name\nwait 1\n" +
                "type CharacterRename/input_name Taken\n" + rename + "tree HUD\n" +
                "type CharacterRename/input_name Zed\n" + rename + "wait 1.5\ntree txt_name\n");
            MainCity.NoError(output);
            Assert.Contains("\"Please enter a name\"", output);
            Assert.Contains("\"You have no rename card. Go to the shop?\"", output);
            Assert.Contains("\"This name is taken or not allowed\"", output);
            Assert.Contains("txt_name (GTextField) \"Zed\"", output);
            Assert.Equal(2, server.Log.Split('\n').Count(l => l.Contains("-> 156")));
        }

        [Fact]
        public void SoundVolumeIsKeptOnThisDeviceForTheNextStart()
        {
            using var server = ServerProcess.Start();
            const string settings = "click list_mainBtns1/sysSettingButton\nwait 2\ntree systemSetting/soundVoice\n";
            var shown = new System.Text.RegularExpressions.Regex("soundVoice \\(GSlider\\) \"(\\d+)\"");
            int volume;
            using (var host = new HostRun(MainCity.Enter("sound_test", "Hearer") + settings))
            {
                Assert.True(LocalServer.Until(() => shown.IsMatch(host.Output), 90), host.Output);
                volume = shown.Match(host.Output).Groups[1].Value == "40" ? 55 : 40;  // another volume than the one kept before
                host.Send("type systemSetting/soundVoice " + volume + "\nclick bgFrame/closeButton\nwait 1\n");
                MainCity.NoError(host.Finish());
            }
            Assert.Contains("soundVoice (GSlider) \"" + volume + "\"", MainCity.Run(MainCity.Enter("sound_test", null) + settings));
        }

        [Fact]
        public void SettingsAndThePasswordLockAreKeptByTheServer()
        {
            using var server = ServerProcess.Start();
            const string settings = "click list_mainBtns1/sysSettingButton\nwait 2\n";
            string output = MainCity.Run(MainCity.Enter("settings", "Setter") + settings +
                "click systemSetting/swicth4\nclick battleSetting/baseSettingList/#0/toggle1\n" +
                "click passwordLockerView/lockButton\nwait 1\ntype locksetPassword 1234\ntype locknotarizePassword 1243\nclick lockConfirmButton\nwait 1\ntree HUD\n" +
                "click passwordLockerView/lockButton\nwait 1\ntype locksetPassword 1234\ntype locknotarizePassword 1234\n" +
                "click lockConfirmButton\nwait 1\ntree passwordLockerView/titleButton\n" +
                "click passwordLockerView/unlockButton\nwait 1\ntype unLockPassword 9999\nclick unLockConfirmButton\nwait 1\ntree HUD\n" +
                "click bgFrame/closeButton\nwait 1\n");
            MainCity.NoError(output);
            Assert.Contains("titleButton (GTextField) \"Password lock: on\"", output);
            Assert.Contains("\"Wrong password\"", output);
            Assert.Contains("tcp: setting 4 = 1", server.Log);
            Assert.Contains("\"The two passwords differ\"", output);
            Assert.Contains(" 10=1,11 ", server.Log);

            // A second start: the kept setting and the lock come back with the role.
            // The battle setting comes back too: the pet's first action (12) switched on and the settings left through the
            // blacklist button, they send it as it was kept, with the pet's.
            string second = MainCity.Run(MainCity.Enter("settings", null) + settings + "tree passwordLockerView/titleButton\n" +
                "click battleSetting/baseSettingList/#1/toggle1\nclick btn_black_friend\nwait 1\n");
            MainCity.NoError(second);
            Assert.Contains("titleButton (GTextField) \"Password lock: on\"", second);
            Assert.Contains("更新系统设置 +++++++++++++++", second);
            Assert.DoesNotContain("更新系统设置 +++++++++++++++0", second);
            Assert.Contains(" 12=1,1 ", server.Log);
            Assert.Equal(2, server.Log.Split('\n').Count(l => l.Contains(" 10=1,11 ")));
        }

        [Fact]
        public void TheSettingsNoticeListsTheServersNoticesAndItsSurveyTakesOneAnswer()
        {
            using var server = ServerProcess.Start();
            // The survey's submit (AdviseWindow): without an answer it is refused; an answer is sent and closes it, and is kept.
            const string submit = "click cnt_evalution/btn_submit\nwait 2\n";
            string output = MainCity.Run(MainCity.Enter("notice_test", "Herald") + "click list_mainBtns1/sysSettingButton\nwait 2\n" +
                "click notice\nwait 2\ntree pageBtnList\nclick pageBtnList/#1\nwait 1\ntree label_content\ntree txtPreview\n" +
                "click btn_submit\nwait 2\nclick cnt_evalution/btn_submit\nwait 0.5\ntree HUD\nclick cnt_evalution/list_evaluation/#1\n" +
                "type cnt_evalution/input_evaluation More maps\n" + submit + "tree AdviseWindow\nclick btn_submit\nwait 2\ntree cnt_evalution/reward/txtLabel\n");
            MainCity.NoError(output);
            Assert.Contains("(UI_tagButton_01) \"Welcome\"", output);
            Assert.Contains("label_content (GLabel) \"No maintenance is planned for this server.\"", output);
            Assert.Contains("txtPreview_0 (GRichTextField) \"Tell us how you like the game.\"", output);
            Assert.Contains("\"Please choose your answer\"", output);
            Assert.Contains("tcp: vote 1 [72205] \"More maps\"", server.Log);
            Assert.Contains("not found: AdviseWindow", output);
            Assert.Contains("txtLabel (GTextField) \"Received\"", output);  // the answer kept, its gift given
        }

        [Fact]
        public void LanguagePickReloadsTheLoginThatKeepsTraditional()
        {
            using var server = ServerProcess.Start();
            // Whatever is picked, MultilingualMgr.LoadAllResource loads the Traditional strings and stores Traditional (1).
            string output = MainCity.Run("wait 4\nclick Middle/#1/closeButton\ntree pl_login/MultilingualButton\n" +
                "click pl_login/MultilingualButton\nclick dropdown/#2\nwait 2\ntree pl_login/MultilingualButton\n");
            MainCity.NoError(output);
            Assert.Equal(2, output.Split("OpenWinClass:LoginWindow").Length - 1);
            Assert.Equal(2, output.Split("MultilingualButton (GComboBox) \"1\"").Length - 1);
        }

        [Fact]
        public void PracticeAtLevel100ItsItemsFillTheBarForCoinsThenBreakThroughAndShortIsRefused()
        {
            using var server = new LocalServer();
            var host = new HostRun(MainCity.Enter("role_practice", "Practiser"));
            Assert.True(host.WaitFor("OpenWinClass:MainCityNewWindow"), host.Output);
            object s = server.Session("Practiser");
            LocalServer.Call(s, "Gm", "@level,99");
            LocalServer.Call(s, "Gm", "@bag 401030,2");
            LocalServer.Call(s, "Gm", "@bag 401094,1");
            LocalServer.Call(s, "ChangeAttr", 400101, 1000L);
            // Level 100 asks for a rating first. Two Practice Pills (100 exp, 20 coins each) fill the bar of 200: the first by
            // upgradeButton, the second by theKeyToUpgradeButton, which asks; the Great Practice Pill (1000) would overfill it and
            // asks too. At the bar the click breaks through (500 coins).
            host.Send("wait 1\nclick list_stars/#4\nclick btn_submit\nwait 1\n" + RoleScreen + "click practiceButton\nwait 2\nclick upgradeButton\nwait 2\n" +
                "click upgradeMaterList/#2\nclick upgradeButton\nwait 1\ntree PopUp/#0/title\nclick PopUp/#0/cancelButton\nwait 1\nclick upgradeMaterList/#0\n" +
                "click theKeyToUpgradeButton\nwait 1\ntree PopUp/#0/title\nclick PopUp/#0/sureButton\nwait 2\n" +
                "click upgradeButton\nwait 4\ntree attriSelectList\nclick upgradeButton\nwait 1\ntree HUD\n" +
                "click tagList/#1\nwait 2\ntree PracticeView/attriList\n");
            Assert.True(LocalServer.Until(() => host.Count("tips (GRichTextField) \"Not enough practice items") == 1, 60), host.Output);
            string output = host.Finish();
            MainCity.NoError(output);
            Assert.Contains("attriValue (GTextField) \"50\"", output);
            Assert.Contains("attriName (GTextField) \"Pet Practice\"", output);
            Assert.Contains("title (GRichTextField) \"This item gives more exp than the bar needs. Use it anyway?\"", output);
            Assert.Contains("title (GRichTextField) \"Use practice items up to the bar for 20 stone coins?\"", output);
            Assert.Equal(102, ((System.Collections.Generic.Dictionary<int, int[]>)LocalServer.Field(s, "Practice"))[101][0]);
            Assert.Equal(1000L - 20 - 20 - 500, LocalServer.Money(s, 400101));
        }
    }
}
