/*
 * Parameters for importing wholesaler prices and stock. They add an iteration direction to the
 * wholesaler choice, and its setter raises OnChanged.
 */
using telverio.HurtownieSync.Models.Helpers;
using Soneta.Business;
using Soneta.Types;

namespace telverio.HurtownieSync.Models.Params
{
	public class ChooseConfigWholesaleImportProductPriceAndStockParams : ChooseConfigWholesaleParams
	{
		IterationType _iterationType;
		public IterationType IterationType
		{
			get => this._iterationType;
			set { this._iterationType = value; OnChanged(); }
		}

		public ChooseConfigWholesaleImportProductPriceAndStockParams(Context cx) : base(cx)
		{
		}

		public string IterationTypeLabel
		{
			get
			{
				// The label combines the enum member's caption with advice: Enova iteration suits
				// a smaller local product set, and any other value suits a smaller wholesaler set.
				string iterationTypeName = this.IterationType.GetAttributeOfType<CaptionAttribute>().Text;

				return this.IterationType == IterationType.Enova ?
					$"Iterowanie '{iterationTypeName}' jest zalecane, gdy towarów w telverio jest mniej niż w hurtownii." :
					$"Iterowanie '{iterationTypeName}' jest zalecane, gdy towarów w hurtownii jest mniej niż w telverio.";
			}
		}
	}
}
