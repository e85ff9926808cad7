/// <summary>
/// A task of buying some number of one product; productID follows the drinks' IDs: 0 water,
/// 1 beer, 2 vodka.
/// </summary>
[System.Serializable]
public class Quest
{
    public bool   isActive;
    public bool   isCompleted;

    public string questName;
    public string questDescription;

    public int    productID;
    public int    amount;
}
