/*
 * Base parameters for choosing a wholesaler configuration. The configurations are taken from the
 * context, keyed by the type List<ConfigWholesale>, or an empty list is used if none are there.
 */
using telverio.HurtownieSync.Models.Enova.Config;
using Soneta.Business;
using Soneta.Types;
using System.Collections.Generic;
using System.Linq;
using SonetaDB = Soneta.Business.Db;

namespace telverio.HurtownieSync.Models.Params
{
	public class ChooseConfigWholesaleParams : ContextBase
	{
		protected List<ConfigWholesale> configWholesales;

		string _wholesaleName;
		[Caption("Hurtownia")]
		public string WholesaleName
		{
			get => this._wholesaleName;
			set { this._wholesaleName = value; OnChanged(); }
		}

		public string[] GetListWholesaleName()
		{
			// With exactly one configuration, only its name is offered and the field is read-only.
			// Otherwise 'Wszystkie' comes first, so with no configurations it is the only option.
			if (this.configWholesales.Count == 1)
			{
				return this.configWholesales.Select(ca => ca.Name).ToArray();
			}
			else
			{
				List<string> wszystkieWholesales = new List<string>();
				wszystkieWholesales.Add("Wszystkie");

				var configs = this.configWholesales.Select(ca => ca.Name).ToList();
				wszystkieWholesales.AddRange(configs);

				return wszystkieWholesales.ToArray();
			}
		}

		public bool IsReadOnlyWholesaleName()
		{
			return this.configWholesales.Count == 1;
		}

		public ChooseConfigWholesaleParams(Context cx) : base(cx)
		{
			this.configWholesales = (List<ConfigWholesale>)cx[typeof(List<ConfigWholesale>)] ?? new List<ConfigWholesale>();
			// The first option becomes the default, so with several configurations the field
			// starts on 'Wszystkie'.
			this.WholesaleName = this.GetListWholesaleName().FirstOrDefault();
		}
	}
}
