using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Helpers;
using Soneta.Business;
using System;
using System.Collections.Generic;
using Soneta.Types;

namespace telverio.HurtownieSync._licence
{
    public class LicenceChecker
    {
        private static bool checkLicence = true;
        public static readonly String Company = "PRIDAREX";
        public static readonly String DllName = "telverio.HurtownieSync";
        public static readonly Date Date = new Date(2022, 01, 28);
        // Add-in licence public key (placeholder)
        public static readonly byte[] PublicKey = new byte[] { 0 };

        public static void Check(Context cx, List<ConfigWholesale> configWholesales)
        {
            if (configWholesales == null)
                return;

            check(cx);
        }

        private static void check(Context cx)
        {
            try
            {
                if (checkLicence)
                {
                    checkLicenses(cx, DllName);
                }
            }
            catch (Exception e)
            {
                Tools.SaveEnovaLog(e.Message);
                
                throw e;
            }
        }

        private static void checkLicenses(Context cx, String name)
        {
            bool sign = cx.Login.CheckAddinLicence(Company, name, PublicKey, Date, false);
            if (sign == false)
                cx.Login.CheckAddinLicence(Company, name, Date, true);
        }
    }
}
