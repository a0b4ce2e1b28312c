/*
 * Supplies sorted name lists for configuration pickers, each built from the current session's
 * trade module: feature names defined on trade documents, symbols of usable customer-order
 * document definitions, and warehouse names.
 */
using Soneta.Business;
using Soneta.Handel;
using Soneta.Magazyny;
using System.Linq;

namespace telverio.HurtownieSync.Models.Helpers
{
	public class DokHandloweTools
	{
		public static string[] GetFeatureList(Session session, FeatureTypeNumber? typeNumbersParam = null)
		{
			// Without an argument, only text-type features are listed.
			var typeNumber = typeNumbersParam ?? FeatureTypeNumber.Text;

			HandelModule hm = HandelModule.GetInstance(session);

			return hm.DokHandlowe.FeatureDefinitions
					.Cast<FeatureDefinition>()
					.Where(fd => fd.TypeNumber == typeNumber)
					.OrderBy(fd => fd.Name)
					.Select(fd => fd.Name)
					.ToArray();
		}

		public static string[] GetDefDokHandloweSymbolList(Session session)
		{
			HandelModule hm = HandelModule.GetInstance(session);

			// Correction definitions and blocked definitions are left out, so only order
			// definitions that can still be used are offered.
			return hm.DefDokHandlowych.WgKategorii
				// Kategoria "Zamówienie – sprzedaż".
				.Where(dd => dd.Kategoria == KategoriaHandlowa.ZamówienieOdbiorcy)
				.Where(dd => !dd.DefinicjaKorekty && !dd.Blokada)
				.OrderBy(dd => dd.Symbol)
				.Select(dd => dd.Symbol)
				.ToArray();
		}

		public static string[] GetMagazynList(Session session)
		{
			HandelModule hm = HandelModule.GetInstance(session);

			return hm.Magazyny.Magazyny.WgNazwa
				.OrderBy(m => m.Nazwa)
				.Select(m => m.Nazwa)
				.ToArray();
		}
	}
}
