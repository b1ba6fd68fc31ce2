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
        public void AttackRoundTakesDamageOffTheTargetAndQueuesTheHit()
        {
            EngineLoop.AssetsRoot = Repo.Assets;
            ConfigMgrRegister.loadConfigData();
            ConfigMgrRegister.afterLoadConfigData();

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
