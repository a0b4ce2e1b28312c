/*
 * Converts invoice lists returned by a wholesaler's API into a common shape: header fields plus
 * positions that carry net and gross unit prices. GetByWholesaleType dispatches on the configured
 * wholesaler type. Only Incom is handled, and any other type returns an empty list. For Incom, the
 * untyped list is cast to the invoice proxy type, and each position's gross price is derived from
 * its VAT rate text.
 */
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.IncomWsdl;
using System.Collections.Generic;

namespace telverio.HurtownieSync.Models.Transforms
{
    public class TransformResponseInvoice
    {
        public string id { get; set; }
        public string number { get; set; }
        public Soneta.Types.Date date { get; set; }
        public string order_nr { get; set; }
        public string order_external_nr { get; set; }
        public Soneta.Types.Date? payment_date { get; set; }
        public List<TransformResponseInvoicePosition> positions { get; set; }
        /// <summary>
        /// The list is passed as object so that each wholesaler branch can cast it to its own proxy
        /// type, and callers must pass the type that branch expects.
        /// </summary>
        public static List<TransformResponseInvoice> GetByWholesaleType(ConfigWholesale configWholesale, object invoiceList)
        {
            List<TransformResponseInvoice> res = new List<TransformResponseInvoice>();
            switch (configWholesale.Type)
            {
                case WholesaleType.Incom:
                    res = getByIncom(configWholesale, invoiceList);
                    break;
            }
            return res;
        }
        private static List<TransformResponseInvoice> getByIncom(ConfigWholesale configWholesale, object invoiceList)
        {
            // Expects a List<FakturaTypePHP>.
            var responseInvoices = invoiceList as List<FakturaTypePHP>;
            List<TransformResponseInvoice> res = new List<TransformResponseInvoice>();
            foreach(var ri in responseInvoices)
            {
                // The invoice number fills both id and number.
                var invoice = new TransformResponseInvoice()
                {
                    id = ri.Numer,
                    number = ri.Numer,
                    date = (Soneta.Types.Date)ri.DataFaktury,
                    order_nr = ri.ZamówienieNumer,
                    order_external_nr = ri.ZamówienieNumerWłasny,
                    payment_date = (Soneta.Types.Date?)ri.TerminPłatności,
                    positions = new List<TransformResponseInvoicePosition>()
                };
                foreach (var rip in ri.FakturaPozycje)
                {
                    // A missing net price counts as 0. Gross starts equal to net, so a position
                    // with no usable VAT rate keeps gross equal to net.
                    decimal price = rip.Cena ?? 0;
                    decimal priceBrutto = price;
                    if (!string.IsNullOrEmpty(rip.StawkaVAT))
                    {
                        // Parsing uses the current culture, and rate text that does not parse
                        // becomes 0, so no VAT is added.
                        double stawkaVAT = double.TryParse(rip.StawkaVAT, out stawkaVAT) ? stawkaVAT : 0;
                        // Worked example: Cena 100 with StawkaVAT "23" gives 100 * (1 + 23/100) =
                        // 123. A rate of 0 or below leaves the gross price at 100.
                        priceBrutto = stawkaVAT > 0 ? price * (decimal)(1 + stawkaVAT / 100) : price;
                    }
                    invoice.positions.Add(new TransformResponseInvoicePosition()
                    {
                        lp = rip.Lp,
                        product_id = rip.Towar,
                        quantity = (double)(rip.Ilość ?? 0),
                        price_netto = price,
                        price_brutto = priceBrutto
                    });
                }
                res.Add(invoice);
            }
            return res;
        }
    }
    /// <summary>
    /// One invoice line in the common shape, and lp is the position number copied from the source.
    /// </summary>
    public class TransformResponseInvoicePosition
    {
        public int lp { get; set; }
        public string product_id { get; set; }
        public double quantity { get; set; }
        public decimal price_netto { get; set; }
        public decimal price_brutto { get; set; }
    }
}
