/*
 * Lists the HTTP verbs a request can use, named as the standard methods.
 */
namespace telverio.HurtownieSync.UI.Models.Allegro
{
    public enum AllegroRequestMethod
    {
        GET,
        POST,
        PUT,
        PATCH,
        DELETE
    }
}
