using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Makes the game's popups.
/// </summary>
public class PopupAlert
{
	/// <summary>
	/// Makes the OK popup with its title and content texts under parent, and fills it.
	/// </summary>
	public static PopupOkScript createPopUpOK(string title, string content, Transform parent)
	{
		GameObject go = new GameObject("PopupOK");
		go.transform.SetParent(parent);
		PopupOkScript popup = go.AddComponent<PopupOkScript>();
		popup.lb_title = CreateText("lb_title", go.transform);
		popup.lb_content = CreateText("lb_content", go.transform);
		popup.updateStatus(title, content);
		return popup;
	}
	static Text CreateText(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent);
		return go.AddComponent<Text>();
	}
}
