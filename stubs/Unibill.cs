// Stand-in for Unibill, the billing plug-in (a store service, not rebuilt). It lists the
// catalogue the store screens index and takes purchase requests, which stay unpaid: no purchase
// completes and nothing is credited.
using System.Collections.Generic;
using UnityEngine;

public class PurchasableItem
{
    public readonly string Id;

    public PurchasableItem(string id) { Id = id; }

    public override string ToString() { return Id; }
}

public static class Unibiller
{
    static readonly string[] catalogue = {
        "Item1", "Item2", "Item3", "Item4", "Item5", "Item6", "Item7", "Item8",
        "ChristmasPack", "GiftPackSmall", "GiftPackBig",
        "GemItem1", "GemItem2", "GemItem3", "GemItem4", "GemItem5" };

    /// <summary>The purchases asked for, none of them paid.</summary>
    public static readonly List<PurchasableItem> pendingPurchases = new List<PurchasableItem>();

    static Unibiller() { Host.Resetting += pendingPurchases.Clear; }

    public static PurchasableItem[] AllPurchasableItems
    {
        get { return System.Array.ConvertAll(catalogue, id => new PurchasableItem(id)); }
    }

    public static void initiatePurchase(PurchasableItem item, string developerPayload)
    {
        pendingPurchases.Add(item);
        Debug.Log("Unibill: purchase of " + item.Id + " started; unpaid");
    }
}
