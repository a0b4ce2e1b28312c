/*
 * Holds the dialog values for attaching a parcel tracking number to an Allegro order: the carrier,
 * the waybill number and a free-text carrier name. The carrier is stored as an id and resolved
 * back to an object from a carrier list that is fetched once from the Allegro API and cached per
 * instance. Each setter calls OnChanged.
 */
using telverio.HurtownieSync.UI.Models.Allegro;
using Soneta.Business;
using Soneta.Types;
using System.Linq;

namespace telverio.HurtownieSync.UI.Models.Params
{
    public class AllegroAddParcelTrackingNumberParams : ContextBase
    {
        public AllegroAddParcelTrackingNumberParams(Context cx) : base(cx)
        {

        }

        ResponseAllegroGetOrderCarrier[] carriersArray;
        string _carrierId;
        public string CarrierId
        {
            get
            {
                return _carrierId;
            }
            set
            {
                _carrierId = value;
                OnChanged();
            }
        }
        [Caption("Przewoźnik")]
        public ResponseAllegroGetOrderCarrier Carrier
        {
            get
            {
                if (string.IsNullOrEmpty(CarrierId))
                {
                    return null;
                }
                // This relies on carriersArray having been loaded by GetListCarrier. An id with no
                // matching carrier yields null.
                return carriersArray.Where(c => c.id == CarrierId).FirstOrDefault();
            }
            set
            {
                CarrierId = value.id;
            }
        }
        /// <summary>
        /// The first call queries the API with the current Session; later calls return the cached
        /// array.
        /// </summary>
        public ResponseAllegroGetOrderCarrier[] GetListCarrier()
        {
            if (carriersArray == null)
            {
                carriersArray = AllegroApi.GetOrderCarriers(Session);
            }
            return carriersArray;
        }

        string _waybill;
        [Caption("Numer listu przewozowego")]
        public string Waybill
        {
            get
            {
                return _waybill;
            }
            set
            {
                _waybill = value;
                OnChanged();
            }
        }

        string _carrierName;
        [Caption("Nazwa innego przewoźnika")]
        public string CarrierName
        {
            get
            {
                return _carrierName;
            }
            set
            {
                _carrierName = value;
                OnChanged();
            }
        }
        /// <summary>
        /// The free-text carrier name applies only when the selected carrier id is OTHER.
        /// </summary>
        public bool IsVisibleCarrierName()
        {
            return CarrierId == "OTHER";
        }
    }
}
