/*
 * Holds one notice entry as a title with its content text.
 */
namespace ILGame
{
    public class NoticeInfoItem
    {
        public string title { get; set; }

        public string content { get; set; }

    }
}
