/*
 * Result of posting a shipment for a checkout form: shipment id, waybill, carrier, the covered
 * line items by id, and createdAt kept as an unparsed string.
 */
namespace telverio.HurtownieSync.UI.Models.Allegro
{
    public class ResponseAllegroPostParcelTrackingNumber
	{
        public string id { get; set; }
        public string waybill { get; set; }
        public string carrierId { get; set; }
        public string carrierName { get; set; }
        public ResponseAllegroPostParcelTrackingNumberLineItem[] lineItems { get; set; }
        public string createdAt { get; set; }
	}

    public class ResponseAllegroPostParcelTrackingNumberLineItem
	{
        public string id { get; set; }
    }
}
