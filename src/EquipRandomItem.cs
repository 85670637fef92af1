using UnityEngine;

/// <summary>
/// This script will equip a new random item.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	/// <summary>
	/// Equipment to fill.
	/// </summary>

	public InvEquipment equipment;

	/// <summary>
	/// Fill all slots of the specified equipment.
	/// </summary>

	void OnClick ()
	{
		// Without a target, a click does nothing.
		if (equipment == null) return;

		// Get all items from the database
		var itemList = InvDatabase.list[0].items;

		// If we have no items, there is nothing to add
		if (itemList.Count == 0) return;

		int qualityLevels = 12;
		// This is an index into that item list, and it is also passed on as the item's id.
		int id = Random.Range(0, itemList.Count);
		InvBaseItem baseItem = itemList[id];

		InvGameItem gi = new InvGameItem(id, baseItem);
		// The int overload of Random.Range excludes the max, so the quality is 0 to 11.
		gi.quality = (InvGameItem.Quality)Random.Range(0, qualityLevels);
		gi.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(gi);
	}
}
