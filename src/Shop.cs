/*
 * Drives a shop screen for browsing player_object_qty selectable player objects and unlocking them
 * with in-game money or a store purchase. Start loads the current selection and ownership flags
 * from PlayerPrefs into static fields, which other scripts such as Statistic read. Left and Right
 * move the selection and send Player_Object_Update. Every frame, Update derives locked from the
 * selected object's flag and toggles the next and buy buttons and the price label. Buy spends
 * Controller.money and saves the flag and balance, or starts a store purchase when funds fall
 * short.
 */
using UnityEngine;

[System.Serializable]
public class Shop : MonoBehaviour {
	public int player_object_qty = 5;
	[System.NonSerialized]
	public static int player_object_02;
	[System.NonSerialized]
	public static int player_object_03;
	[System.NonSerialized]
	public static int player_object_04;
	[System.NonSerialized]
	public static int player_object_05;
	public int player_object_01_price = 40000;
	public int player_object_02_price = 60000;
	public int player_object_03_price = 75000;
	public int player_object_04_price = 90000;
	public int player_object_05_price = 120000;
	public GameObject button_next;
	public GameObject button_buy;
	public GameObject price;
	public bool locked;

	[System.NonSerialized]
	public static int player_object = 1;
	[System.NonSerialized]
	public static int player_object_01 = 1;
	
	
	public void Start (){
		// A missing key reads as 0, so a fresh install starts on the first object rather than an
		// index that no branch handles.
		player_object = PlayerPrefs.GetInt("player_object");
		if (player_object == 0) player_object = 1;
		// Buy only ever stores these flags as 1, so 0, which is also the missing-key default,
		// means not owned.
		player_object_02 = PlayerPrefs.GetInt("player_object_02");
		player_object_03 = PlayerPrefs.GetInt("player_object_03");
		player_object_04 = PlayerPrefs.GetInt("player_object_04");
		player_object_05 = PlayerPrefs.GetInt("player_object_05");
	}

	public void Next () {
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
		// The int overload of Random.Range excludes its upper bound, so rolls run from 1 to 9 and
		// Levels_A is chosen on 5 of the 9.
		if (Random.Range(1, 10) <= 5)
			Application.LoadLevel("Levels_A");
		else
			Application.LoadLevel("Levels_B");
	}
	
	public void Buy () {
		// Each else pairs with the inner money check, so a store purchase starts only for the
		// selected object when money is short. Selection 1 has no branch and only re-saves the
		// balance.
		if (player_object == 2)
			if (Controller.money >= player_object_02_price) {
				Controller.money -= player_object_02_price;
				player_object_02 = 1;
				PlayerPrefs.SetInt("player_object_02", 1);
				GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			} else {
				GoogleIAB.Instance().Purchase("item01", null);
			}
		if (player_object == 3)
			if (Controller.money >= player_object_03_price) {
				Controller.money -= player_object_03_price;
				player_object_03 = 1;
				PlayerPrefs.SetInt("player_object_03", 1);
				GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			} else {
				GoogleIAB.Instance().Purchase("item02", null);
			}
		if (player_object == 4)
			if (Controller.money >= player_object_04_price) {
				Controller.money -= player_object_04_price;
				player_object_04 = 1;
				PlayerPrefs.SetInt("player_object_04", 1);
				GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			} else {
				GoogleIAB.Instance().Purchase("item03", null);
			}
		if (player_object == 5)
			if (Controller.money >= player_object_05_price) {
				Controller.money -= player_object_05_price;
				player_object_05 = 1;
				PlayerPrefs.SetInt("player_object_05", 1);
				GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			} else {
				GoogleIAB.Instance().Purchase("item04", null);
			}
		// The balance is written after every call, even when nothing was bought.
		PlayerPrefs.SetInt("money", Controller.money);
	}
	
	public void Right () {
		// The selection is clamped to the range 1 to player_object_qty, but the update message and
		// click still fire at the edge. For example, Right on 5 with qty 5 stays at 5.
		if (player_object < player_object_qty) player_object += 1;
		GameObject.Find("Player_Object_Update").SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}
	
	public void Left () {
		if (player_object > 1) player_object -= 1;
		GameObject.Find("Player_Object_Update").SendMessage("Player_Object_Update", SendMessageOptions.DontRequireReceiver);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Click", SendMessageOptions.DontRequireReceiver);
	}	
	
	public void Update (){
		// A selection sets locked only when its flag is exactly 0 or 1; any other value keeps the
		// previous frame's locked. The price label is rewritten only while the object is locked,
		// and "f0" prints the int with no decimals, so 60000 shows as "60000".
		if (player_object == 1 && player_object_01 == 1) locked = false;
		if (player_object == 1 && player_object_01 == 0) locked = true;
		if (player_object == 1 && player_object_01 == 0) price.GetComponent<UnityEngine.UI.Text>().text = player_object_01_price.ToString("f0");
		if (player_object == 2 && player_object_02 == 1) locked = false;
		if (player_object == 2 && player_object_02 == 0) locked = true;
		if (player_object == 2 && player_object_02 == 0) price.GetComponent<UnityEngine.UI.Text>().text = player_object_02_price.ToString("f0");
		if (player_object == 3 && player_object_03 == 1) locked = false;
		if (player_object == 3 && player_object_03 == 0) locked = true;
		if (player_object == 3 && player_object_03 == 0) price.GetComponent<UnityEngine.UI.Text>().text = player_object_03_price.ToString("f0");
		if (player_object == 4 && player_object_04 == 1) locked = false;
		if (player_object == 4 && player_object_04 == 0) locked = true;
		if (player_object == 4 && player_object_04 == 0) price.GetComponent<UnityEngine.UI.Text>().text = player_object_04_price.ToString("f0");
		if (player_object == 5 && player_object_05 == 1) locked = false;
		if (player_object == 5 && player_object_05 == 0) locked = true;
		if (player_object == 5 && player_object_05 == 0) price.GetComponent<UnityEngine.UI.Text>().text = player_object_05_price.ToString("f0");

		// The next and buy buttons are mutually exclusive: a locked object shows only buy, and an
		// owned one shows only next.
		if (locked == false) button_next.SetActive(true);
		if (locked == true) button_next.SetActive(false);
		if (locked == false) button_buy.SetActive(false);
		if (locked == true) button_buy.SetActive(true);
	}
}
