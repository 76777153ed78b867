// Stand-in for the in-app purchase plug-in, a billing service that is not rebuilt: Init,
// addEventListener, and Purchase, which answers at once through "on_purchase_flow_finished".
// It answers unpaid; only a test's own call to AnswerPaidForTest makes it answer paid.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UM_InAppPurchaseManager : MonoBehaviour
{
	readonly Dictionary<string, Action<CEvent>> listeners = new Dictionary<string, Action<CEvent>>();
	bool paid;

	public static UM_InAppPurchaseManager instance
	{
		get { return FindObjectOfType<UM_InAppPurchaseManager>() ?? new GameObject("UM_InAppPurchaseManager").AddComponent<UM_InAppPurchaseManager>(); }
	}

	public bool IsInited { get; private set; }

	public void Init()
	{
		IsInited = true;
	}

	public void addEventListener(string eventName, Action<CEvent> listener)
	{
		Action<CEvent> old;
		listeners.TryGetValue(eventName, out old);
		listeners[eventName] = old + listener;
	}

	public void Purchase(string productId)
	{
		Action<CEvent> listener;
		if (listeners.TryGetValue("on_purchase_flow_finished", out listener))
			listener(new CEvent { data = new UM_PurchaseResult { isSuccess = paid, product = new UM_Product { id = productId } } });
	}

	public void AnswerPaidForTest()
	{
		paid = true;
	}
}

public class CEvent
{
	public object data;
}

public class UM_PurchaseResult
{
	public bool isSuccess;
	public UM_Product product;
}

public class UM_Product
{
	public string id;
}
