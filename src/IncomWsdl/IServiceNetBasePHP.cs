namespace telverio.HurtownieSync.IncomWsdl {
    /// <summary>
    /// Type-safe contract for <see cref="IServiceNetBasePHP"/>.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="telverio.HurtownieSync.IncomWsdl.IServiceNetBasePHP")]
    public interface IServiceNetBasePHP {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetTowaryInfoList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetTowaryInfoListResponse")]
        TowarInfoListTypePHP GetTowaryInfoList(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetTowaryInfoList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetTowaryInfoListResponse")]
        System.Threading.Tasks.Task<TowarInfoListTypePHP> GetTowaryInfoListAsync(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetTowaryStanList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetTowaryStanListResponse")]
        TowarStanyListTypePHP GetTowaryStanList(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetTowaryStanList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetTowaryStanListResponse")]
        System.Threading.Tasks.Task<TowarStanyListTypePHP> GetTowaryStanListAsync(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetTowaryGrupaInfoList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetTowaryGrupaInfoListResponse")]
        TowarInfoListTypePHP GetTowaryGrupaInfoList(string UserName, string Password, int IdGrupy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetTowaryGrupaInfoList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetTowaryGrupaInfoListResponse")]
        System.Threading.Tasks.Task<TowarInfoListTypePHP> GetTowaryGrupaInfoListAsync(string UserName, string Password, int IdGrupy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetTowarParametry", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetTowarParametryResponse")]
        TowarParametryListTypePHP GetTowarParametry(string UserName, string Password, string Towar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetTowarParametry", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetTowarParametryResponse")]
        System.Threading.Tasks.Task<TowarParametryListTypePHP> GetTowarParametryAsync(string UserName, string Password, string Towar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetGrupyTowaroweList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetGrupyTowaroweListResponse")]
        GrupyTowaroweListTypePHP GetGrupyTowaroweList(string UserName, string Password, System.Nullable<int> IDH);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetGrupyTowaroweList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetGrupyTowaroweListResponse")]
        System.Threading.Tasks.Task<GrupyTowaroweListTypePHP> GetGrupyTowaroweListAsync(string UserName, string Password, System.Nullable<int> IDH);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetFakturyList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetFakturyListResponse")]
        FakturyListTypePHP GetFakturyList(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetFakturyList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetFakturyListResponse")]
        System.Threading.Tasks.Task<FakturyListTypePHP> GetFakturyListAsync(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetTransakcjeList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetTransakcjeListResponse")]
        TransakcjeListTypePHP GetTransakcjeList(string UserName, string Password, string Rodzaj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetTransakcjeList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetTransakcjeListResponse")]
        System.Threading.Tasks.Task<TransakcjeListTypePHP> GetTransakcjeListAsync(string UserName, string Password, string Rodzaj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetZamowieniaList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetZamowieniaListResponse")]
        ZamowieniaListTypePHP GetZamowieniaList(string UserName, string Password, bool Realizacja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetZamowieniaList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetZamowieniaListResponse")]
        System.Threading.Tasks.Task<ZamowieniaListTypePHP> GetZamowieniaListAsync(string UserName, string Password, bool Realizacja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetZamowieniaPrzetwarzaneList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetZamowieniaPrzetwarzaneListResponse")]
        ZamowieniaPrzetwarzaneListTypePHP GetZamowieniaPrzetwarzaneList(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetZamowieniaPrzetwarzaneList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetZamowieniaPrzetwarzaneListResponse")]
        System.Threading.Tasks.Task<ZamowieniaPrzetwarzaneListTypePHP> GetZamowieniaPrzetwarzaneListAsync(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetKoszyk", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetKoszykResponse")]
        void SetKoszyk(string UserName, string Password, KoszykTypePHP Koszyk);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetKoszyk", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetKoszykResponse")]
        System.Threading.Tasks.Task SetKoszykAsync(string UserName, string Password, KoszykTypePHP Koszyk);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetKoszykPozycjeList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetKoszykPozycjeListResponse")]
        KoszykPozycjeListTypePHP GetKoszykPozycjeList(string UserName, string Password, string Nazwa, int DniTerminuPlatnosci);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetKoszykPozycjeList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetKoszykPozycjeListResponse")]
        System.Threading.Tasks.Task<KoszykPozycjeListTypePHP> GetKoszykPozycjeListAsync(string UserName, string Password, string Nazwa, int DniTerminuPlatnosci);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetKoszykiList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetKoszykiListResponse")]
        KoszykiListTypePHP GetKoszykiList(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetKoszykiList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetKoszykiListResponse")]
        System.Threading.Tasks.Task<KoszykiListTypePHP> GetKoszykiListAsync(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetSposobZaplatyOdbioruList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetSposobZaplatyOdbioruListResponse")]
        SposobZaplatyOdbioruListTypePHP GetSposobZaplatyOdbioruList(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetSposobZaplatyOdbioruList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetSposobZaplatyOdbioruListResponse")]
        System.Threading.Tasks.Task<SposobZaplatyOdbioruListTypePHP> GetSposobZaplatyOdbioruListAsync(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetMiejscaDostawyList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetMiejscaDostawyListResponse")]
        MiejsceDostawyListTypePHP GetMiejscaDostawyList(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetMiejscaDostawyList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetMiejscaDostawyListResponse")]
        System.Threading.Tasks.Task<MiejsceDostawyListTypePHP> GetMiejscaDostawyListAsync(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetMozliwyTerminDostawyList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetMozliwyTerminDostawyListResponse")]
        MozliwyTerminDostawyListTypePHP GetMozliwyTerminDostawyList(string UserName, string Password, string SposobOdbioru);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetMozliwyTerminDostawyList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetMozliwyTerminDostawyListResponse")]
        System.Threading.Tasks.Task<MozliwyTerminDostawyListTypePHP> GetMozliwyTerminDostawyListAsync(string UserName, string Password, string SposobOdbioru);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetMozliweDniPlatnosciList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetMozliweDniPlatnosciListResponse")]
        MozliweDniPlatnosciListTypePHP GetMozliweDniPlatnosciList(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetMozliweDniPlatnosciList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetMozliweDniPlatnosciListResponse")]
        System.Threading.Tasks.Task<MozliweDniPlatnosciListTypePHP> GetMozliweDniPlatnosciListAsync(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetZamowienie", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetZamowienieResponse")]
        int SetZamowienie(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatnosci, string SposobZaplaty, string SposobDostawy, decimal MiejsceWysylki);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetZamowienie", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetZamowienieResponse")]
        System.Threading.Tasks.Task<int> SetZamowienieAsync(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatnosci, string SposobZaplaty, string SposobDostawy, decimal MiejsceWysylki);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetZamowienieV2", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetZamowienieV2Response")]
        int SetZamowienieV2(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatności, string SposobZaplaty, string SposobDostawy, System.Guid AdresDostawy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetZamowienieV2", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetZamowienieV2Response")]
        System.Threading.Tasks.Task<int> SetZamowienieV2Async(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatności, string SposobZaplaty, string SposobDostawy, System.Guid AdresDostawy);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetZamowienieV3", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetZamowienieV3Response")]
        int SetZamowienieV3(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatności, string SposobZaplaty, string SposobDostawy, System.Guid AdresDostawy, System.Nullable<decimal> KwotaPobrania, bool Blokada);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetZamowienieV3", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetZamowienieV3Response")]
        System.Threading.Tasks.Task<int> SetZamowienieV3Async(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatności, string SposobZaplaty, string SposobDostawy, System.Guid AdresDostawy, System.Nullable<decimal> KwotaPobrania, bool Blokada);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetZamowienieV4", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetZamowienieV4Response")]
        int SetZamowienieV4(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatnosci, string SposobZaplaty, string SposobDostawy, System.Guid AdresDostawy, System.Nullable<decimal> KwotaPobrania, bool Blokada, string PunktOdbioru, string EmailOdbioru, string TelOdbioru, string ImieINazwiskoOdbioru, bool DostawaDoPO);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetZamowienieV4", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetZamowienieV4Response")]
        System.Threading.Tasks.Task<int> SetZamowienieV4Async(string UserName, string Password, string Koszyk, string NumerZamowienia, string Uwaga, bool Czesciowo, System.Nullable<int> DniTerminuDostawy, int DniTerminuPlatnosci, string SposobZaplaty, string SposobDostawy, System.Guid AdresDostawy, System.Nullable<decimal> KwotaPobrania, bool Blokada, string PunktOdbioru, string EmailOdbioru, string TelOdbioru, string ImieINazwiskoOdbioru, bool DostawaDoPO);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/DelKoszyk", ReplyAction="http://tempuri.org/IServiceNetBasePHP/DelKoszykResponse")]
        void DelKoszyk(string UserName, string Password, string Nazwa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/DelKoszyk", ReplyAction="http://tempuri.org/IServiceNetBasePHP/DelKoszykResponse")]
        System.Threading.Tasks.Task DelKoszykAsync(string UserName, string Password, string Nazwa);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetKrajeList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetKrajeListResponse")]
        KrajeListTypePHP GetKrajeList(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetKrajeList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetKrajeListResponse")]
        System.Threading.Tasks.Task<KrajeListTypePHP> GetKrajeListAsync(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetAdresyWysylkoweList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetAdresyWysylkoweListResponse")]
        AdresyWysylkoweListTypePHP GetAdresyWysylkoweList(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetAdresyWysylkoweList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetAdresyWysylkoweListResponse")]
        System.Threading.Tasks.Task<AdresyWysylkoweListTypePHP> GetAdresyWysylkoweListAsync(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/DelAdresWysylkowy", ReplyAction="http://tempuri.org/IServiceNetBasePHP/DelAdresWysylkowyResponse")]
        void DelAdresWysylkowy(string UserName, string Password, System.Guid ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/DelAdresWysylkowy", ReplyAction="http://tempuri.org/IServiceNetBasePHP/DelAdresWysylkowyResponse")]
        System.Threading.Tasks.Task DelAdresWysylkowyAsync(string UserName, string Password, System.Guid ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetAdresWysylkowy", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetAdresWysylkowyResponse")]
        System.Guid SetAdresWysylkowy(string UserName, string Password, string Nazwa, string Miasto, string KodPocztowy, string Ulica, string Kraj, bool Jednorazowy, string Komentarz, string Kontakt, bool FakturaRazemZTowarem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetAdresWysylkowy", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetAdresWysylkowyResponse")]
        System.Threading.Tasks.Task<System.Guid> SetAdresWysylkowyAsync(string UserName, string Password, string Nazwa, string Miasto, string KodPocztowy, string Ulica, string Kraj, bool Jednorazowy, string Komentarz, string Kontakt, bool FakturaRazemZTowarem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetAdresyWysylkoweListV2", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetAdresyWysylkoweListV2Response")]
        AdresyWysylkoweV2ListTypePHP GetAdresyWysylkoweListV2(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetAdresyWysylkoweListV2", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetAdresyWysylkoweListV2Response")]
        System.Threading.Tasks.Task<AdresyWysylkoweV2ListTypePHP> GetAdresyWysylkoweListV2Async(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetAdresWysylkowyV2", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetAdresWysylkowyV2Response")]
        System.Guid SetAdresWysylkowyV2(string UserName, string Password, string EtykietaAdresu, string NazwaMiejscaWysylki, string Miasto, string KodPocztowy, string Ulica, string Kraj, bool Jednorazowy, string Komentarz, string OsobaKontaktowa, bool FakturaRazemZTowarem, string Telefon, string EMail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetAdresWysylkowyV2", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetAdresWysylkowyV2Response")]
        System.Threading.Tasks.Task<System.Guid> SetAdresWysylkowyV2Async(string UserName, string Password, string EtykietaAdresu, string NazwaMiejscaWysylki, string Miasto, string KodPocztowy, string Ulica, string Kraj, bool Jednorazowy, string Komentarz, string OsobaKontaktowa, bool FakturaRazemZTowarem, string Telefon, string EMail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetAdresyWysylkoweHistListV2", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetAdresyWysylkoweHistListV2Response")]
        AdresyWysylkoweHistV2ListTypePHP GetAdresyWysylkoweHistListV2(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetAdresyWysylkoweHistListV2", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetAdresyWysylkoweHistListV2Response")]
        System.Threading.Tasks.Task<AdresyWysylkoweHistV2ListTypePHP> GetAdresyWysylkoweHistListV2Async(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetAdresyWysylkoweNieAktywnyV2", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetAdresyWysylkoweNieAktywnyV2Response")]
        int SetAdresyWysylkoweNieAktywnyV2(string UserName, string Password, System.Guid ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetAdresyWysylkoweNieAktywnyV2", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetAdresyWysylkoweNieAktywnyV2Response")]
        System.Threading.Tasks.Task<int> SetAdresyWysylkoweNieAktywnyV2Async(string UserName, string Password, System.Guid ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetOswiadczenieVATList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetOswiadczenieVATListResponse")]
        OswiadczeniaVATListTypePHP GetOswiadczenieVATList(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetOswiadczenieVATList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetOswiadczenieVATListResponse")]
        System.Threading.Tasks.Task<OswiadczeniaVATListTypePHP> GetOswiadczenieVATListAsync(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetOswiadczenieCzynnyPodatnikVAT", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetOswiadczenieCzynnyPodatnikVATResponse")]
        int SetOswiadczenieCzynnyPodatnikVAT(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetOswiadczenieCzynnyPodatnikVAT", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetOswiadczenieCzynnyPodatnikVATResponse")]
        System.Threading.Tasks.Task<int> SetOswiadczenieCzynnyPodatnikVATAsync(string UserName, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetZamowieniaDRList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetZamowieniaDRListResponse")]
        ZamowieniaDRListTypePHP GetZamowieniaDRList(string UserName, string Password, bool Realizacja, string Numer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetZamowieniaDRList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetZamowieniaDRListResponse")]
        System.Threading.Tasks.Task<ZamowieniaDRListTypePHP> GetZamowieniaDRListAsync(string UserName, string Password, bool Realizacja, string Numer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetFakturyDRList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetFakturyDRListResponse")]
        FakturyDRListTypePHP GetFakturyDRList(string UserName, string Password, string Numer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetFakturyDRList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetFakturyDRListResponse")]
        System.Threading.Tasks.Task<FakturyDRListTypePHP> GetFakturyDRListAsync(string UserName, string Password, string Numer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetZamowienieDRZniesBlokade", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetZamowienieDRZniesBlokadeResponse")]
        int SetZamowienieDRZniesBlokade(string UserName, string Password, string Numer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/SetZamowienieDRZniesBlokade", ReplyAction="http://tempuri.org/IServiceNetBasePHP/SetZamowienieDRZniesBlokadeResponse")]
        System.Threading.Tasks.Task<int> SetZamowienieDRZniesBlokadeAsync(string UserName, string Password, string Numer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetPunktyOdbioruKurieraList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetPunktyOdbioruKurieraListResponse")]
        PunktyOdbioruKurieraListTypePHP GetPunktyOdbioruKurieraList(string UserName, string Password, string SposobZaplaty, string SposobOdbioru);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceNetBasePHP/GetPunktyOdbioruKurieraList", ReplyAction="http://tempuri.org/IServiceNetBasePHP/GetPunktyOdbioruKurieraListResponse")]
        System.Threading.Tasks.Task<PunktyOdbioruKurieraListTypePHP> GetPunktyOdbioruKurieraListAsync(string UserName, string Password, string SposobZaplaty, string SposobOdbioru);
    }
}
