/*
 * Reads an attribute placed on an enum member, such as a caption used for display labels, and
 * returns null when the member carries none.
 */
using System;

namespace telverio.HurtownieSync.Models.Helpers
{
	public static class Extensions
	{
		public static T GetAttributeOfType<T>(this Enum enumVal) where T : Attribute
		{
			var type = enumVal.GetType();
			var memInfo = type.GetMember(enumVal.ToString());
			var attributes = memInfo[0].GetCustomAttributes(typeof(T), false);

			return (attributes.Length > 0) ? (T)attributes[0] : null;
		}
	}
}
