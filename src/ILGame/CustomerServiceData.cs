/*
 * Holds customer-service contact records. CustomerServiceData copies Id, Name, State and
 * OnlineTime from a ProtoVO CustomerServiceInfo through Init, while CustomerGroupData is a bare
 * set of public fields for a group.
 */
using ProtoVO;

namespace ILGame
{
    public class CustomerServiceData
    {
        /// <summary>
        /// 客户id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 讨论组id
        /// </summary>
        public string GroupId { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// 下次上线时间
        /// </summary>
        public string OnlineTime { get; set; }

        /// <summary>
        /// Init leaves GroupId untouched, so GroupId must be set separately and survives repeated
        /// Init calls.
        /// </summary>
        public void Init(CustomerServiceInfo info)
        {
            Id = info.Id;
            Name = info.Name;
            State = info.State;
            OnlineTime = info.OnlineTime;
        }
    }

    public class CustomerGroupData
    {
        public string group_id;

        public string name;

        public int group_type;

        public int is_open;

        public int is_read;
    }
}
