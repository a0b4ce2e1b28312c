/*
 * Token response returned by AuthGetAccessToken and AuthRefreshAccessToken and passed to JsonTools
 * for saving. Because expires_in is a plain int, a missing key becomes 0.
 */
namespace telverio.HurtownieSync.UI.Models.Allegro
{
	public class ResponseAllegroAuthToken
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public string refresh_token { get; set; }
        public int expires_in { get; set; }
        public string scope { get; set; }
        public bool allegro_api { get; set; }
        public string jti { get; set; }
    }
}
