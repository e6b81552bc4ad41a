using System;
using UnityEngine;

// Builds the menu scene, then plays one frame for each line read and prints what a player sees.
Scene.Build();
string line;
while ((line = Console.ReadLine()) != null) {
	Scene.Play(line.Trim());
	var shop = GameObject.Find("Shop").GetComponent<Shop>();
	var star = GameObject.Find("Star");
	Console.WriteLine($"model {Shop.player_object}{(shop.locked ? " locked" : "")}, price {shop.price.GetComponent<UnityEngine.UI.Text>().text}, "
		+ $"shows {(shop.button_next.activeSelf ? "Next" : "")}{(shop.button_buy.activeSelf ? "Buy" : "")}, "
		+ $"speed {GameObject.Find("Speed").transform.localScale.x}, power {GameObject.Find("Power").transform.localScale.x}, "
		+ $"money {Controller.money}, canvas_layer {Canvas_Main_Menu.canvas_layer}, "
		+ $"offer {(GameObject.Find("Canvas_SpecialOffer") != null ? "open" : "closed")}, star {star?.transform.localEulerAngles.z:0.0}, "
		+ $"level {Application.loadedLevelName}, store {GoogleIAB.Instance().product}");
}
