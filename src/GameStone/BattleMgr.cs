using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// The engine side of the battle scene: the fighters by battle index and the taps on them.
    /// Drawing is not done here: a fighter's model is its head bar (UI_BattleHUD's BattleUnitHUD,
    /// named unit&lt;index&gt;) on the fight select layer, and a click on it is a tap on the model.
    /// </summary>
    public class BattleMgr
    {
        private readonly Dictionary<int, BattleUnit> m_units = new Dictionary<int, BattleUnit>();
        private Action<object, long> m_insertThing;
        private bool m_isHangUpCoroutines;

        /// <summary>
        /// Receives the taps that UiPressSelect passes on: the press type and the unit.
        /// </summary>
        public Action<int, BattleUnit> onPressSelect;

        public Dictionary<int, BattleUnit> BattleUnits { get { return m_units; } }

        public BattleUnit GetBattleUnit(int index)
        {
            BattleUnit unit;
            m_units.TryGetValue(index, out unit);
            return unit;
        }

        public void AddBattleUnitData(BattleUnitData data)
        {
            if (data == null)
            {
                return;
            }
            BattleUnit unit = GetBattleUnit(data.index);
            if (unit == null)
            {
                unit = new BattleUnit();
                m_units[data.index] = unit;
            }
            if (unit.entity == null)
            {
                unit.entity = new GameObject("fighter" + data.index).AddComponent<ThingObj>();
                unit.entity.uId = data.uId;
                unit.entity.thingUI = UIPackage.CreateObject("UI_BattleHUD", "BattleUnitHUD");
                unit.entity.thingUI.name = "unit" + data.index;
                BattleUnit tapped = unit;
                unit.entity.thingUI.onClick.Add(() => UiPressSelect(1, tapped));
                GameStage.Singleton.FightSelectLayer?.AddChild(unit.entity.thingUI);
            }
            unit.index = data.index;
            unit.data = data;
            unit.side = data.index < 20 ? 1 : 2;
            unit.isPlayer = data.isPlayer;
            unit.isDead = false;
        }

        /// <summary>
        /// Puts an empty pet slot at index, to be filled when the pet's data arrives.
        /// </summary>
        public void AddNewPetData(int index)
        {
            BattleUnit unit = new BattleUnit();
            unit.index = index;
            unit.side = index < 20 ? 1 : 2;
            unit.isPlayerPet = true;
            unit.data = new BattleUnitData { index = index };
            m_units[index] = unit;
        }

        /// <summary>
        /// Takes the fighter at index off the scene: caught, gone back or fled.
        /// </summary>
        public void RemoveBattleUnit(int index)
        {
            BattleUnit unit = GetBattleUnit(index);
            if (unit != null)
            {
                unit.entity?.thingUI?.Dispose();
                m_units.Remove(index);
            }
        }

        public void RemoveAllBattleUnit()
        {
            foreach (BattleUnit unit in m_units.Values)
            {
                unit.entity?.thingUI?.Dispose();
            }
            m_units.Clear();
        }

        public void UiPressSelect(int type, BattleUnit unit)
        {
            if (onPressSelect != null && unit != null)
            {
                onPressSelect(type, unit);
            }
        }

        /// <summary>
        /// Holds (true) or releases the battle coroutines, e.g. while the app is paused.
        /// </summary>
        public void SettingIsHangUpCorutines(bool isHangUp)
        {
            m_isHangUpCoroutines = isHangUp;
        }

        public void RegisterBattleThing(Action<object, long> insertThing)
        {
            m_insertThing = insertThing;
        }
    }
}
