/*
 * Tests for the inventory and sign-in plugins against a single item database that holds a sword
 * with id 1 and a helmet with id 2. Each test goes through the components' messages or public
 * methods and then reads the equipment slots, the held item, static connection state or printed
 * output.
 */
using UnityEngine;
using Xunit;

public class PluginTests : Fresh
{
    readonly InvBaseItem sword = new InvBaseItem { id16 = 1, slot = InvBaseItem.Slot.MainHand, minItemLevel = 3, maxItemLevel = 5 };
    readonly InvBaseItem helmet = new InvBaseItem { id16 = 2, slot = InvBaseItem.Slot.Head };

    public PluginTests()
    {
        // InvDatabase.list is static and keeps its entries between tests, so it is cleared first
        // and only this database is in it.
        InvDatabase.list.Clear();
        Make<InvDatabase>().items.AddRange(new[] { sword, helmet });
    }

    [Fact]
    public void ListedItemsAreEquippedAndAnUnknownIdIsSkipped()
    {
        EquipItems equip = Make<EquipItems>();
        // Id 99 sits between two known ids, so the test checks that the unknown id is skipped and
        // the ids after it are still equipped.
        equip.itemIDs = new[] { 1, 99, 2 };
        GameObject player = equip.gameObject;
        string printed = Printed(() => Engine.Step());
        Assert.Contains("Warning: Can't resolve the item ID of 99", printed);
        InvEquipment equipment = player.GetComponent<InvEquipment>();
        Assert.Same(sword, equipment.GetItem(InvBaseItem.Slot.MainHand).baseItem);
        // The sword's level is drawn from its minItemLevel and maxItemLevel range, 3 to 5.
        Assert.InRange(equipment.GetItem(InvBaseItem.Slot.MainHand).itemLevel, 3, 5);
        Assert.Same(helmet, equipment.GetItem(InvBaseItem.Slot.Head).baseItem);
        // The EquipItems component has removed itself once it has equipped the items.
        Assert.Null(player.GetComponent<EquipItems>());
    }

    [Fact]
    public void ClickEquipsARandomItemFromTheFirstDatabase()
    {
        EquipRandomItem random = Make<EquipRandomItem>();
        Engine.Step();
        random.gameObject.SendMessage("OnClick");
        InvGameItem item = random.equipment.GetItem(InvBaseItem.Slot.MainHand) ?? random.equipment.GetItem(InvBaseItem.Slot.Head);
        Assert.NotNull(item);

        // With list[0] emptied and a fresh equipment component in place, a click has nothing to
        // equip.
        InvDatabase.list[0].items.Clear();
        InvEquipment empty = random.equipment = new GameObject("empty").AddComponent<InvEquipment>();
        random.gameObject.SendMessage("OnClick");
        Assert.Null(empty.GetItem(InvBaseItem.Slot.MainHand) ?? empty.GetItem(InvBaseItem.Slot.Head));
    }

    [Fact]
    public void ClickingASlotSwapsTheHeldItemWithTheEquippedOne()
    {
        UIEquipmentSlot slot = Make<UIEquipmentSlot>();
        slot.slot = InvBaseItem.Slot.MainHand;
        InvGameItem first = new InvGameItem(1, sword), second = new InvGameItem(1, sword);
        slot.equipment.Equip(first);
        Engine.Step();
        // The test places the second sword in the static held-item slot, and a click exchanges it
        // with the equipped first sword.
        UIItemSlot.heldItem = second;
        slot.gameObject.SendMessage("OnClick");
        Assert.Same(first, UIItemSlot.heldItem);
        Assert.Same(second, slot.equipment.GetItem(InvBaseItem.Slot.MainHand));

        // With no equipment the offered item is handed straight back.
        slot.equipment = null;
        slot.gameObject.SendMessage("OnClick");
        Assert.Same(first, UIItemSlot.heldItem);
    }

    [Fact]
    public void SignInConnectsOnceAndSurvivesALevelLoad()
    {
        // The connection state is static, so it is reset to disconnected so that the test does not
        // begin already connected.
        GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
        new GameObject("GoogleSignIn").AddComponent<GoogleSignIn>();
        Engine.Step();
        Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);
        Application.LoadLevel(3);
        Engine.Step();
        Assert.NotNull(GameObject.Find("GoogleSignIn"));

        new GameObject("GoogleSignIn").AddComponent<GoogleSignIn>();
        // A second sign-in object must not print "connected" again.
        Assert.DoesNotContain("connected", Printed(() => Engine.Step()));
    }
}
