/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum ePasswordLockOperateType
{
    Unlock = 0,
    OpenVerify = 1,
    Modify = 2,
}
