/*
 * Turns a family event record into display data: a formatted time string, the config id, and a
 * parameter array. The array's first slot holds that time string and the rest hold the event's own
 * parameters in order.
 */
using ProtoVO;
using BrinoVex;
using Zero;

namespace ILGame
{
    public class FamilyEventData
    {
        private string time;
        private int configId;
        private object[] paramsList;

        public string Time
        {
            get
            {
                return time;
            }
        }

        public int ConfigId
        {
            get
            {
                return configId;
            }
        }

        public object[] ParamsList
        {
            get
            {
                return paramsList;
            }
        }

        public void setData(PBFamilyEvent eventData)
        {
            // The incoming time is divided by 1000 before it is converted to a date.
            time = Utils.ConvertIntToDateTime(eventData.Time / 1000).ToString("yyyy-MM-dd HH:mm:ss");
            configId = eventData.ConfigId;
            // There is one extra slot for the time, so two params give an array of three.
            paramsList = new object[eventData.Params.Count + 1];
            paramsList[0] = time;
            for (int i = 0; i < eventData.Params.Count; i++)
            {
                paramsList[i + 1] = eventData.Params[i];
            }
        }
    }
}
