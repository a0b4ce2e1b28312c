using System.IO;
using System.Linq;
using System.Text;
using telverio.HurtownieSync.UI.Models.Other;
using Xunit;

public class PackagesFileTests
{
    [Fact]
    public void PackagesFile_ParsedFromWindows1250_DuplicatesDropped()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var cp1250 = Encoding.GetEncoding("Windows-1250");
        var csv = string.Join("\r\n",
            "SPECYFIKACJA WYSYŁEK",
            "Data faktury;Nr faktury;Nr zamówienia;Nr dokumentu ref;Nr wydania;Nr listu przewozowego;Towar;Nazwa;Rękojmia (mies.)",
            "2024-05-06;FV/1;Z/10;ZD/1;W/1;LP-111;T1;Łącznik żółty;24",
            "2024-05-06;FV/1;Z/10;ZD/1;W/1;LP-111;T2;Kabel;12",
            "",
            "2024-05-07;FV/2;Z/11;ZD/2;W/2;LP-222;T3;Wtyk;24",
            "2024-05-07;FV/3;Z/12;ZD/3",
            "AWIZACJA",
            "2024-05-08;FV/3;Z/12;ZD/3;W/3;LP-333;T4;Pominięty;0");

        var tools = IncomePackageTools.WczytajPlikDoZmiennej(new MemoryStream(cp1250.GetBytes(csv)), cp1250);
        var packages = tools.GetIncomePackage();

        Assert.Equal(4, packages.Count);
        Assert.Equal("Łącznik żółty", packages[0].Nazwa);
        Assert.Equal("24", packages[0].RekojmiaMies);
        Assert.Equal("Z/10", packages[0].NrZamowienia);
        Assert.Null(packages[3].NrListuPrzewozowego);
        var distinct = packages.Distinct().ToList();
        Assert.Equal(new[] { "ZD/1|LP-111", "ZD/2|LP-222", "ZD/3|" }, distinct.Select(p => p.NrDokumentuRef + "|" + p.NrListuPrzewozowego));

        var przerwany = new BrokenStream(cp1250.GetBytes(csv.Replace("WYSYŁEK", new string(' ', 4000))));
        Assert.Throws<IOException>(() => IncomePackageTools.WczytajPlikDoZmiennej(przerwany, cp1250));
    }

    /// <summary>A file whose reading fails after its first part.</summary>
    sealed class BrokenStream : MemoryStream
    {
        public BrokenStream(byte[] bytes) : base(bytes) { }
        public override int Read(byte[] buffer, int offset, int count) =>
            Position > 0 ? throw new IOException("Odczyt przerwany.") : base.Read(buffer, offset, count);
    }
}
