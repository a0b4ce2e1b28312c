/*
 * Parameters for importing wholesaler product ids: an iteration direction, a product mapping type,
 * and the product feature that holds the producer symbol. That feature is shown only when mapping
 * by producer symbol. Each setter calls OnChanged so that a change notification is raised for
 * dependent values.
 */
using telverio.HurtownieSync.Models.Helpers;
using Soneta.Business;
using Soneta.Types;
using SonetaDB = Soneta.Business.Db;

namespace telverio.HurtownieSync.Models.Params
{
	public class ChooseConfigWholesaleImportProductIdsParams : ChooseConfigWholesaleParams
	{
		IterationType _iterationType;
		public IterationType IterationType
		{
			get => this._iterationType;
			set { this._iterationType = value; OnChanged(); }
		}

		MappingProductsType _mappingProductsType;
		public MappingProductsType MappingProductsType
		{
			get => this._mappingProductsType;
			set { this._mappingProductsType = value; OnChanged(); }
		}

		public string SymbolProducentaFeature
		{
			get => this._symbolProducentaFeature;
			set { this._symbolProducentaFeature = value; OnChanged(); }
		}
		string _symbolProducentaFeature;
		public string[] GetListSymbolProducentaFeature()
		{
			// The candidate feature names come from the product helper.
			return TowaryTools.GetFeatureList(this.Session);
		}
		public bool IsVisibleSymbolProducentaFeature()
		{
			return MappingProductsType == MappingProductsType.SymbolProducenta;
		}

		public ChooseConfigWholesaleImportProductIdsParams(Context cx) : base(cx)
		{
		}

		public string IterationTypeLabel
		{
			get
			{
				string iterationTypeName = this.IterationType.GetAttributeOfType<CaptionAttribute>().Text;

				// Recommends the chosen direction: Enova iteration when the local product count is
				// smaller, and the other direction when the wholesaler's list is smaller.
				return this.IterationType == IterationType.Enova ?
					$"Iterowanie '{iterationTypeName}' jest zalecane, gdy towarów w telverio jest mniej niż w hurtownii." :
					$"Iterowanie '{iterationTypeName}' jest zalecane, gdy towarów w hurtownii jest mniej niż w telverio.";
			}
		}
	}
}
