using UnityEngine;

/// <summary>
/// This script will attempt to equip all items that you specify.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	/// <summary>
	/// IDs of the items to equip.
	/// </summary>

	public int[] itemIDs;

	/// <summary>
	/// Fill all slots of the specified equipment.
	/// </summary>

	void Start ()
	{
		// Whether or not any IDs are given, the component still removes itself at the end.
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();

			if (eq == null)
			{
				// A missing InvEquipment is added so the items have somewhere to go.
				eq = gameObject.AddComponent<InvEquipment>();
			}

			int qualityLevels = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					InvGameItem gi = new InvGameItem(id, baseItem);
					// The int overload of Random.Range excludes the max, so the quality is 0 to
					// 11.
					gi.quality = (InvGameItem.Quality)Random.Range(0, qualityLevels);
					gi.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					eq.Equip(gi);
				}
				else
				{
					// An unresolved ID is logged and skipped, and the rest are still equipped.
					Debug.LogWarning("Can't resolve the item ID of " + id);
				}
			}
		}
		// This destroys only this component, not the GameObject, so the equip runs once.
		Destroy(this);
	}
}
