/*
 * Holds fixed tuning constants as static readonly fields: plain ints, small int arrays and
 * int-to-int dictionaries keyed 1, 2 or 3. Unlike the row classes next to it, it does not derive
 * from ConfigVOBase, reads nothing from a BinaryReader and keeps no per-instance state. All values
 * are set by static initializers the first time the class is used.
 */
using System.Collections.Generic;

namespace ILGame {
    public class ConfigTribeAlltypeVO {
        public readonly static int FlagOccupy = 30;

        public readonly static int FlagOccupyIntegral = 50;

        public readonly static int BattlePersonal = 200;

        public readonly static int BattleTeam = 10;

        public readonly static int BattleTeamLoss = 0;

        public readonly static int BattlePersonalLoss = 30;

        public readonly static int FlagIntegral = 10;

        /// <summary>
        /// This table has only keys 1 and 2. Looking up any other key with the indexer, such as 3,
        /// throws KeyNotFoundException, so use TryGetValue for keys that come from outside.
        /// </summary>
        public readonly static Dictionary<int, int> NPCTeamIntegral = new Dictionary<int, int>() { {1, 200}, {2
                                                                                                            , 500}};

        public readonly static Dictionary<int, int> NPCPersonalIntegral = new Dictionary<int, int>() { {1, 200}, 
            {2, 500}};

        public readonly static int PreparationTime = 600;

        public readonly static int Resurrection = 120;

        public readonly static int Protect = 25;

        public readonly static int BattleTimes = 25;

        public readonly static int DeliveryNumber = 10;

        public readonly static int DonationPersonal = 100;

        /// <summary>
        /// readonly fixes only the dictionary reference. Entries can still be added or changed at
        /// runtime, and every reader sees the change.
        /// </summary>
        public readonly static Dictionary<int, int> MaterialPersonal = new Dictionary<int, int>() { {1, 2}, {2, 
                                                                                                        5}};

        /// <summary>
        /// The elements of this array can be overwritten, just like the dictionary entries above.
        /// OccupyNumber[0] is 5 and OccupyNumber[1] is 1.
        /// </summary>
        public readonly static int[] OccupyNumber = {5, 1};

        public readonly static int TheMapID = 45001;

        public readonly static Dictionary<int, int> MaterialLevel = new Dictionary<int, int>() { {1, 25}, {2, 50
                                                                                                        }};

        /// <summary>
        /// Unlike the two-key tables above, this one has three keys, 1 to 3.
        /// </summary>
        public readonly static Dictionary<int, int> ResurrectionPoint = new Dictionary<int, int>() { {1, 74}, 
            {2, 11}, {3, 1}};

        public readonly static Dictionary<int, int> TribeFlagCorresponding = new Dictionary<int, int>() { {1, 30160
                                                                                                              }, {2, 30159}, {3, 30158}};

        public readonly static int TribeFlagneutral = 30163;

        public readonly static Dictionary<int, int> TribeJidiCorresponding = new Dictionary<int, int>() { {1, 30148
                                                                                                              }, {2, 30064}, {3, 30063}};

        public readonly static int FlagIntegraltimes = 5;

        public readonly static int[] Exclusivereward = {100444, 2592000};

        /// <summary>
        /// This is a 4x2 rectangular array, read as [row, column]. Each row has one component of -2
        /// or 2 and one of 0; for example, row 2 is {2, 0}.
        /// </summary>
        public readonly static int[,] OrnamentDeviation = {{-2, 0}, {0, -2}, {2, 0}, {0, 2}};

        public readonly static Dictionary<int, int> NPCName = new Dictionary<int, int>() { {1, 752165}, {2, 752164
                                                                                                 }};

        public readonly static Dictionary<int, int> MaterialName = new Dictionary<int, int>() { {1, 752167}, {2, 
                                                                                                    752166}};

        public readonly static Dictionary<int, int> StrongholdName = new Dictionary<int, int>() { {1, 752168}, 
            {2, 752169}, {3, 752170}};

        public readonly static Dictionary<int, int> OrnamentCorresponding = new Dictionary<int, int>() { {1, 30201
                                                                                                           }, {2, 30200}, {3, 30199}};

        public readonly static int[] BUFFBuyJurisdiction = {1, 2, 3};
    }
}
