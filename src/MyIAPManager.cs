using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Asks the store for the products set in productIds, and fills listPrice with their prices, in the
/// same order, once the store reports them. ShopManager shows listPrice on its price labels.
/// </summary>
public class MyIAPManager : MonoBehaviour, IStoreListener {

	public string[] productIds;
	public string[] listPrice = new string[5];

	void Start () {
		ConfigurationBuilder builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
		foreach (string id in productIds) {
			builder.AddProduct (id, ProductType.Consumable);
		}
		UnityPurchasing.Initialize (this, builder);
	}

	public void OnInitialized (IStoreController controller, IExtensionProvider extensions) {
		for (int i = 0; i < productIds.Length; i++) {
			listPrice[i] = controller.products.WithID (productIds[i]).metadata.localizedPriceString;
		}
	}

	public void OnInitializeFailed (InitializationFailureReason error) {
		Debug.Log ("IAP initialization failed: " + error);
	}
}
