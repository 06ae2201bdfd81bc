using UnityEngine;

public class InAppPurchaseManager : MonoBehaviour
{
	// The store's product ids; index 5 unlocks all levels.
	public static string[] allSkus = { "unlock_theme1", "unlock_theme2", "unlock_theme3", "bullets_small", "bullets_large", "unlock_all_levels" };
}
