// Stand-in for the NGUI plug-in: its label and sprite widgets and the inventory example (item slots, equipment, item database), written from the scripts' calls.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISprite : MonoBehaviour
{
    public float fillAmount;
}

public static class NGUITools
{
    /// <summary>Both ends included.</summary>
    public static int RandomRange(int min, int max)
    {
        return Random.Range(min, max + 1);
    }
}

public class InvBaseItem
{
    public enum Slot { None, Head, Body, Hands, Legs, Feet, MainHand, OffHand, Trinket }

    public int id16;
    public Slot slot;
    public int minItemLevel;
    public int maxItemLevel;
}

public class InvGameItem
{
    public enum Quality { Poor, Common, Uncommon, Good, Fine, Choice, Superior, Exquisite, Masterwork, Rare, Epic, Mythic }

    /// <summary>Nothing reads the id back, so only the base item is kept.</summary>
    public InvGameItem(int id, InvBaseItem baseItem)
    {
        this.baseItem = baseItem;
    }

    public InvBaseItem baseItem;
    public Quality quality;
    public int itemLevel;
}

public class InvDatabase : MonoBehaviour
{
    /// <summary>The scene's databases, in the order they woke.</summary>
    public static List<InvDatabase> list = new List<InvDatabase>();

    public List<InvBaseItem> items = new List<InvBaseItem>();

    void Awake()
    {
        list.Add(this);
    }

    public static InvBaseItem FindByID(int id)
    {
        foreach (var database in list)
        {
            var item = database.items.Find(i => i.id16 == id);
            if (item != null) return item;
        }
        return null;
    }
}

public class InvEquipment : MonoBehaviour
{
    readonly Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

    /// <summary>Puts the item into the slot of its base item and returns what it replaced.</summary>
    public InvGameItem Equip(InvGameItem item)
    {
        return Replace(item.baseItem.slot, item);
    }

    /// <summary>An item made for another slot is handed back.</summary>
    public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
    {
        if (item != null && item.baseItem.slot != slot) return item;
        InvGameItem previous = GetItem(slot);
        items[slot] = item;
        return previous;
    }

    public InvGameItem GetItem(InvBaseItem.Slot slot)
    {
        return items.TryGetValue(slot, out var item) ? item : null;
    }
}

public abstract class UIItemSlot : MonoBehaviour
{
    /// <summary>The item the cursor holds.</summary>
    public static InvGameItem heldItem;

    protected abstract InvGameItem observedItem { get; }

    protected abstract InvGameItem Replace(InvGameItem item);

    /// <summary>Swaps the held item with the slot's item.</summary>
    void OnClick()
    {
        heldItem = Replace(heldItem);
    }
}
