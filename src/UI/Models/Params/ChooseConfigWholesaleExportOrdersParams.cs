/*
 * Extends the wholesale configuration choice used for exporting orders with one flag,
 * IsSetBlokada. Its setter calls OnChanged like the other parameter properties.
 */
using Soneta.Business;


namespace telverio.HurtownieSync.UI.Models.Params
{
    public class ChooseConfigWholesaleExportOrdersParams : telverio.HurtownieSync.Models.Params.ChooseConfigWholesaleParams
    {
        public ChooseConfigWholesaleExportOrdersParams(Context cx) : base(cx)
        {

        }


        bool _isSetBlokada;
        public bool IsSetBlokada
        {
            get
            {
                return _isSetBlokada;
            }
            set
            {
                _isSetBlokada = value;
                OnChanged();
            }
        }
    }
}
