/*
 * Loads every config table through Repo.LoadConfig, then reads chosen rows back through the
 * HotSingleton managers: plain fields, a string array, a missing row, dictionaries that
 * ConfigAllControlMgr builds, and one lookup chained across two tables.
 */
using BrinoVex;
using ILGame;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void AllTablesLoadAndRowsReadBack()
        {
            Repo.LoadConfig();

            // Rows from tools/config_data, read back through the managers' lookups.
            ConfigPlatformVO platform = HotSingleton<ConfigPlatformMgr>.Ins.getVO(1);
            Assert.Equal("http://127.0.0.1:18761", platform.loginUrl);
            Assert.Equal("official", platform.sdk_header);
            Assert.Equal("Please choose a server", HotSingleton<ConfigLanguageMgr>.Ins.getVO(520006).zh_tw);
            ConfigRoleModelVO model = HotSingleton<ConfigRoleModelMgr>.Ins.getVO(100171);
            Assert.Equal("spine_100171", model.spineAni);
            Assert.Equal(new[] { "eye_2" }, model.eye);
            Assert.Equal(99, HotSingleton<ConfigItemMgr>.Ins.getVO(100014).overlap);
            Assert.Equal(10102, HotSingleton<ConfigSceneMgr>.Ins.getVO(2006).name);
            // Enemy 2003's baseFormerId is passed to the base table's former-id index, which
            // resolves to base row 3003, so this fails if either table or that index is wrong.
            Assert.Equal(3003, HotSingleton<ConfigEnemyBaseMgr>.Ins.getVOByFormerId(HotSingleton<ConfigEnemyMgr>.Ins.getVO(2003).baseFormerId).id);
            // Task id 1 has no row, and getVO gives null for it instead of throwing.
            Assert.Null(HotSingleton<ConfigTaskMgr>.Ins.getVO(1));

            // The birth places and role models that role creation reads from ConfigAllControlVO.
            Assert.Equal(2002, HotSingleton<ConfigAllControlMgr>.Ins.GetBirthPosDic()[2006].pet);
            Assert.Equal(100170, HotSingleton<ConfigAllControlMgr>.Ins.PlayerModelsDic()["player2"].colorList[0]);
        }
    }
}
