/*
 * Keeps the coin count; addCoins adds the amount as given.
 */
using UnityEngine;

public class StoreManager : MonoBehaviour {

	public int coins;

	public void addCoins(int amount) {
		coins += amount;
	}
}
