/*
 * Receives the device-code response. The snake_case property names match the JSON keys, so
 * Newtonsoft binds them without attributes, and the nullable ints stay null when absent.
 */
namespace telverio.HurtownieSync.UI.Models.Allegro
{
	public class ResponseAllegroAuthDevice
    {
        public string device_code { get; set; }
        public int? expires_in { get; set; }
        public string user_code { get; set; }
        public int? interval { get; set; }
        public string verification_uri { get; set; }
        public string verification_uri_complete { get; set; }
    }
}
