using UnityEngine;

/// <summary>
/// Holds the player's money; Shop.Buy lowers it and saves it under "money", and Start loads it back.
/// </summary>
[System.Serializable]
public class Controller : MonoBehaviour {
	[System.NonSerialized]
	public static int money;

	public void Start () => money = PlayerPrefs.GetInt("money");
}
