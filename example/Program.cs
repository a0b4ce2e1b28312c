// The host's part of enova365 (not available here): opens the stand-in database from a JSON file, runs one job of
// the add-on from its first place that the licence check does not guard, prints the message box or the returned
// value (the add-on's log lines go to standard error), and saves the database back to the file.
// Usage: dotnet run --project example -- DB.json JOB [name=value ...]
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Handel;
using telverio.HurtownieSync._config;
using telverio.HurtownieSync._licence;
using telverio.HurtownieSync.Models.Enova;
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.Models.Params;
using telverio.HurtownieSync.UI.Models.Helpers;
using telverio.HurtownieSync.UI.Models.Other;
using telverio.HurtownieSync.UI.Models.Params;
using telverio.HurtownieSync.UI.Models.Responses.Incom;
using telverio.HurtownieSync.Workers;

if (args.Length < 2)
{
    Console.WriteLine("Użycie: dotnet run --project example -- DB.json JOB [nazwa=wartość ...] (JOB: 1-17, zob. README)");
    return 1;
}

var file = args[0];
var arg = args.Skip(2).Select(a => a.Split('=', 2)).ToDictionary(a => a[0], a => a.Length > 1 ? a[1] : "");
var database = Database.Load(file);
var session = new Login(database).CreateSession(false, false);
var cx = new Context(session);
var hm = HandelModule.GetInstance(session);

string Arg(string name) => arg.TryGetValue(name, out var value) ? value : null;
T Enum<T>(string name, T def) where T : struct => Arg(name) is string v ? System.Enum.Parse<T>(v) : def;
ConfigWholesale Account() => WorkersTools.AddConfigWholesalesToCx(cx).FirstOrDefault(w => w.Name == Arg("account"))
    ?? throw new ArgumentException($"Brak aktywnego konta '{Arg("account")}' (account=NAZWA).");
DokumentHandlowy[] Docs() => Arg("docs")?.Split(',').Select(n => hm.DokHandlowe.NumerWgNumeruDokumentu[n]
    ?? throw new ArgumentException($"Brak dokumentu '{n}'.")).ToArray();
// Sets the named properties, as the host's form does; the names not given stay as they are.
void Set(object target, params string[] except)
{
    foreach (var (name, value) in arg.Where(a => !except.Contains(a.Key)))
    {
        var property = target.GetType().GetProperty(name) ?? throw new ArgumentException($"Nieznane pole '{name}'.");
        property.SetValue(target, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value));
    }
}

