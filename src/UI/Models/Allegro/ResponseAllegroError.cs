/*
 * Defines the two error shapes that AllegroApi tests each response against: OAuth-style error and
 * error_description, and an errors array whose first entry's code and userMessage form the
 * exception text.
 */
namespace telverio.HurtownieSync.UI.Models.Allegro
{
	public class ResponseAllegroErrorAuth
    {
        public string error { get; set; }
        public string error_description { get; set; }
    }

    public class ResponseAllegroErrors
    {
        public ResponseAllegroError[] errors { get; set; }
    }

    public class ResponseAllegroError
    {
        public string code { get; set; }
        public string message { get; set; }
        public object details { get; set; }
        public object path { get; set; }
        public string userMessage { get; set; }
    }
}
