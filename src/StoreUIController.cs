/*
 * A behaviour with no members, used as the inventory's store root.
 */
using UnityEngine;

public class StoreUIController : MonoBehaviour {
}
