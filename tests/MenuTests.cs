using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts from empty prefs and a fresh scene as the start builds it. The scripts keep
/// static state, so the tests of this one class run one at a time.
/// </summary>
public class MenuTests {
	public MenuTests () {
		File.Delete(PlayerPrefs.path);
		// GoogleIAB keeps one instance for the whole run, so without this reset a product asked
		// for in one test would still show in the next.
		GoogleIAB.Instance().product = null;
	}

	/// <summary>
	/// Looked up on each use because Scene.Build destroys and recreates the Shop object, and a
	/// cached reference would point at the removed one.
	/// </summary>
	static Shop Shop => GameObject.Find("Shop").GetComponent<Shop>();

	/// <summary>
	/// Each line costs one frame: its message, then Update.
	/// </summary>
	static void Play (params string[] lines) {
		foreach (var line in lines) Scene.Play(line);
	}

	[Fact]
	public void ShopStartChoosesModelOneOnFirstRunAndBringsBackWhatWasSaved () {
		Scene.Build();
		Assert.Equal(1, Shop.player_object);
		Assert.Equal(new[] { 1, 0, 0, 0, 0 }, new[] { Shop.player_object_01, Shop.player_object_02, Shop.player_object_03, Shop.player_object_04, Shop.player_object_05 });

		// Saved before the second Build, so the Start that Build sends must read these values
		// back.
		PlayerPrefs.SetInt("player_object", 3);
		PlayerPrefs.SetInt("player_object_04", 1);
		Scene.Build();
		Assert.Equal(3, Shop.player_object);
		Assert.Equal(1, Shop.player_object_04);
		Assert.Equal(0, Shop.player_object_05);
	}

	[Fact]
	public void RightAndLeftStopAtModelOneAndAtTheLastModel () {
		Scene.Build();
		Play("Left");
		Assert.Equal(1, Shop.player_object);
		Play("Right", "Right", "Right", "Right", "Right");
		Assert.Equal(5, Shop.player_object);
		Play("Left");
		Assert.Equal(4, Shop.player_object);
	}

	[Fact]
	public void BuyWithEnoughMoneyTakesThePriceUnlocksAndSavesBoth () {
		// Money ending at 0 means the second model is expected to cost exactly 60000.
		PlayerPrefs.SetInt("money", 60000);
		Scene.Build();
		Play("Right", "Buy");
		Assert.Equal(0, Controller.money);
		Assert.Equal(1, Shop.player_object_02);
		Assert.Equal(0, PlayerPrefs.GetInt("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("player_object_02"));
		Assert.Null(GoogleIAB.Instance().product);
	}

	[Fact]
	public void BuyWithTooLittleMoneyAsksTheStoreForThatModelAndUnlocksNothing () {
		// One short of that price. Buy on model one asks for no product, then each Right and Buy
		// pair expects item01 to item04 for models two to five.
		PlayerPrefs.SetInt("money", 59999);
		Scene.Build();
		Play("Buy");
		Assert.Null(GoogleIAB.Instance().product);
		foreach (var product in new[] { "item01", "item02", "item03", "item04" }) {
			Play("Right", "Buy");
			Assert.Equal(product, GoogleIAB.Instance().product);
		}
		Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { Shop.player_object_02, Shop.player_object_03, Shop.player_object_04, Shop.player_object_05 });
		Assert.Equal(59999, Controller.money);
		Assert.Equal(59999, PlayerPrefs.GetInt("money"));
	}

	[Fact]
	public void NextAsksForLevelsAOrLevelsB () {
		Scene.Build();
		Play("Next");
		Assert.Contains(Application.loadedLevelName, new[] { "Levels_A", "Levels_B" });
	}

	[Fact]
	public void ShopFrameShowsBuyAndPriceForALockedModelAndNextForAnOwnedOne () {
		Scene.Build();
		// An empty line sends no message but still runs Update, so the buttons show model one.
		Play("");
		Assert.True(Shop.button_next.activeSelf);
		Assert.False(Shop.button_buy.activeSelf);
		Play("Right", "Right");
		Assert.True(Shop.locked);
		Assert.False(Shop.button_next.activeSelf);
		Assert.True(Shop.button_buy.activeSelf);
		Assert.Equal("75000", Shop.price.GetComponent<UnityEngine.UI.Text>().text);
	}

	[Fact]
	public void StatisticBarsTakeTheChosenModelsLengthsAndKeepYAndZ () {
		Scene.Build();
		// Y and z are set away from 1 so the test can see that the frame replaces only x.
		GameObject.Find("Speed").transform.localScale = new Vector3(1, 0.2f, 0.3f);
		Play("Right", "Right");
		var speed = GameObject.Find("Speed").transform.localScale;
		Assert.Equal((0.56f, 0.2f, 0.3f), (speed.x, speed.y, speed.z));
		Assert.Equal(0.55f, GameObject.Find("Power").transform.localScale.x);
	}

	/// <summary>
	/// Audio_Controller has no script of its own, so this one counts the Audio_Click messages sent
	/// to it.
	/// </summary>
	class Clicks : MonoBehaviour {
		public int count;

		public void Audio_Click () => count++;
	}

	[Theory]
	[InlineData("Close")]
	[InlineData("Escape")]
	public void OfferClosesWithOneClickOnCloseAndOnTheBackKey (string line) {
		Scene.Build();
		var clicks = GameObject.Find("Audio_Controller").AddComponent<Clicks>();
		Play("Button_01");
		Assert.Equal(1, Canvas_Main_Menu.canvas_layer);
		Assert.NotNull(GameObject.Find("Canvas_SpecialOffer"));
		Play(line);
		Assert.Equal(0, Canvas_Main_Menu.canvas_layer);
		Assert.Null(GameObject.Find("Canvas_SpecialOffer"));
		Assert.Null(GameObject.Find("Star"));
		// One click for opening the offer and one for closing it.
		Assert.Equal(2, clicks.count);
	}

	[Fact]
	public void StarTurnsByMinusPointSixDegreesAFrame () {
		Scene.Build();
		Play("", "");
		// Two frames at -0.6 each give -1.2, compared to four decimals because float sums are not
		// exact.
		Assert.Equal(-1.2f, GameObject.Find("Star").transform.localEulerAngles.z, 4);
	}

	[Fact]
	public void MoneySavedIsThereAtTheNextStart () {
		PlayerPrefs.SetInt("money", 70000);
		Scene.Build();
		Assert.Equal(70000, Controller.money);
	}
}
