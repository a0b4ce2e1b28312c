namespace telverio.HurtownieSync.IncomWsdl {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class ServiceNetBasePHPClient : System.ServiceModel.ClientBase<IServiceNetBasePHP>, IServiceNetBasePHP {
        
        public ServiceNetBasePHPClient() : 
                base(ServiceNetBasePHPClient.GetDefaultBinding(), ServiceNetBasePHPClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.bindingBasic_IServiceNetBasePHP.ToString();
        }
        
        public ServiceNetBasePHPClient(EndpointConfiguration endpointConfiguration) : 
                base(ServiceNetBasePHPClient.GetBindingForEndpoint(endpointConfiguration), ServiceNetBasePHPClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceNetBasePHPClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ServiceNetBasePHPClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceNetBasePHPClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ServiceNetBasePHPClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ServiceNetBasePHPClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public TowarInfoListTypePHP GetTowaryInfoList(string UserName, string Password) {
            return base.Channel.GetTowaryInfoList(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<TowarInfoListTypePHP> GetTowaryInfoListAsync(string UserName, string Password) {
            return base.Channel.GetTowaryInfoListAsync(UserName, Password);
        }
        
        public TowarStanyListTypePHP GetTowaryStanList(string UserName, string Password) {
            return base.Channel.GetTowaryStanList(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<TowarStanyListTypePHP> GetTowaryStanListAsync(string UserName, string Password) {
            return base.Channel.GetTowaryStanListAsync(UserName, Password);
        }
        
        public TowarInfoListTypePHP GetTowaryGrupaInfoList(string UserName, string Password, int IdGrupy) {
            return base.Channel.GetTowaryGrupaInfoList(UserName, Password, IdGrupy);
        }
        
        public System.Threading.Tasks.Task<TowarInfoListTypePHP> GetTowaryGrupaInfoListAsync(string UserName, string Password, int IdGrupy) {
            return base.Channel.GetTowaryGrupaInfoListAsync(UserName, Password, IdGrupy);
        }
        
        public TowarParametryListTypePHP GetTowarParametry(string UserName, string Password, string Towar) {
            return base.Channel.GetTowarParametry(UserName, Password, Towar);
        }
        
        public System.Threading.Tasks.Task<TowarParametryListTypePHP> GetTowarParametryAsync(string UserName, string Password, string Towar) {
            return base.Channel.GetTowarParametryAsync(UserName, Password, Towar);
        }
        
        public GrupyTowaroweListTypePHP GetGrupyTowaroweList(string UserName, string Password, System.Nullable<int> IDH) {
            return base.Channel.GetGrupyTowaroweList(UserName, Password, IDH);
        }
        
        public System.Threading.Tasks.Task<GrupyTowaroweListTypePHP> GetGrupyTowaroweListAsync(string UserName, string Password, System.Nullable<int> IDH) {
            return base.Channel.GetGrupyTowaroweListAsync(UserName, Password, IDH);
        }
        
        public FakturyListTypePHP GetFakturyList(string UserName, string Password) {
            return base.Channel.GetFakturyList(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<FakturyListTypePHP> GetFakturyListAsync(string UserName, string Password) {
            return base.Channel.GetFakturyListAsync(UserName, Password);
        }
        
        public TransakcjeListTypePHP GetTransakcjeList(string UserName, string Password, string Rodzaj) {
            return base.Channel.GetTransakcjeList(UserName, Password, Rodzaj);
        }
        
        public System.Threading.Tasks.Task<TransakcjeListTypePHP> GetTransakcjeListAsync(string UserName, string Password, string Rodzaj) {
            return base.Channel.GetTransakcjeListAsync(UserName, Password, Rodzaj);
        }
        
        public ZamowieniaListTypePHP GetZamowieniaList(string UserName, string Password, bool Realizacja) {
            return base.Channel.GetZamowieniaList(UserName, Password, Realizacja);
        }
        
        public System.Threading.Tasks.Task<ZamowieniaListTypePHP> GetZamowieniaListAsync(string UserName, string Password, bool Realizacja) {
            return base.Channel.GetZamowieniaListAsync(UserName, Password, Realizacja);
        }
        
        public ZamowieniaPrzetwarzaneListTypePHP GetZamowieniaPrzetwarzaneList(string UserName, string Password) {
            return base.Channel.GetZamowieniaPrzetwarzaneList(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<ZamowieniaPrzetwarzaneListTypePHP> GetZamowieniaPrzetwarzaneListAsync(string UserName, string Password) {
            return base.Channel.GetZamowieniaPrzetwarzaneListAsync(UserName, Password);
        }
        
        public void SetKoszyk(string UserName, string Password, KoszykTypePHP Koszyk) {
            base.Channel.SetKoszyk(UserName, Password, Koszyk);
        }
        
        public System.Threading.Tasks.Task SetKoszykAsync(string UserName, string Password, KoszykTypePHP Koszyk) {
            return base.Channel.SetKoszykAsync(UserName, Password, Koszyk);
        }
        
        public KoszykPozycjeListTypePHP GetKoszykPozycjeList(string UserName, string Password, string Nazwa, int DniTerminuPlatnosci) {
            return base.Channel.GetKoszykPozycjeList(UserName, Password, Nazwa, DniTerminuPlatnosci);
        }
        
        public System.Threading.Tasks.Task<KoszykPozycjeListTypePHP> GetKoszykPozycjeListAsync(string UserName, string Password, string Nazwa, int DniTerminuPlatnosci) {
            return base.Channel.GetKoszykPozycjeListAsync(UserName, Password, Nazwa, DniTerminuPlatnosci);
        }
        
        public KoszykiListTypePHP GetKoszykiList(string UserName, string Password) {
            return base.Channel.GetKoszykiList(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<KoszykiListTypePHP> GetKoszykiListAsync(string UserName, string Password) {
            return base.Channel.GetKoszykiListAsync(UserName, Password);
        }
        
        public SposobZaplatyOdbioruListTypePHP GetSposobZaplatyOdbioruList(string UserName, string Password) {
            return base.Channel.GetSposobZaplatyOdbioruList(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<SposobZaplatyOdbioruListTypePHP> GetSposobZaplatyOdbioruListAsync(string UserName, string Password) {
            return base.Channel.GetSposobZaplatyOdbioruListAsync(UserName, Password);
        }
        
        public MiejsceDostawyListTypePHP GetMiejscaDostawyList(string UserName, string Password) {
            return base.Channel.GetMiejscaDostawyList(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<MiejsceDostawyListTypePHP> GetMiejscaDostawyListAsync(string UserName, string Password) {
            return base.Channel.GetMiejscaDostawyListAsync(UserName, Password);
        }
        
        public MozliwyTerminDostawyListTypePHP GetMozliwyTerminDostawyList(string UserName, string Password, string SposobOdbioru) {
            return base.Channel.GetMozliwyTerminDostawyList(UserName, Password, SposobOdbioru);
        }
        
        public System.Threading.Tasks.Task<MozliwyTerminDostawyListTypePHP> GetMozliwyTerminDostawyListAsync(string UserName, string Password, string SposobOdbioru) {
            return base.Channel.GetMozliwyTerminDostawyListAsync(UserName, Password, SposobOdbioru);
        }
        
        public MozliweDniPlatnosciListTypePHP GetMozliweDniPlatnosciList(string UserName, string Password) {
            return base.Channel.GetMozliweDniPlatnosciList(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<MozliweDniPlatnosciListTypePHP> GetMozliweDniPlatnosciListAsync(string UserName, string Password) {
            return base.Channel.GetMozliweDniPlatnosciListAsync(UserName, Password);
        }
        
        public int SetZamowienie(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatnosci, string SposobZaplaty, string SposobDostawy, decimal MiejsceWysylki) {
            return base.Channel.SetZamowienie(UserName, Password, Koszyk, NumerZamowienia, Uwaga, Czesciowo, DniTerminuDostawy, DniTerminuPlatnosci, SposobZaplaty, SposobDostawy, MiejsceWysylki);
        }
        
        public System.Threading.Tasks.Task<int> SetZamowienieAsync(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatnosci, string SposobZaplaty, string SposobDostawy, decimal MiejsceWysylki) {
            return base.Channel.SetZamowienieAsync(UserName, Password, Koszyk, NumerZamowienia, Uwaga, Czesciowo, DniTerminuDostawy, DniTerminuPlatnosci, SposobZaplaty, SposobDostawy, MiejsceWysylki);
        }
        
        public int SetZamowienieV2(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatności, string SposobZaplaty, string SposobDostawy, System.Guid AdresDostawy) {
            return base.Channel.SetZamowienieV2(UserName, Password, Koszyk, NumerZamowienia, Uwaga, Czesciowo, DniTerminuDostawy, DniTerminuPlatności, SposobZaplaty, SposobDostawy, AdresDostawy);
        }
        
        public System.Threading.Tasks.Task<int> SetZamowienieV2Async(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatności, string SposobZaplaty, string SposobDostawy, System.Guid AdresDostawy) {
            return base.Channel.SetZamowienieV2Async(UserName, Password, Koszyk, NumerZamowienia, Uwaga, Czesciowo, DniTerminuDostawy, DniTerminuPlatności, SposobZaplaty, SposobDostawy, AdresDostawy);
        }
        
        public int SetZamowienieV3(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatności, string SposobZaplaty, string SposobDostawy, System.Guid AdresDostawy, System.Nullable<decimal> KwotaPobrania, bool Blokada) {
            return base.Channel.SetZamowienieV3(UserName, Password, Koszyk, NumerZamowienia, Uwaga, Czesciowo, DniTerminuDostawy, DniTerminuPlatności, SposobZaplaty, SposobDostawy, AdresDostawy, KwotaPobrania, Blokada);
        }
        
        public System.Threading.Tasks.Task<int> SetZamowienieV3Async(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatności, string SposobZaplaty, string SposobDostawy, System.Guid AdresDostawy, System.Nullable<decimal> KwotaPobrania, bool Blokada) {
            return base.Channel.SetZamowienieV3Async(UserName, Password, Koszyk, NumerZamowienia, Uwaga, Czesciowo, DniTerminuDostawy, DniTerminuPlatności, SposobZaplaty, SposobDostawy, AdresDostawy, KwotaPobrania, Blokada);
        }
        
        public int SetZamowienieV4(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatnosci, string SposobZaplaty, string SposobDostawy, System.Guid AdresDostawy, System.Nullable<decimal> KwotaPobrania, bool Blokada, string PunktOdbioru, string EmailOdbioru, string TelOdbioru, string ImieINazwiskoOdbioru, bool DostawaDoPO) {
            return base.Channel.SetZamowienieV4(UserName, Password, Koszyk, NumerZamowienia, Uwaga, Czesciowo, DniTerminuDostawy, DniTerminuPlatnosci, SposobZaplaty, SposobDostawy, AdresDostawy, KwotaPobrania, Blokada, PunktOdbioru, EmailOdbioru, TelOdbioru, ImieINazwiskoOdbioru, DostawaDoPO);
        }
        
        public System.Threading.Tasks.Task<int> SetZamowienieV4Async(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatnosci, string SposobZaplaty, string SposobDostawy, System.Guid AdresDostawy, System.Nullable<decimal> KwotaPobrania, bool Blokada, string PunktOdbioru, string EmailOdbioru, string TelOdbioru, string ImieINazwiskoOdbioru, bool DostawaDoPO) {
            return base.Channel.SetZamowienieV4Async(UserName, Password, Koszyk, NumerZamowienia, Uwaga, Czesciowo, DniTerminuDostawy, DniTerminuPlatnosci, SposobZaplaty, SposobDostawy, AdresDostawy, KwotaPobrania, Blokada, PunktOdbioru, EmailOdbioru, TelOdbioru, ImieINazwiskoOdbioru, DostawaDoPO);
        }
        
        public void DelKoszyk(string UserName, string Password, string Nazwa) {
            base.Channel.DelKoszyk(UserName, Password, Nazwa);
        }
        
        public System.Threading.Tasks.Task DelKoszykAsync(string UserName, string Password, string Nazwa) {
            return base.Channel.DelKoszykAsync(UserName, Password, Nazwa);
        }
        
        public KrajeListTypePHP GetKrajeList(string UserName, string Password) {
            return base.Channel.GetKrajeList(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<KrajeListTypePHP> GetKrajeListAsync(string UserName, string Password) {
            return base.Channel.GetKrajeListAsync(UserName, Password);
        }
        
        public AdresyWysylkoweListTypePHP GetAdresyWysylkoweList(string UserName, string Password) {
            return base.Channel.GetAdresyWysylkoweList(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<AdresyWysylkoweListTypePHP> GetAdresyWysylkoweListAsync(string UserName, string Password) {
            return base.Channel.GetAdresyWysylkoweListAsync(UserName, Password);
        }
        
        public void DelAdresWysylkowy(string UserName, string Password, System.Guid ID) {
            base.Channel.DelAdresWysylkowy(UserName, Password, ID);
        }
        
        public System.Threading.Tasks.Task DelAdresWysylkowyAsync(string UserName, string Password, System.Guid ID) {
            return base.Channel.DelAdresWysylkowyAsync(UserName, Password, ID);
        }
        
        public System.Guid SetAdresWysylkowy(string UserName, string Password, string Nazwa, string Miasto, string KodPocztowy, string Ulica, string Kraj, bool Jednorazowy, string Komentarz, string Kontakt, bool FakturaRazemZTowarem) {
            return base.Channel.SetAdresWysylkowy(UserName, Password, Nazwa, Miasto, KodPocztowy, Ulica, Kraj, Jednorazowy, Komentarz, Kontakt, FakturaRazemZTowarem);
        }
        
        public System.Threading.Tasks.Task<System.Guid> SetAdresWysylkowyAsync(string UserName, string Password, string Nazwa, string Miasto, string KodPocztowy, string Ulica, string Kraj, bool Jednorazowy, string Komentarz, string Kontakt, bool FakturaRazemZTowarem) {
            return base.Channel.SetAdresWysylkowyAsync(UserName, Password, Nazwa, Miasto, KodPocztowy, Ulica, Kraj, Jednorazowy, Komentarz, Kontakt, FakturaRazemZTowarem);
        }
        
        public AdresyWysylkoweV2ListTypePHP GetAdresyWysylkoweListV2(string UserName, string Password) {
            return base.Channel.GetAdresyWysylkoweListV2(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<AdresyWysylkoweV2ListTypePHP> GetAdresyWysylkoweListV2Async(string UserName, string Password) {
            return base.Channel.GetAdresyWysylkoweListV2Async(UserName, Password);
        }
        
        public System.Guid SetAdresWysylkowyV2(string UserName, string Password, string EtykietaAdresu, string NazwaMiejscaWysylki, string Miasto, string KodPocztowy, string Ulica, string Kraj, bool Jednorazowy, string Komentarz, string OsobaKontaktowa, bool FakturaRazemZTowarem, string Telefon, string EMail) {
            return base.Channel.SetAdresWysylkowyV2(UserName, Password, EtykietaAdresu, NazwaMiejscaWysylki, Miasto, KodPocztowy, Ulica, Kraj, Jednorazowy, Komentarz, OsobaKontaktowa, FakturaRazemZTowarem, Telefon, EMail);
        }
        
        public System.Threading.Tasks.Task<System.Guid> SetAdresWysylkowyV2Async(string UserName, string Password, string EtykietaAdresu, string NazwaMiejscaWysylki, string Miasto, string KodPocztowy, string Ulica, string Kraj, bool Jednorazowy, string Komentarz, string OsobaKontaktowa, bool FakturaRazemZTowarem, string Telefon, string EMail) {
            return base.Channel.SetAdresWysylkowyV2Async(UserName, Password, EtykietaAdresu, NazwaMiejscaWysylki, Miasto, KodPocztowy, Ulica, Kraj, Jednorazowy, Komentarz, OsobaKontaktowa, FakturaRazemZTowarem, Telefon, EMail);
        }
        
        public AdresyWysylkoweHistV2ListTypePHP GetAdresyWysylkoweHistListV2(string UserName, string Password) {
            return base.Channel.GetAdresyWysylkoweHistListV2(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<AdresyWysylkoweHistV2ListTypePHP> GetAdresyWysylkoweHistListV2Async(string UserName, string Password) {
            return base.Channel.GetAdresyWysylkoweHistListV2Async(UserName, Password);
        }
        
        public int SetAdresyWysylkoweNieAktywnyV2(string UserName, string Password, System.Guid ID) {
            return base.Channel.SetAdresyWysylkoweNieAktywnyV2(UserName, Password, ID);
        }
        
        public System.Threading.Tasks.Task<int> SetAdresyWysylkoweNieAktywnyV2Async(string UserName, string Password, System.Guid ID) {
            return base.Channel.SetAdresyWysylkoweNieAktywnyV2Async(UserName, Password, ID);
        }
        
        public OswiadczeniaVATListTypePHP GetOswiadczenieVATList(string UserName, string Password) {
            return base.Channel.GetOswiadczenieVATList(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<OswiadczeniaVATListTypePHP> GetOswiadczenieVATListAsync(string UserName, string Password) {
            return base.Channel.GetOswiadczenieVATListAsync(UserName, Password);
        }
        
        public int SetOswiadczenieCzynnyPodatnikVAT(string UserName, string Password) {
            return base.Channel.SetOswiadczenieCzynnyPodatnikVAT(UserName, Password);
        }
        
        public System.Threading.Tasks.Task<int> SetOswiadczenieCzynnyPodatnikVATAsync(string UserName, string Password) {
            return base.Channel.SetOswiadczenieCzynnyPodatnikVATAsync(UserName, Password);
        }
        
        public ZamowieniaDRListTypePHP GetZamowieniaDRList(string UserName, string Password, bool Realizacja, string Numer) {
            return base.Channel.GetZamowieniaDRList(UserName, Password, Realizacja, Numer);
        }
        
        public System.Threading.Tasks.Task<ZamowieniaDRListTypePHP> GetZamowieniaDRListAsync(string UserName, string Password, bool Realizacja, string Numer) {
            return base.Channel.GetZamowieniaDRListAsync(UserName, Password, Realizacja, Numer);
        }
        
        public FakturyDRListTypePHP GetFakturyDRList(string UserName, string Password, string Numer) {
            return base.Channel.GetFakturyDRList(UserName, Password, Numer);
        }
        
        public System.Threading.Tasks.Task<FakturyDRListTypePHP> GetFakturyDRListAsync(string UserName, string Password, string Numer) {
            return base.Channel.GetFakturyDRListAsync(UserName, Password, Numer);
        }
        
        public int SetZamowienieDRZniesBlokade(string UserName, string Password, string Numer) {
            return base.Channel.SetZamowienieDRZniesBlokade(UserName, Password, Numer);
        }
        
        public System.Threading.Tasks.Task<int> SetZamowienieDRZniesBlokadeAsync(string UserName, string Password, string Numer) {
            return base.Channel.SetZamowienieDRZniesBlokadeAsync(UserName, Password, Numer);
        }
        
        public PunktyOdbioruKurieraListTypePHP GetPunktyOdbioruKurieraList(string UserName, string Password, string SposobZaplaty, string SposobOdbioru) {
            return base.Channel.GetPunktyOdbioruKurieraList(UserName, Password, SposobZaplaty, SposobOdbioru);
        }
        
        public System.Threading.Tasks.Task<PunktyOdbioruKurieraListTypePHP> GetPunktyOdbioruKurieraListAsync(string UserName, string Password, string SposobZaplaty, string SposobOdbioru) {
            return base.Channel.GetPunktyOdbioruKurieraListAsync(UserName, Password, SposobZaplaty, SposobOdbioru);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.bindingBasic_IServiceNetBasePHP)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.bindingBasic_IServiceNetBasePHP)) {
                return new System.ServiceModel.EndpointAddress("https://online.incom.pl/NBWebServicePHP/service.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return ServiceNetBasePHPClient.GetBindingForEndpoint(EndpointConfiguration.bindingBasic_IServiceNetBasePHP);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return ServiceNetBasePHPClient.GetEndpointAddress(EndpointConfiguration.bindingBasic_IServiceNetBasePHP);
        }
        
        public enum EndpointConfiguration {
            
            bindingBasic_IServiceNetBasePHP,
        }
    }
}
