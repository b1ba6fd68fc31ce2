/// <summary>
/// An item's bind state; 0 is not bound.
/// </summary>
public enum ItemBind
{
    UNBOUND = 0,
}