object result;
switch (args[1])
{
    case "1":
        var settings = new _configHurtownieSync(cx);
        Set(settings);
        var text = new StringBuilder();
        foreach (var property in settings.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) || p.PropertyType == typeof(bool)))
        {
            var list = settings.GetType().GetMethod("GetList" + property.Name)?.Invoke(settings, null) as string[];
            text.AppendLine($"{property.Name} = {property.GetValue(settings)}" + (list == null ? "" : $"   [do wyboru: {string.Join(", ", list)}]"));
        }
        result = text.ToString().TrimEnd();
        break;
    case "2":
        var config = new _configHurtownieSync(cx);
        var view = config.ConfigWholesalesViewInfo;
        view.OnInitContext(cx);
        if (Arg("delete") is string deleted)
            view.OnAction(cx, ActionEventArgs.Actions.Delete, ((ConfigWholesale[])view.OnCreateView(cx)).FirstOrDefault(w => w.Name == deleted)
                ?? throw new ArgumentException($"Brak konta '{deleted}'."));
        if (Arg("Name") != null)
            Set(view.OnAction(cx, ActionEventArgs.Actions.New, null), "delete");
        try
        {
            config.OnCommitting(cx);
        }
        catch (Exception e) when (e.Message.Contains(LicenceChecker.DllName))
        {
            Console.WriteLine("Zatwierdzenie ustawień: " + e.Message);
            // Behind the licence check: what the commit does next.
            JsonTools.SaveConfigWholesalesJsonToEnova(session, config.ConfigWholesalesSectionCx(cx));
        }
        catch (Exception e)
        {
            Console.WriteLine("Zatwierdzenie ustawień: " + e.Message);
        }
        result = "Konta: " + string.Join(", ", JsonTools.GetConfigWholesalesFromEnovaJson(session).Select(w => $"{w.Name} ({(w.IsActive ? "aktywne" : "nieaktywne")})"));
        break;
    case "3":
        new _configHurtownieSync(cx).AllegroOpenAplicationsUrl();
        result = "Otwarto stronę rejestracji aplikacji Allegro.";
        break;
    case "4":
        var allegro = new _configHurtownieSync(cx);
        result = Arg("step") switch
        {
            "device" => allegro.AllegroGetDeviceCode() ?? (object)$"Kod urządzenia: {allegro.AllegroDeviceCode}; potwierdź go na otwartej stronie.",
            "token" => allegro.AllegroGetAccessToken(),
            "refresh" => allegro.AllegroRefreshAccessToken(),
            _ => throw new ArgumentException("step=device|token|refresh"),
        };
        break;
    case "5":
        result = SyncTowary.ImportIds(session, Account(), Enum("iteration", IterationType.Wholesale), Enum("mapping", MappingProductsType.Ean), Arg("symbol"));
        break;
    case "6":
        result = SyncTowary.ImportPriceAndStock(session, Account(), Enum("iteration", IterationType.Wholesale));
        break;
    case "7":
        result = SyncTowary.Import(session, Account(), Arg("ids")?.Split(','));
        break;
    case "8":
        result = SyncDokHandlowe.UpdateZamowienia(session, Account(), Docs());
        break;
    case "9":
        result = SyncDokHandlowe.ImportInvoices(session, Account());
        break;
    case "10":
        result = SyncDokHandlowe.GenerateZd(session, Account(), Docs(), false);
        break;
    case "11":
        result = SyncDokHandlowe.CopyPointRecipientFromEcommerceForSelected(session, Account(), Docs());
        break;
    case "12":
        result = SyncDokHandlowe.GenerateZd(session, Account(), null, true);
        break;
    case "13":
        var selected = Docs();
        result = SyncDokHandlowe.ExportZamowienia(session, Account(), selected != null, Arg("blokada") == "true", selected);
        break;
    case "14":
        AllegroAddParcelTrackingNumberParams parcel = null;
        if (Arg("carrier") != null)
        {
            parcel = new AllegroAddParcelTrackingNumberParams(cx);
            parcel.Carrier = parcel.GetListCarrier().Single(c => c.id == Arg("carrier"));
            parcel.Waybill = Arg("waybill");
            parcel.CarrierName = Arg("carrierName");
        }
        result = SyncDokHandlowe.AllegroAddParcelTrackingNumber(session, Docs(), parcel, parcel == null ? Account() : null);
        break;
    case "15":
        using (var stream = File.OpenRead(Arg("file")))
            result = string.Join("\n", IncomePackageTools.WczytajPlikDoZmiennej(stream, Encoding.GetEncoding("Windows-1250")).GetIncomePackage().Distinct());
        break;
    case "16":
        var account = Account();
        var zd = Docs().Single();
        Console.WriteLine("Sposoby dostawy: " + string.Join(", ", ResponseIncomSposobZaplatyOdbioruGetList.GetAllSposobyZaplatyOdbioru(account, true)));
        Console.WriteLine("Sposoby zapłaty: " + string.Join(", ", ResponseIncomSposobZaplatyOdbioruGetList.GetAllSposobyZaplatyOdbioru(account, false)));
        Console.WriteLine("Adresy wysyłkowe: " + string.Join(", ", SoapTools.GetSoapClient().GetAdresyWysylkoweListV2(account.ApiClientId, account.ApiClientSecret).AdresyWysylkoweV2List.Select(a => $"{a.NazwaMiejscaWysylki} ({a.ID})")));
        result = SyncDokHandlowe.CopyPointRecipientOrAddressFromEcommerce(session, account, zd, true)
            ?? (object)$"{zd}: punkt '{zd.Features.GetString(account.ZdFeaturePointId)}', odbiorca '{zd.Features.GetString(account.ZdFeaturePointRecipient)}', adres '{zd.Features.GetString(account.ZdFeatureAdresGuid)}'";
        break;
    case "17":
        var mode = Arg("mode");
        var name = Arg("account") ?? "Wszystkie";
        var status = mode switch
        {
            "ImportPriceAndStock" => ApiModel.ImportPriceAndStock(session, mode, name, Enum("iteration", IterationType.Wholesale)),
            "GenerateZd" or "GenerateZdAndCopy" => ApiModel.GenerateZd(session, mode, name),
            "ExportZamowienia" or "ExportZamowieniaBlokada" => ApiModel.ExportZamowienia(session, mode, name),
            _ => ApiModel.ImportInvoices(session, mode, name),
        };
        result = $"Status: {status.Status}\n{status.Msg}";
        break;
    default:
        Console.WriteLine($"Nieznane zadanie '{args[1]}' (1-17).");
        return 1;
}

Console.WriteLine(result is MessageBoxInformation mbox ? $"[{mbox.Caption}] ({mbox.Type})\n{mbox.Text}" : result ?? "(brak komunikatu)");
database.Save(file);
return 0;
