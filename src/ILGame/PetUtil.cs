using System.Collections.Generic;
using FairyGUI;

namespace ILGame
{
    /// <summary>
    /// Fills a pet's element list: four slots, earth, water, fire and wind in turn, or the four
    /// Maleifeiya values for an MM pet. Each slot's enementCon picks its icon.
    /// </summary>
    public static class PetUtil
    {
        public static void petPropertyShow(GList list, PetData petData, bool isShowMMAttri = true)
        {
            show(list, petData.AttriButes, isShowMMAttri && PetModel.Ins.IsMM(petData.EnemyBaseId));
        }

        public static void petPropertyShow(GList list, Dictionary<int, int> attriButes, bool isShowMMAttri = true)
        {
            show(list, attriButes, false);
        }

        /// <summary>
        /// From config pairs of [type id, value].
        /// </summary>
        public static void petPropertyShowTwo(GList list, List<List<int>> attribute)
        {
            var attriButes = new Dictionary<int, int>();
            for (var i = 0; i < attribute.Count; i++)
            {
                attriButes[attribute[i][0]] = attribute[i][1];
            }
            show(list, attriButes, false);
        }

        public static void petPropertyShowTwo(GList list, PetData petData)
        {
            show(list, petData.AttriButes, false);
        }

        public static void petPropertyShowTwo2(GList list, PetData petData)
        {
            petPropertyShow(list, petData, true);
        }

        private static void show(GList list, Dictionary<int, int> attriButes, bool isPetMM)
        {
            int[] keys = isPetMM
                ? new[] { ConfigDefinitionVO.tghOfMaleifeiya, ConfigDefinitionVO.vitalOfMaleifeiya, ConfigDefinitionVO.strOfMaleifeiya, ConfigDefinitionVO.dexOfMaleifeiya }
                : new[] { ConfigDefinitionVO.earth, ConfigDefinitionVO.water, ConfigDefinitionVO.fire, ConfigDefinitionVO.wind };
            list.itemRenderer = (int index, GObject obj) =>
            {
                var item = obj.asCom;
                item.GetController("enementCon").selectedIndex = index;
                int value;
                attriButes.TryGetValue(keys[index], out value);
                item.text = value.ToString();
                // Zero slots are hidden, except for an MM pet.
                item.visible = value > 0 || isPetMM;
                list.ResizeToFit();
            };
            list.numItems = 4;
        }
    }
}
