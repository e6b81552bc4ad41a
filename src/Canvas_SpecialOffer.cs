using UnityEngine;

[System.Serializable]
public class Canvas_SpecialOffer : MonoBehaviour {
	/// <summary>
	/// Layer 1 marks the offer as the active panel on top of the main menu.
	/// </summary>
	public void Start () => Canvas_Main_Menu.canvas_layer = 1;

	public void Close () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		Canvas_Main_Menu.canvas_layer = 0;
		// Layer is reset before the panel is destroyed so the menu takes input again.
		Destroy(this.gameObject);
	}

	public void Button_01 () => GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	
	public void Update () {
		// On Android the back key arrives as Escape; Close plays the click.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Close();
		}
	}
}
