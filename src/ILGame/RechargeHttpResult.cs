namespace ILGame
{
    /// <summary>
    /// Result of a top-up HTTP request.
    /// </summary>
    public class RechargeHttpResult
    {
        public int code;
        public string tips;
        public string orderId;
        public string notifyUrl;
    }
}
