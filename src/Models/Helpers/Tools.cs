/*
 * Static helpers for logging and small data fixes used during wholesale synchronisation. Errors
 * are turned into text by GetErrors, which walks the chain of inner exceptions through
 * GetExceptionErrorsStr and adds stack traces to it. That text goes either to the shared enova Log
 * or to a daily text file written by SaveLogToFile, which retries on IO errors.
 * SaveProgressLogToFile builds a progress line and sends it through SaveLogToFile. The remaining
 * helpers normalise NIP numbers, street addresses and string arrays, and build message boxes.
 */
using Newtonsoft.Json;
using Soneta.Business;
using Soneta.Business.UI;
using Soneta.Core;
using Soneta.Handel;
using Soneta.Types;
using telverio.HurtownieSync.Models.Exceptions;
using telverio.HurtownieSync.Models.Params;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;

namespace telverio.HurtownieSync.Models.Helpers
{
    public class Tools
    {
        #region Const vars

        /// <summary>
        /// SaveEnovaLog and SaveEnovaError both write to this single static log named
        /// "HurtownieSync".
        /// </summary>
        public static Log Log = new Log("HurtownieSync", true);
        public const string MessageBoxCaption = "Synchronizacja hurtowni...";

        #endregion

        #region Static methods

        public static void SaveEnovaLog(string text)
        {
            Tools.Log.WriteLine(text);
        }

        public static void SaveEnovaError(Exception e)
        {
            Tools.Log.WriteLine(GetErrors(e));
        }

        /// <summary>
        /// With pominbladSystemu set, only the exception chain is returned; otherwise it is
        /// prefixed with the "ERROR: Wystąpił błąd systemu:" header.
        /// </summary>
        public static string GetErrors(Exception e, bool pominbladSystemu = false)
        {
            if (pominbladSystemu)
            {
                return GetExceptionErrorsStr(e);
            }
            else
            {
                return $"ERROR: Wystąpił błąd systemu: {GetExceptionErrorsStr(e)}";
            }
        }

        /// <summary>
        /// Works recursively, so an inner exception's whole text, including its own stack, comes
        /// before the outer stack. For an outer exception with one inner, the result is
        /// "Outer\r\nINNER: Inner\r\nSTACK: &lt;inner stack&gt;\r\nSTACK: &lt;outer stack&gt;".
        /// </summary>
        public static string GetExceptionErrorsStr(Exception e)
        {
            string err = e.Message;

            if (e.InnerException != null)
            {
                err = $"{err}\r\nINNER: {GetExceptionErrorsStr(e.InnerException)}";
            }
            // This check applies to each exception on its own, so a WithoutStackException wrapping
            // an ordinary exception still shows the inner stack.
            if (e.StackTrace != null && e is not WithoutStackException)
            {
                err = $"{err}\r\nSTACK: {e.StackTrace}";
            }

            return err;
        }

        /// <summary>
        /// Returns null when logsDir is empty or the write succeeds. It returns the IOException
        /// message once all attempts fail, and any other exception propagates.
        /// </summary>
        public static string SaveLogToFile(string text, string logsDir)
        {
            if (string.IsNullOrEmpty(logsDir))
            {
                return null;
            }

            // Tworzymy klase StreamWriter i metoda WriteLine() ktora przyjmuje string
            // jako parametr.
            string year = DateTime.Now.Year.ToString("0000"),
                    month = DateTime.Now.Month.ToString("00"),
                    day = DateTime.Now.Day.ToString("00"),
                    dateString = $"{year}{month}{day}";
            // The line prefix uses current-culture date and time formats, while the file name uses
            // a fixed yyyyMMdd stamp, so there is one file per day.
            string dateLog = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " ==> ";
            // Three attempts, with a 500 ms pause after each IOException, including the last one
            // before its message is returned.
            int retryCount = 3, retryInterval = 500;
            for (int retryCounter = 1; retryCounter <= retryCount; retryCounter++)
            {
                try
                {
                    // WARNING: Uważać ! 
                    // Sciezka do pliku na serwerze hurtowni w ramach enova, a nie na serwerze integratora 
                    using (StreamWriter sw = new StreamWriter(logsDir + "/" + "telverio.HurtownieSync.Log-" + dateString + ".txt", true))
                    {
                        // Zapisujemy tekst do naszego pliku wykorzystujac WriteLine()
                        sw.WriteLine(dateLog + text);
                    }

                    return null;
                }
                catch (IOException ioEx) when (retryCounter <= retryCount)
                {
                    System.Threading.Thread.Sleep(retryInterval);

                    if (retryCounter == retryCount)
                    {
                        return ioEx.Message;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// When total is null or not positive, the count is written alone. For example, transformed
        /// 25 with total 200 gives "/200 (12%)", because Math.Round rounds 12.5 to the even 12. The
        /// error text returned by SaveLogToFile is ignored.
        /// </summary>
        public static void SaveProgressLogToFile(string actionName, string itemsName, int transformed, string logsDir, int? total = null)
        {
            string progressStr = string.Empty;
            if (total != null && total > 0)
            {
                double percent = Math.Round((double)transformed / (double)total * 100, 0);
                progressStr = $"/{total} ({percent}%)";
            }

            Tools.SaveLogToFile($"{actionName} {transformed}{progressStr} {itemsName}.", logsDir);
        }

        public static MessageBoxInformation GetMbox(string caption, string text, MessageBoxInformationType type = MessageBoxInformationType.Information)
        {
            var result = new MessageBoxInformation(caption, text);
            result.Type = type;

            return result;
        }

        /// <summary>
        /// Removes only hyphens and spaces, for example "123-45 67" becomes "1234567"; a null nip
        /// throws.
        /// </summary>
        public static string ClearNip(string nip)
        {
            return nip.Replace("-", "").Replace(" ", "");
        }

        /// <summary>
        /// Ulica "Polna", NrDomu "5" and NrLokalu "3" give "Polna 5/3"; an empty or blank NrLokalu
        /// gives "Polna 5" with no slash.
        /// </summary>
        public static string GetEnovaAdresPelnaUlica(Adres adres)
        {
            return $"{adres.Ulica.Trim()} {adres.NrDomu.Trim()}{(string.IsNullOrEmpty(adres.NrLokalu.Trim()) ? "" : "/" + adres.NrLokalu.Trim())}";
        }

        /// <summary>
        /// Each element is trimmed and blank ones are dropped. Null input, empty input or a result
        /// with nothing left all give null, never an empty array.
        /// </summary>
        public static string[] GetNotEmptyStringArrayElements(string[] array)
        {
            if (array == null || array.Length == 0)
            {
                return null;
            }

            var notEmptyArr = array.Select(id => id.Trim()).Where(id => !string.IsNullOrEmpty(id)).ToArray();

            return notEmptyArr.Length == 0 ? null : notEmptyArr;
        }

        #endregion
    }
}
