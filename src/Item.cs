/// <summary>
/// Store products: ID, display name and price, with gift products also carrying a coin reward.
/// </summary>
public class Item : UnityEngine.Object
{
    public string ProductID, DisplayName;
    public float MoneyCost;
}

public class Item_Product_Gift : Item
{
    public Reward Reward;
}

public class Reward
{
    public int coin;
}
