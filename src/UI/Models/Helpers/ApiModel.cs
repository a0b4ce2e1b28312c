/*
 * Runs wholesaler synchronization for configured accounts and reports the outcome as an
 * OperationStatus. All four public methods delegate to invokeWorker, which loads the active
 * accounts from JSON stored in enova. It runs the operation named by syncMode either for every
 * account, when wholesaleName is "Wszystkie", or for the single account with that name. Results
 * from SyncDokHandlowe and SyncTowary are concatenated, and any exception becomes a false status
 * carrying the error text.
 */
using telverio.HurtownieSync.Models.Enova.Config;
using telverio.HurtownieSync.Models.Enova;
using telverio.HurtownieSync.Models.Exceptions;
using telverio.HurtownieSync.Models.Helpers;
using telverio.HurtownieSync.Models.Params;
using Soneta.Business;
using System.Linq;
using Soneta.Business.UI;
using System;
using telverio.HurtownieSync.UI.Models.Helpers;

namespace telverio.HurtownieSync.UI.Models.Helpers
{
    /// <summary>
    /// The public method names do not choose the operation; the syncMode string does. For example,
    /// ImportInvoices(session, "ExportZamowienia", "X") exports orders for account X.
    /// </summary>
    public class ApiModel
    {
        public static OperationStatus ImportInvoices(Session session, string syncMode, string wholesaleName, string logsPath = null)
        {   
            return invokeWorker(session, syncMode, wholesaleName, IterationType.Wholesale, logsPath);
        }

        public static OperationStatus GenerateZd(Session session, string syncMode, string wholesaleName, string logsPath = null)
        {
            return invokeWorker(session, syncMode, wholesaleName, IterationType.Wholesale, logsPath);
        }

        public static OperationStatus ExportZamowienia(Session session, string syncMode, string wholesaleName, string logsPath = null)
        {
            return invokeWorker(session, syncMode, wholesaleName, IterationType.Wholesale, logsPath);
        }

        /// <summary>
        /// This is the only entry point that passes iterationType through. The other three always
        /// use IterationType.Wholesale.
        /// </summary>
        public static OperationStatus ImportPriceAndStock(Session session, string syncMode, string wholesaleName, IterationType iterationType, string logsPath = null)
        {
            return invokeWorker(session, syncMode, wholesaleName, iterationType, logsPath);
        }

        #region private

        private static OperationStatus invokeWorker(Session session, string syncMode, string wholesaleName, IterationType iterationType, string logsPath = null)
        {
            try
            {
                // Inactive accounts are filtered out before any lookup, so an inactive account's
                // name is reported as not found.
                var listConfigWholesale = JsonTools.GetConfigWholesalesFromEnovaJson(session).Where(w => w.IsActive).ToList();
                if (listConfigWholesale == null || listConfigWholesale.Count == 0)
                {
                    return new OperationStatus(false, "Brak zdefiniowanych aktywnych kont hurtowni.");
                }
                
                string resTxt = string.Empty;
                // Only the exact literal "Wszystkie" selects all accounts. Any other value is
                // treated as an account name.
                if (wholesaleName == "Wszystkie")
                {
                    foreach (var configWholesale in listConfigWholesale)
                    {
                        // Each account's work runs inside a session created with
                        // CreateSession(true, false) and disposed after that account.
                        using (session.Login.CreateSession(true, false))
                        {
                            // The all-accounts branch handles only ImportInvoices,
                            // ExportZamowienia(Blokada) and ImportPriceAndStock. For example,
                            // "GenerateZd" with "Wszystkie" appends one invalid-mode line per
                            // account.
                            if(syncMode == "ImportInvoices")
                            {
                                resTxt += SyncDokHandlowe.ImportInvoices(session, configWholesale).Text + "\r\n";
                            }
                            else if (syncMode == "ExportZamowienia" || syncMode == "ExportZamowieniaBlokada")
                            {
                                // Passes false for the third argument and true for the fourth only
                                // in ExportZamowieniaBlokada mode.
                                resTxt += SyncDokHandlowe.ExportZamowienia(session, configWholesale, false, syncMode == "ExportZamowieniaBlokada", null).Text + "\r\n";
                            }
                            else if(syncMode == "ImportPriceAndStock")
                            {
                                resTxt += SyncTowary.ImportPriceAndStock(session, configWholesale, iterationType).Text + "\r\n";
                            }
                            else
                            {
                                // An invalid mode does not stop the loop or change the final
                                // status, which stays true.
                                resTxt += "Nieprawidłowy tryb synchronizacji dla wszystkich kont: '"+syncMode+"'.\r\n";
                            }
                        }
                    }
                }
                else
                {
                    // The name must match exactly and is case-sensitive. If names are duplicated,
                    // the first active match is used.
                    var configWholesale = listConfigWholesale.Where(ca => ca.Name == wholesaleName).FirstOrDefault();
                    if (configWholesale == null)
                    {
                        return new OperationStatus(false, "Nie znaleziono aktywnego konta hurtowni o nazwie '" + wholesaleName + "'.");
                    }
                    // An unrecognized mode in the single-account branch leaves resTxt empty and
                    // still returns a true status.
                    if(syncMode == "ImportInvoices")
                    {
                        resTxt = SyncDokHandlowe.ImportInvoices(session, configWholesale).Text;
                    }
                    else if(syncMode == "GenerateZd" || syncMode == "GenerateZdAndCopy")
                    {
                        // GenerateZdAndCopy differs from GenerateZd only in this flag.
                        bool isZdAndCopy = syncMode == "GenerateZdAndCopy";
                        resTxt = SyncDokHandlowe.GenerateZd(session, configWholesale, null, isZdAndCopy).Text;
                    }
                    else if (syncMode == "ExportZamowienia" || syncMode == "ExportZamowieniaBlokada")
                    {
                        resTxt = SyncDokHandlowe.ExportZamowienia(session, configWholesale, false, syncMode == "ExportZamowieniaBlokada", null).Text;
                    }
                    else if (syncMode == "ImportPriceAndStock")
                    {
                        resTxt = SyncTowary.ImportPriceAndStock(session, configWholesale, iterationType).Text;
                    }
                }

                // Status is true even when the sync texts report problems. Only an exception
                // produces false.
                return new OperationStatus(true, resTxt);
            }
            catch (Exception ex)
            {
                // An exception during the loop stops processing of the remaining accounts and
                // drops the text already collected for earlier accounts.
                return new OperationStatus(false, "ERROR: " + Tools.GetExceptionErrorsStr(ex));
            }
        }

        #endregion private
    }

    /// <summary>
    /// Pairs a success flag with a message, which is either the combined sync results or an error
    /// description.
    /// </summary>
    public class OperationStatus
    {
        public OperationStatus(bool status, string msg)
        {
            Status = status;
            Msg = msg;
        }

        public bool Status { get; set; }
        public string Msg { get; set; }
    }
}
