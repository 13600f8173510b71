// Stand-in for the game's in-app billing (an app store's purchase service behind Purchaser), which
// can't be had here: every purchase answers unpaid and grants nothing.
using UnityEngine;

public class Purchaser
{
	static Purchaser instance;

	public static Purchaser Instance { get { return instance ?? (instance = new Purchaser ()); } }

	/// <summary>
	/// Asks the store for the product at that index of AdsManager.productIds; the answer is unpaid.
	/// </summary>
	public void BuyProductID (int productIndex)
	{
		Debug.Log ("Purchaser: product " + productIndex + " (" + AdsManager.Instance.productIds[productIndex].id + ") asked; unpaid, nothing granted");
	}
}
