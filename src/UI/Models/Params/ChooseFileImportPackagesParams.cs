/*
 * Holds the file chosen for a package import. Desktop uses a local path in Plik, and the 365
 * variant uses an uploaded NamedStream in Data. The two visibility properties show only the input
 * for the current mode, and GetFileName returns the name from that mode.
 */
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Business.UI;

namespace telverio.HurtownieSync.UI.Models.Params
{
    public class ChooseFileImportPackagesParams : ContextBase
    {
        public ChooseFileImportPackagesParams(Context cx) : base(cx)
        {
        }

        public bool IsVisibleMulti => BusApplication.Instance.Is365;
        public bool IsVisibleDesktop => !BusApplication.Instance.Is365;

        string _plik = "";
        public string Plik
        {
            get
            {
                return _plik;
            }
            set
            {
                _plik = value;
            }
        }

        string _plikMulti = "";
        public string PlikMulti { get => _plikMulti; set => _plikMulti = value; }
        /// <summary>
        /// The dialog filter lists only *.csv files.
        /// </summary>
        public object GetListPlik()
        {
            return new FileDialogInfo() { Title = "Wybierz plik", Filter = "Pliki xml (*.csv)|*.csv" };
        }
        NamedStream _data = null;
        public NamedStream Data
        {
            get => _data;
            // Setting Data also copies its file name into PlikMulti. The import worker checks
            // PlikMulti in 365 mode to see whether a file was chosen.
            set
            {
                _data = value;
                PlikMulti = value.FileName;
            }
        }
        public string GetFileName()
        {
            return BusApplication.Instance.Is365 ? Data.FileName : Plik;
        }
    }
}
