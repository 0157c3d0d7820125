/*
 * Shared product catalogue; FindProduct returns the first item whose ID matches, or null when none
 * does.
 */
using System.Collections.Generic;

public class ItemManager
{
    public static readonly ItemManager Instance = new ItemManager();
    public List<Item> Products = new List<Item>();

    public Item FindProduct(string productId) { return Products.Find(item => item.ProductID == productId); }
}
