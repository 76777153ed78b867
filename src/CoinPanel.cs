/*
 * Shows the player's coin count; UpdateCoin must be called again after the count changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinPanel : MonoBehaviour {

	public Text lb_numCoin;
	void Start()
	{
		UpdateCoin();
	}
	public void UpdateCoin()
	{
		lb_numCoin.text = UserInfo.Instance.Coin + string.Empty;
	}
}
