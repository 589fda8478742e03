/*
 * A behaviour with no members of its own.
 */
using UnityEngine;

public class Navigator : MonoBehaviour {
}
