/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum ETradeOpType
{
    Cancel = 0,
    TradeApply = 1,
    Confirm = 2,
    CancelConfirm = 3,
}
