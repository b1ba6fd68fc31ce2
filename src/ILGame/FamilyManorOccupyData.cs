/*
 * Holds who occupies a manor map: the family, the day count, and its server id and name. setData
 * overwrites every field from a hamlet occupy record.
 */
using ProtoVO;

namespace ILGame
{
    public class FamilyManorOccupyData
    {
        private int mapId;
        public int MapId
        {
            get
            {
                return mapId;
            }
        }
        private int familyId;
        public int FamilyId
        {
            get
            {
                return familyId;
            }
        }
        private string familyName;
        public string FamilyName
        {
            get
            {
                return familyName;
            }
        }
        private int day;
        public int Day
        {
            get
            {
                return day;
            }
        }
        private int serverId;
        public int ServerId
        {
            get
            {
                return serverId;
            }
        }
        private string serverName;
        public string ServerName
        {
            get
            {
                return serverName;
            }
        }

        /// <summary>
        /// No flag checks here: each call replaces all six fields from the record.
        /// </summary>
        public void setData(PBHamletOccupyInfo data)
        {
            mapId = data.MapId;
            familyId = data.FamilyId;
            familyName = data.FamilyName;
            day = data.Day;
            serverId = data.ServerId;
            serverName = data.ServerName;
        }
    }
}
