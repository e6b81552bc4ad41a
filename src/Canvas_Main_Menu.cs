using UnityEngine;

[System.Serializable]
public class Canvas_Main_Menu : MonoBehaviour {
	/// <summary>
	/// 0 while the main menu takes input, 1 while a panel such as the special offer is on top.
	/// </summary>
	[System.NonSerialized]
	public static int canvas_layer;
}
