/*
 * Holds one row of a semicolon-separated package specification. Each property is filled from the
 * column whose header equals its DisplayName. Equality and hashing use only the invoice date,
 * invoice number, reference document number and waybill number. Rows that differ only in goods,
 * serial number, warranty or service therefore count as the same package.
 */
using System;
using System.ComponentModel;

namespace telverio.HurtownieSync.UI.Models.Other
{
    public class IncomePackage
    {
        /// <summary>
        /// Each DisplayName must match the file's header text exactly, because IncomePackageTools
        /// compares the two strings as they are.
        /// </summary>
        [DisplayName("Data faktury")]
        public string DataFaktury { get; set; }
        [DisplayName("Nr faktury")]
        public string NrFaktury { get; set; }
        [DisplayName("Nr zamówienia")]
        public string NrZamowienia { get; set; }
        [DisplayName("Nr dokumentu ref")]
        public string NrDokumentuRef { get; set; }
        [DisplayName("Nr wydania")]
        public string NrWydania { get; set; }
        [DisplayName("Nr listu przewozowego")]
        public string NrListuPrzewozowego { get; set; }
        [DisplayName("Towar")]
        public string Towar { get; set; }
        [DisplayName("Nazwa")]
        public string Nazwa { get; set; }
        [DisplayName("Nr Seryjny")]
        public string NrSeryjny { get; set; }
        [DisplayName("Rękojmia (mies.)")]
        public string RekojmiaMies { get; set; }
        [DisplayName("Data upływu rękojmi")]
        public string DataUplywuRekojmi { get; set; }
        [DisplayName("Serwis")]
        public string Serwis { get; set; }

        public override bool Equals(object obj)
        {
            // Any object that is not an IncomePackage is unequal; the typed overload does the
            // field comparison.
            if (obj is not IncomePackage incomePackage) return false;
            return Equals(incomePackage);
        }

        /// <summary>
        /// The hash is built from the same four values that Equals compares, so equal objects
        /// always get equal hashes. It parses DataFaktury through GetDateTime, so it throws for the
        /// same inputs.
        /// </summary>
        public override int GetHashCode() => (GetDateTime, NrFaktury, NrDokumentuRef, NrListuPrzewozowego).GetHashCode();
        private bool Equals(IncomePackage obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // All four values must match. Invoice dates are compared as parsed DateTime values
            // rather than as text.
            if (obj.GetDateTime == GetDateTime)
            {
                if (obj.NrFaktury == NrFaktury)
                {
                    if(obj.NrDokumentuRef == NrDokumentuRef)
                    {
                        if (obj.NrListuPrzewozowego == NrListuPrzewozowego)
                        { 
                            return true; 
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// DataFaktury must be exactly in yyyy-MM-dd form. A null value or any other format makes
        /// ParseExact throw, and that exception also comes out of Equals and GetHashCode.
        /// </summary>
        public DateTime GetDateTime => DateTime.ParseExact(DataFaktury, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                
        /// <summary>
        /// For example, invoice "F1", reference "Z2", goods "X" and waybill "123" give "F1; Z2;
        /// Towar: X; ListPrzewozowy: 123". An empty Towar or waybill leaves its part out.
        /// </summary>
        public override string ToString()
        {
            string text = $@"{NrFaktury}; {NrDokumentuRef}";
            if (!string.IsNullOrEmpty(Towar))
            {
                text += $@"; Towar: {Towar}";
            }
            if (!string.IsNullOrEmpty(NrListuPrzewozowego))
            {
                text += $@"; ListPrzewozowy: {NrListuPrzewozowego}";
            }
            return text;
        }
    }
}
