/*
 * Turns exceptions into short messages for display. A SQL exception numbered -1 is replaced by
 * localized text, while every other number keeps the original message. Both overloads trim their
 * result through getLeft.
 */
using System;

namespace UnityDBTool
{
    public class clsError
    {
        public static string getErrorMessage(Exception ex)
        {
            return getLeft(ex.Message, 200);
        }

        public static string getErrorMessage(System.Data.SqlClient.SqlException ex)
        {
            string strMessage = ex.Message;
            // Only -1 changes the text; the other listed numbers fall through with the message
            // unchanged.
            switch (ex.Number)
            {
                case -1: //error conectando con el servidor
                    strMessage = clsLanguage.getText("ErrorServer","Please check the server name");
                    break;
                case 18456:
                    break;
                case 18487: //Password expiro
                    break;

                case 18452:
                    break;
                case 18488: //Password debe ser cambiado
                    break;
                default:
                    break;

            }
            return getLeft(strMessage, 200);
        }

        /// <summary>
        /// A message longer than countChars is cut just after its first '.' when that '.' sits
        /// after index 0 and before the limit, otherwise at countChars with "..." added. For a
        /// 250-character message whose first '.' is at index 40, the result is its first 41
        /// characters.
        /// </summary>
        private static string getLeft(string strMessage, int countChars)
        {
            if (strMessage.Length > countChars)
            {
                if ((strMessage.IndexOf(".") > 0) && (strMessage.IndexOf(".") < countChars))
                {
                    return strMessage.Substring(0, strMessage.IndexOf(".") + 1);
                }
                else
                {
                    return strMessage.Substring(0, countChars) + "...";
                }
            }
            else
            {
                return strMessage;
            }
        }
    }
}
