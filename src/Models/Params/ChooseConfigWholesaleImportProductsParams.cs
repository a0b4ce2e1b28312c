/*
 * Parameters for importing chosen wholesaler products, entered as one comma-separated text.
 */
using Soneta.Business;
using Soneta.Types;

namespace telverio.HurtownieSync.Models.Params
{
	public class ChooseConfigWholesaleImportProductsParams : ChooseConfigWholesaleParams
	{
		string _productIds;
		public string ProductIds
		{
			get => this._productIds;
			set { this._productIds = value; OnChanged(); }
		}
		/// <summary>
		/// Splits only on commas without trimming, so 'a, b' gives 'a' and ' b'; null text gives
		/// null.
		/// </summary>
		public string[] ProductIdsArray => this.ProductIds?.Split(',');

		public ChooseConfigWholesaleImportProductsParams(Context cx) : base(cx)
		{
		}
	}
}
