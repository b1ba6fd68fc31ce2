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
        public void GmLevelsGiveFreePointsThatAddPointWindowSpendsAndMoreThanFreeIsRefused()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("points", "Pointer") + Gm(3, "2") + RoleScreen +
                "tree Middle/#4/cnt_base/txt_level\ntree Middle/#4/cnt_base/txt_point\n" +
                // AddPointWindow holds all 8 free points, pending; the role screen spends 2 of them meanwhile.
                "click cnt_base/btn_add_point\nwait 2\n" + string.Concat(System.Linq.Enumerable.Repeat("click Middle/#5/btn_vit_r\n", 8)) +
                "click Middle/#4/btn_dex_r\nclick Middle/#4/btn_dex_r\nclick Middle/#4/btn_ok\nwait 1\n" +
                "tree Middle/#4/cnt_base/cnt_baseAtrris/txt_dex\ntree Middle/#4/cnt_base/txt_point\n" +
                // Now the 8 pending are more than the 6 free: refused with the tip, nothing changes.
                "click Middle/#5/sureButton\nwait 1\ntree HUD\ntree Middle/#4/cnt_base/cnt_baseAtrris/txt_vit\ntree Middle/#4/cnt_base/txt_point\n");
            MainCity.NoError(output);
            Assert.Contains("tcp: GM @level [2]", server.Log);
            Assert.Contains("txt_level (GTextField) \"[color=#FFFFFF]Lv.3[/color]\"", output);
            Assert.Contains("txt_point (GTextField) \"8\"", output);
            Assert.Contains("txt_dex (GButton) \"7\"", output);
            Assert.Contains("\"Not enough free points\"", output);
            Assert.Contains("txt_vit (GButton) \"0\"", output);
            Assert.DoesNotContain("txt_point (GTextField) \"0\"", output.Substring(output.LastIndexOf("txt_dex (GButton)")));
        }

        [Fact]
        public void GmMoneyShowsInTheResourcesAndAWornGmTitleOnTheRoleScreen()
        {
            using var server = ServerProcess.Start();
            const string diamonds = "tree cnt_resource/resourceList/#0\n";
            string output = MainCity.Run(MainCity.Enter("titles", "Titled") + RoleScreen + diamonds + "click Bg/closeButton\nwait 1\n" +
                Gm(1, "400001", "500") + Gm(4, "1") + RoleScreen + diamonds +
                "click btn_title\nwait 2\ntree TitleView/list_title\n" +
                "click TitleView/btn_show_model\nwait 1\nclick TitleView/btn_close\nwait 1\ntree RoleTitleCom\n");
            MainCity.NoError(output);
            var held = System.Text.RegularExpressions.Regex.Matches(output, "#0 \\(UI_resourceItem\\) \"(\\d+)\"");
            Assert.Equal(2, held.Count);
            Assert.Equal(500, int.Parse(held[1].Groups[1].Value) - int.Parse(held[0].Groups[1].Value));
            Assert.Contains("roleTitleCom (UI_RoleTitleCom) \"Brave\"", output);
            Assert.Contains("RoleTitleCom (UI_RoleTitleCom) \"Brave\"", output);
            Assert.True(server.Saw("-> 170"), server.Log);
        }

        [Fact]
        public void RenameRefusesAnEmptyNameAndWithoutACardOffersTheShop()
        {
            using var server = ServerProcess.Start();
            string output = MainCity.Run(MainCity.Enter("rename", "Namer") + RoleScreen +
                "click btn_change_name\nwait 1\nclick CharacterRename/btn_ok\nwait 0.5\ntree HUD\n" +
                "type CharacterRename/input_name Zed\nclick CharacterRename/btn_ok\nwait 1\ntree PopUp\n");
            MainCity.NoError(output);
            Assert.Contains("\"Please enter a name\"", output);
            Assert.Contains("\"You have no rename card. Go to the shop?\"", output);
            Assert.False(server.Saw("-> 156"), server.Log);
        }

        [Fact]
        public void SettingsAndThePasswordLockAreKeptByTheServer()
        {
            using var server = ServerProcess.Start();
            const string settings = "click list_mainBtns1/sysSettingButton\nwait 2\n";
            string output = MainCity.Run(MainCity.Enter("settings", "Setter") + settings +
                "click systemSetting/swicth4\n" +
                "click passwordLockerView/lockButton\nwait 1\ntype locksetPassword 1234\ntype locknotarizePassword 1234\n" +
                "click lockConfirmButton\nwait 1\ntree passwordLockerView/titleButton\n" +
                "click passwordLockerView/unlockButton\nwait 1\ntype unLockPassword 9999\nclick unLockConfirmButton\nwait 1\ntree HUD\n" +
                "click bgFrame/closeButton\nwait 1\n");
            MainCity.NoError(output);
            Assert.Contains("titleButton (GTextField) \"Password lock: on\"", output);
            Assert.Contains("\"Wrong password\"", output);
            Assert.Contains("tcp: setting 4 = 1", server.Log);

            // A second start: the kept setting and the lock come back with the role.
            string second = MainCity.Run(MainCity.Enter("settings", null) + settings + "tree passwordLockerView/titleButton\n");
            MainCity.NoError(second);
            Assert.Contains("titleButton (GTextField) \"Password lock: on\"", second);
            Assert.Contains("更新系统设置 +++++++++++++++", second);
            Assert.DoesNotContain("更新系统设置 +++++++++++++++0", second);
        }
    }
}
