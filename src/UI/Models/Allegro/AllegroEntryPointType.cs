/*
 * Distinguishes three Allegro entry points: method calls, application registration and
 * authorization.
 */
namespace telverio.HurtownieSync.UI.Models.Allegro
{
    public enum AllegroEntryPointType
    {
        WywolaniaMetod,
        RejestracjaAplikacji,
        Autoryzacja
    }
}
