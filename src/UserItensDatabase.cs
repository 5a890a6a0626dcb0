/// <summary>
/// Plain record of one user item: string identifiers and types, plus unlocked, equipped and
/// restored flags.
/// </summary>
public class UserItensDatabase
{
    public string Itemid;
    public string Itemadditionaltype;
    public string Itemtype;
	public bool Isunlocked;
    public bool Isequipped;
    public bool Isrestored;
    public string Requeststorecode;
}
