// Stand-in for enova365 (Soneta.Types): the host program is not rebuilt here.
// Plain value types with only what the add-on uses.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Soneta.Types
{
    [AttributeUsage(AttributeTargets.All)]
    public class CaptionAttribute : Attribute
    {
        public CaptionAttribute(string text) => Text = text;
        public string Text { get; }
    }

    [TypeConverter(typeof(DateConverter))]
    public readonly struct Date : IComparable<Date>, IFormattable
    {
        readonly DateTime value;

        public Date(int year, int month, int day) => value = new DateTime(year, month, day);
        public Date(DateTime dateTime) => value = dateTime.Date;

        public static readonly Date Empty = new Date();
        public static Date Today => new Date(DateTime.Today);

        public DateTime ToDateTime() => value;
        public int CompareTo(Date other) => value.CompareTo(other.value);
        public override bool Equals(object obj) => obj is Date d && d.value == value;
        public override int GetHashCode() => value.GetHashCode();

        public static bool operator ==(Date a, Date b) => a.value == b.value;
        public static bool operator !=(Date a, Date b) => a.value != b.value;
        public static bool operator <(Date a, Date b) => a.value < b.value;
        public static bool operator >(Date a, Date b) => a.value > b.value;
        public static bool operator <=(Date a, Date b) => a.value <= b.value;
        public static bool operator >=(Date a, Date b) => a.value >= b.value;
        public static explicit operator Date(DateTime dateTime) => new Date(dateTime);

        public string ToString(string format) => value.ToString(format, CultureInfo.InvariantCulture);
        public string ToString(string format, IFormatProvider provider) => value.ToString(format ?? "yyyy-MM-dd", provider);
        public override string ToString() => this == Empty ? "(pusta)" : ToString("yyyy-MM-dd");
    }

    /// <summary>Date as "yyyy-MM-dd" text, so that it is stored in JSON as a string.</summary>
    public class DateConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            string.IsNullOrEmpty((string)value) ? Date.Empty
                : new Date(DateTime.ParseExact((string)value, "yyyy-MM-dd", CultureInfo.InvariantCulture));

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) =>
            (Date)value == Date.Empty ? "" : ((Date)value).ToString("yyyy-MM-dd");
    }

    public struct FromTo
    {
    }

    public readonly struct Percent
    {
        public Percent(decimal value) => Value = value;
        public decimal Value { get; }
    }

    /// <summary>Price with its currency (PLN here).</summary>
    public struct DoubleCy
    {
        public DoubleCy(decimal value) { Value = value; Symbol = "PLN"; }
        public decimal Value { get; set; }
        public string Symbol { get; set; }
        public static implicit operator decimal(DoubleCy d) => d.Value;
    }

    public struct Currency
    {
        public Currency(decimal value, string symbol) { Value = value; Symbol = symbol; }
        public decimal Value { get; set; }
        public string Symbol { get; set; }
    }

    public struct Quantity
    {
        public Quantity(double value, string symbol) { Value = value; Symbol = symbol; }
        public double Value { get; set; }
        public string Symbol { get; set; }
    }

    /// <summary>Multi-line text (a document's description): set from a string, lines added with Add.</summary>
    public class MemoText
    {
        public string Value { get; set; } = "";

        public void Add(string line) => Value = string.IsNullOrEmpty(Value) ? line : Value + "\r\n" + line;

        public static implicit operator MemoText(string text) => new MemoText { Value = text ?? "" };
        public override string ToString() => Value;
    }
}
