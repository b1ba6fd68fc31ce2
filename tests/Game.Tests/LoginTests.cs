/*
 * Drives the client through MainCity scripts while a GameServer process runs, then checks the
 * client output and the server log. One test shows that a new account makes its role and that a
 * later start enters without making one; the other shows that an empty or taken name is refused.
 */
using Xunit;

namespace Game.Tests
{
    public class LoginTests
    {
        [Fact]
        public void NewAccountCreatesItsRoleAndReachesTheMainCity()
        {
            using var server = ServerProcess.Start();
            // Enter builds the login script for the account and name, and the appended tree
            // command dumps roleInfoView so that the name check below can find it.
            string first = MainCity.Run(MainCity.Enter("login_test", "Tester") + "tree roleInfoView\n");
            MainCity.NoError(first);
            Assert.Contains("OpenWinClass:MainCityNewWindow", first);
            Assert.Contains("名字：Tester", first);  // the role's data from AckInitPlayerInfo
            Assert.True(server.Saw("<- 105 AckCreatePlayer"), server.Log);

            // A second start with the same account: the stand-in holds the role, which enters straight away.
            string second = MainCity.Run(MainCity.Enter("login_test", null));
            MainCity.NoError(second);
            Assert.DoesNotContain("OpenWinClass:CreateNewWindow", second);
            Assert.Contains("名字：Tester", second);
            Assert.True(server.Saw("-> 115"), server.Log);
            Assert.Single(server.Log.Split('\n'), l => l.Contains("-> 104"));
        }

        [Fact]
        public void EmptyOrTakenNameIsRefusedAndNoRoleIsMade()
        {
            using var server = ServerProcess.Start();
            MainCity.Run(MainCity.Enter("first", "Taken"));
            // The second account tries the go button with no name and then with the name the first
            // account took, dumping the HUD after each try so that both refusal texts reach the
            // output.
            string output = MainCity.Run(MainCity.Enter("second", null) +
                "click goButton\nwait 2\ntype txt_name\nclick goButton\ntree HUD\ntype txt_name Taken\nclick goButton\nwait 1\ntree HUD\n");
            MainCity.NoError(output);
            Assert.Contains("\"Please enter a name\"", output);
            Assert.Contains("\"This name is taken or not allowed\"", output);
            Assert.DoesNotContain("OpenWinClass:BirthWindow", output);
            // The one -> 104 line is the first account's, so the second account sent none for
            // either name.
            Assert.Single(server.Log.Split('\n'), l => l.Contains("-> 104"));
        }
    }
}
