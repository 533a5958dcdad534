namespace Marketingaktion {
namespace Units {
	/// <summary>
	/// Static holder of the unit's one instance, reached through this class.
	/// </summary>
	public sealed class Marketingaktion {
		public static TFMarketingaktion FMarketingaktion;
	}
}
}
