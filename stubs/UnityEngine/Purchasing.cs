// Stand-in for the engine's store (not the store itself): no billing service is here and nothing is
// ever paid. It reports, on a later frame, the prices of the products asked for from the catalogue
// the host fills, and fails initialisation for a product it does not hold.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	/// <summary>Host side, not engine API: the store's products, by id, and their prices as the store shows them.</summary>
	public static class StoreCatalogue
	{
		public static readonly Dictionary<string, string> Prices = new Dictionary<string, string>();
	}

	public enum ProductType { Consumable }
	public enum InitializationFailureReason { NoProductsAvailable }

	public interface IExtensionProvider { }

	public interface IStoreController
	{
		ProductCollection products { get; }
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
	}

	public class ProductMetadata
	{
		public string localizedPriceString { get; internal set; }
	}

	public class Product
	{
		public string id { get; internal set; }
		public ProductMetadata metadata { get; internal set; }
	}

	public class ProductCollection
	{
		internal readonly List<Product> all = new List<Product>();
		public Product WithID(string id) => all.FirstOrDefault(p => p.id == id);
	}

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
	}

	public class ConfigurationBuilder
	{
		internal readonly List<string> ids = new List<string>();
		public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();
		public ConfigurationBuilder AddProduct(string id, ProductType type) { ids.Add(id); return this; }
	}

	public static class UnityPurchasing
	{
		class Store : IStoreController, IExtensionProvider
		{
			public ProductCollection products { get; } = new ProductCollection();
		}

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) => PlayerLoop.later.Add(() =>
		{
			if (builder.ids.Any(id => !StoreCatalogue.Prices.ContainsKey(id)))
			{
				listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
				return;
			}
			var store = new Store();
			store.products.all.AddRange(builder.ids.Select(id => new Product { id = id, metadata = new ProductMetadata { localizedPriceString = StoreCatalogue.Prices[id] } }));
			listener.OnInitialized(store, store);
		});
	}
}
