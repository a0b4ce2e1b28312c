/*
 * Carries a carrier id, waybill and carrier name. The lowercase property names become the JSON
 * keys under Newtonsoft's default serialization.
 */
using telverio.HurtownieSync.UI.Models.Allegro;
using Newtonsoft.Json;

namespace telverio.HurtownieSync.UI.Models.Allegro
{
    public class InsertUpdateParcelTrackingNumber
	{
        public string carrierId { get; set; }
        public string waybill { get; set; }
        public string carrierName { get; set; }
    }
}
