/*
 * Builds one world boss config record from a binary stream and, after parsing, groups its
 * unlock-pet rows by index. Callers must call readFromBytes first to fill the public fields in a
 * fixed byte order, then parse. parse calls parseExt, which turns each unlockPet row of three ints
 * into a WorldBossPet and files it in a dictionary keyed by that row's first value.
 * getWorldBossUnlockPets hands out that same dictionary. A later parse clears and refills it in
 * place, so callers holding the reference see the change.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame
{
    /// <summary>
    /// One unlock-pet entry made from a row of unlockPet: the row's first value, the pet id, and a
    /// scale taken as the third value divided by 100.
    /// </summary>
    public class WorldBossPet
    {
        public int index;
        public int petId;
        public float scale;
    }

    /// <summary>
    /// Inherits from ConfigVOBase with no overrides; all reading and grouping is done here.
    /// </summary>
    public class ConfigWorldBossVO : ConfigVOBase
    {
        public int id;
        public int bossName;
        public int prevBossID;
        public int nextBossID;
        public int npcID;
        public int minTime;
        public int limitedPetConfigActivityID;
        public int limitedPetRetbot;
        public int limitedPetID;
        public int limitedPetTime;
        public int activityPetID;
        public int serverExpBuff;
        public int firstClearRunHorse;
        public int firstClearEmail;
        public int unlockPetDesc;
        public string bossIcon;
        public string mapResource;
        public List<List<int>> unlockPet;
        public int bigTitleText;
        public string topPatternColour;
        public string bottomPatternColour;
        public string PatternColour;
        public string bottom;
        public string petBottomColour;
        public string rewardBottomColour;
        public int island;
        public List<int> allUnlockPet;
        public int bossText;
        public List<int> worldText;
        public List<int> previewItem;
        public int bossTitleText;
        public string bossTitleBottom;
        public List<int> bossModel;
        public List<List<int>> monsterModel;
        public List<List<int>> statueMap;
        public List<int> firstClearNotificationText;
        public int firstClearReward;

        /// <summary>
        /// Reads every field in exactly this order. The order differs from the declaration order in
        /// places, so reordering either side breaks the layout. Running past the end of the stream
        /// makes a ReadInt32 or ReadInt16 throw.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            bossName = br.ReadInt32();
            prevBossID = br.ReadInt32();
            nextBossID = br.ReadInt32();
            npcID = br.ReadInt32();
            minTime = br.ReadInt32();
            limitedPetConfigActivityID = br.ReadInt32();
            limitedPetRetbot = br.ReadInt32();
            limitedPetID = br.ReadInt32();
            limitedPetTime = br.ReadInt32();
            activityPetID = br.ReadInt32();
            serverExpBuff = br.ReadInt32();
            firstClearRunHorse = br.ReadInt32();
            firstClearEmail = br.ReadInt32();
            unlockPetDesc = br.ReadInt32();
            // Strings use an Int16 byte length, then the UTF-8 bytes. A length of 0 gives "", and
            // a negative length makes ReadBytes throw.
            int bossIconLen = br.ReadInt16();
            byte[] bossIconB = br.ReadBytes(bossIconLen);
            bossIcon = Encoding.UTF8.GetString(bossIconB);
            int mapResourceLen = br.ReadInt16();
            byte[] mapResourceB = br.ReadBytes(mapResourceLen);
            mapResource = Encoding.UTF8.GetString(mapResourceB);
            unlockPet = new List<List<int>>();
            // Outer Int16 row count, then for each row an Int16 count and that many Int32 values.
            // Each row needs at least three values for parseExt to index it.
            for (int i = br.ReadInt16(), k = 0; k < i; k++)
            {
                List<int> unlockPetList = new List<int>();
                unlockPet.Add(unlockPetList);
                for (int j = br.ReadInt16(), m = 0; m < j; m++)
                {
                    int unlockPetValue = br.ReadInt32();
                    unlockPetList.Add(unlockPetValue);
                }
            }
            bigTitleText = br.ReadInt32();
            int topPatternColourLen = br.ReadInt16();
            byte[] topPatternColourB = br.ReadBytes(topPatternColourLen);
            topPatternColour = Encoding.UTF8.GetString(topPatternColourB);
            int bottomPatternColourLen = br.ReadInt16();
            byte[] bottomPatternColourB = br.ReadBytes(bottomPatternColourLen);
            bottomPatternColour = Encoding.UTF8.GetString(bottomPatternColourB);
            int PatternColourLen = br.ReadInt16();
            byte[] PatternColourB = br.ReadBytes(PatternColourLen);
            PatternColour = Encoding.UTF8.GetString(PatternColourB);
            int bottomLen = br.ReadInt16();
            byte[] bottomB = br.ReadBytes(bottomLen);
            bottom = Encoding.UTF8.GetString(bottomB);
            int petBottomColourLen = br.ReadInt16();
            byte[] petBottomColourB = br.ReadBytes(petBottomColourLen);
            petBottomColour = Encoding.UTF8.GetString(petBottomColourB);
            // island is read between petBottomColour and rewardBottomColour, not after
            // rewardBottomColour where it is declared. The stream layout decides the order.
            island = br.ReadInt32();
            int rewardBottomColourLen = br.ReadInt16();
            byte[] rewardBottomColourB = br.ReadBytes(rewardBottomColourLen);
            rewardBottomColour = Encoding.UTF8.GetString(rewardBottomColourB);
            allUnlockPet = new List<int>();
            // Flat lists are a single Int16 count followed by that many Int32 values; a count of 0
            // or less gives an empty list.
            for (int i = br.ReadInt16(), k = 0; k < i; k++)
            {
                int allUnlockPetValue = br.ReadInt32();
                allUnlockPet.Add(allUnlockPetValue);
            }
            bossText = br.ReadInt32();
            worldText = new List<int>();
            for (int i = br.ReadInt16(), k = 0; k < i; k++)
            {
                int worldTextValue = br.ReadInt32();
                worldText.Add(worldTextValue);
            }
            previewItem = new List<int>();
            for (int i = br.ReadInt16(), k = 0; k < i; k++)
            {
                int previewItemValue = br.ReadInt32();
                previewItem.Add(previewItemValue);
            }
            bossTitleText = br.ReadInt32();
            int bossTitleBottomLen = br.ReadInt16();
            byte[] bossTitleBottomB = br.ReadBytes(bossTitleBottomLen);
            bossTitleBottom = Encoding.UTF8.GetString(bossTitleBottomB);
            bossModel = new List<int>();
            for (int i = br.ReadInt16(), k = 0; k < i; k++)
            {
                int bossModelValue = br.ReadInt32();
                bossModel.Add(bossModelValue);
            }
            monsterModel = new List<List<int>>();
            for (int i = br.ReadInt16(), k = 0; k < i; k++)
            {
                List<int> monsterModelList = new List<int>();
                monsterModel.Add(monsterModelList);
                for (int j = br.ReadInt16(), m = 0; m < j; m++)
                {
                    int monsterModelValue = br.ReadInt32();
                    monsterModelList.Add(monsterModelValue);
                }
            }
            statueMap = new List<List<int>>();
            for (int i = br.ReadInt16(), k = 0; k < i; k++)
            {
                List<int> statueMapList = new List<int>();
                statueMap.Add(statueMapList);
                for (int j = br.ReadInt16(), m = 0; m < j; m++)
                {
                    int statueMapValue = br.ReadInt32();
                    statueMapList.Add(statueMapValue);
                }
            }
            firstClearNotificationText = new List<int>();
            for (int i = br.ReadInt16(), k = 0; k < i; k++)
            {
                int firstClearNotificationTextValue = br.ReadInt32();
                firstClearNotificationText.Add(firstClearNotificationTextValue);
            }
            firstClearReward = br.ReadInt32();
        }

        /// <summary>
        /// Must run after readFromBytes. If unlockPet is still null, parseExt throws a
        /// NullReferenceException on unlockPet.Count.
        /// </summary>
        public void parse()
        {
            parseExt();
        }

        /// <summary>
        /// Created once per instance and never replaced, only cleared and refilled, so its
        /// reference stays the same for the life of the object.
        /// </summary>
        private Dictionary<int, List<WorldBossPet>> worldBossUnlockPets = new Dictionary<int, List<WorldBossPet>>();

        /// <summary>
        /// Returns the live dictionary, not a copy. Changes made by the caller affect this record,
        /// and a later parse changes what the caller holds.
        /// </summary>
        public Dictionary<int, List<WorldBossPet>> getWorldBossUnlockPets()
        {
            return worldBossUnlockPets;
        }

        //解析判断
        private void parseExt()
        {
            // Clearing first lets parse run more than once without adding the same pets twice.
            worldBossUnlockPets.Clear();
            for (int i = 0; i < unlockPet.Count; i++)
            {
                List<int> temp = unlockPet[i];
                WorldBossPet unlockPets = new WorldBossPet();
                // Each row needs at least three values. A shorter row makes the list indexer throw
                // an ArgumentOutOfRangeException partway through, which leaves the dictionary
                // partly filled.
                unlockPets.index = temp[0];
                unlockPets.petId = temp[1];
                // Float division keeps the fraction: a stored 150 gives a scale of 1.5, and 75
                // gives 0.75.
                unlockPets.scale = temp[2] / 100.0f;
                // Rows that share an index are kept in stream order in one list. For example, rows
                // [1,10,100] and [1,11,50] both go under key 1.
                if (!worldBossUnlockPets.ContainsKey(unlockPets.index))
                {
                    worldBossUnlockPets.Add(unlockPets.index, new List<WorldBossPet>());
                }
                worldBossUnlockPets[unlockPets.index].Add(unlockPets);
            }
        }
    }
}
