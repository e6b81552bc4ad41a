// Stand-in for the store's billing plugin: not the plugin, no store is reached. It keeps the
// product asked for and always answers unpaid, so nothing unlocks through it.
public class GoogleIAB {
	static GoogleIAB instance;
	/// <summary>The product last asked for.</summary>
	public string product;

	public static GoogleIAB Instance () => instance ??= new GoogleIAB();

	public void Purchase (string product, System.Action<bool> paid) {
		this.product = product;
		paid?.Invoke(false);
	}
}
