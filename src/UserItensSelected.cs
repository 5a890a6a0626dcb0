/// <summary>
/// Plain pair of item id and item type strings for a selection.
/// </summary>
public class UserItensSelected
{
    public string itemid;
    public string itemtype;
}
