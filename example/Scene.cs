using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: lays out the menu scene as the editor would, starts it, and runs it a frame
/// at a time.
/// </summary>
public static class Scene {
	public static void Build () {
		foreach (var old in Object.FindObjectsOfType<GameObject>(true)) Object.Destroy(old);
		// Nothing here answers their messages; the scripts only find them by name.
		new GameObject("Audio_Controller");
		new GameObject("Player_Object_Update");
		new GameObject("Controller", typeof(Controller));
		var shop = new GameObject("Shop", typeof(Shop), typeof(Statistic)).GetComponent<Shop>();
		shop.button_next = new GameObject("Button_Next");
		shop.button_buy = new GameObject("Button_Buy");
		shop.price = new GameObject("Price", typeof(Text));
		shop.GetComponent<Statistic>().speed = new GameObject("Speed");
		shop.GetComponent<Statistic>().power = new GameObject("Power");
		var offer = new GameObject("Canvas_SpecialOffer", typeof(RectTransform), typeof(Canvas_SpecialOffer));
		new GameObject("Star", typeof(RectTransform), typeof(Special_Offer_Star_Rotate)).transform.parent = offer.transform;
		Send("Start");
	}

	/// <summary>
	/// "Escape" holds the back key down for one frame; any other line is a button's method name,
	/// sent to the scene's objects. Then one frame runs.
	/// </summary>
	public static void Play (string line) {
		if (line == "Escape") Input.keyDown = KeyCode.Escape;
		else if (line != "") Send(line);
		Send("Update");
		Input.keyDown = KeyCode.None;
	}

	static void Send (string message) {
		foreach (var o in Object.FindObjectsOfType<GameObject>()) o.SendMessage(message, SendMessageOptions.DontRequireReceiver);
	}
}
