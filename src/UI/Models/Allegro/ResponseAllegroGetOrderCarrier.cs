/*
 * Wrapper and item for the carriers list. GetOrderCarriers unwraps the array and sorts it by name.
 */
namespace telverio.HurtownieSync.UI.Models.Allegro
{
    public class ResponseAllegroGetOrderCarriers
    {
        public ResponseAllegroGetOrderCarrier[] carriers { get; set; }
    }

    public class ResponseAllegroGetOrderCarrier
    {
        public string id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Shows "Inny" in place of a null name, for example when the item is displayed as text.
        /// </summary>
        public override string ToString() => name ?? "Inny";
    }
}
