/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum MailStatus
{
    UNREAD = 0,
    READ = 1,
    UNGOT = 2,
    HASTAKEN = 3,
}
