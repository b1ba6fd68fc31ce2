using System;

/// <summary>
/// Opening data of OutOfPrintFirstRechargeWindow: the page to show and a call made when it closes.
/// </summary>
public class OutOfPrintFirstRechargeData
{
    public int page;
    public Action closeCall;
}
