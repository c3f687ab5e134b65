using UnityEngine;

/// <summary>
/// Holds the purchase buttons: inapp[0] removes ads and inapp[1] unlocks every level. GUIManager.Start
/// hides each one once what it sells is had.
/// </summary>
public class InappPurchases : MonoBehaviour
{
	public GameObject[] inapp;
}
