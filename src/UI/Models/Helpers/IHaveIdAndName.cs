/*
 * Lets objects exposing string id and name be handled alike; nullable context marks both non-null.
 */
#nullable enable
namespace telverio.HurtownieSync.UI.Models.Helpers
{
    public interface IHaveIdAndName
    {
        string id { get; }
        string name { get; }
    }
}
