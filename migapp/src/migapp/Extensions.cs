/*
 * Static helpers shared across the app. Two overloads pull the text out of an NFC Forum Text
 * record, either from a given record or from the first record of a tag's cached NDEF message, and
 * return null whenever a step yields nothing. The rest are stateless conversions for SQL text,
 * hour/minute strings and week or month boundaries.
 */
using Android.Nfc.Tech;
using System;
using System.Globalization;
using System.Linq;
using System.Security.Policy;
using System.Text;
using Xamarin.Essentials;
using static Android.Provider.MediaStore;

namespace migapp
{
    /// <summary>
    /// Set of extension methods to manipulate data.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Returns data from a NFC tag.
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public static string ConvertToString(this Android.Nfc.NdefRecord record)
        {
            if (record == null)
            {
                return null;
            }
            byte[] payload = record.GetPayload();
            if (payload == null || payload.Length == 0)
            {
                return null;
            }
            // The status byte's bit 7 picks the encoding: clear means UTF-8, and set means UTF-16
            // through Encoding.Unicode. Its low six bits give the length of the language code. A
            // null record, an empty payload or a length running past the payload all give null.
            System.Text.Encoding encoding = ((payload[0] & 128) == 0) ? System.Text.Encoding.UTF8 : System.Text.Encoding.Unicode;
            int num = payload[0] & 63;
            if (num + 1 > payload.Length)
            {
                return null;
            }
            // The text starts after the status byte and the language code. For status 0x02
            // followed by "en" it begins at index 3, and a payload of exactly three bytes gives an
            // empty string.
            return encoding.GetString(payload, num + 1, payload.Length - num - 1);
        }

        /// <summary>
        /// Returns data from a NFC tag.
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static string ConvertToString(this Android.Nfc.Tag tag)
        {
            // Ndef.Get returns null for tags without NDEF support, and such tags give null.
            Android.Nfc.Tech.Ndef ndef = Android.Nfc.Tech.Ndef.Get(tag);
            if(ndef == null)
            {
                return null;
            }
            // The cached message was read when the tag was discovered, so decoding needs no live
            // connection to the tag.
            Android.Nfc.NdefMessage ndefMessage = ndef.CachedNdefMessage;
            if(ndefMessage == null)
            {
                return null;
            }

            Android.Nfc.NdefRecord[] records = ndefMessage.GetRecords();
            if (records == null || records.Length == 0)
            {
                return null;
            }
            // Only the first record is decoded, with the same status-byte rules as the overload
            // above; any further records are ignored.
            if (records[0] == null)
            {
                return null;
            }
            byte[] payload = records[0].GetPayload();
            if (payload == null || payload.Length == 0)
            {
                return null;
            }
            System.Text.Encoding encoding = ((payload[0] & 128) == 0) ? System.Text.Encoding.UTF8 : System.Text.Encoding.Unicode;
            int num = payload[0] & 63;
            if (num + 1 > payload.Length)
            {
                return null;
            }
            return encoding.GetString(payload, num + 1, payload.Length - num - 1);
        }

        /// <summary>
        /// Prepares a string to be inserted into a sql table.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ToSql(this string text)
        {
            if (text == null)
            {
                return null;
            }
            // Doubling each single quote keeps the text inside a quoted SQL literal, so it's
            // becomes it''s. Null stays null.
            return text.Replace("'", "''");
        }

        /// <summary>
        /// Replaces a comma with a dot.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ToNum(this string text)
        {
            // There is no null check here, so text must not be null; "3,5" becomes "3.5".
            return text.Replace(",", ".");
        }

        /// <summary>
        /// Converts a DateTime objects to a string in the fomrt used by SQL databases.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ToSQLDate(this DateTime data)
        {
            return data.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// A comma wins over a dot as separator, and only the first two parts of the split are
        /// kept. Two or more fractional digits are cut to two and capped at 59, so "1,75" gives
        /// "1,59"; a single digit is capped at 5, so "2.7" gives "2.5". Text without a separator,
        /// or with one side empty such as "5,", comes back unchanged. Non-numeric fractional digits
        /// make Convert.ToInt32 throw.
        /// </summary>
        public static string ToNumForcedHoursDecimal(this string text)
        {
            string[] separator1 = null;
            string sep = "";
            if (text.Contains(','))           
            {
                sep = ",";
                separator1 = text.Split(',', StringSplitOptions.RemoveEmptyEntries);
            } else if(text.Contains('.'))
            {
                sep = ".";
                separator1 = text.Split('.', StringSplitOptions.RemoveEmptyEntries);
            }
            if (separator1 != null && separator1.Length >= 2)
            {
                string decvalue;

                if (separator1[1].Length >= 2)
                {
                    decvalue = separator1[1].Substring(0, 2);
                    if(Convert.ToInt32(decvalue) > 59)
                    {
                        decvalue = "59";
                    }
                }
                else
                {
                    decvalue = separator1[1];
                    if (Convert.ToInt32(decvalue) > 5)
                    {
                        decvalue = "5";
                    }
                }

                text = separator1[0] + sep + decvalue;
            }
            return text;
        }

        /// <summary>
        /// Convert a string of minutes to a string of hours with decimals.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ToNumHoursDecimalFromMinutes(this string text)
        {
            // Empty input gives an empty string; any other text must parse as a whole number of
            // minutes.
            if (text.Length == 0)
            {
                return string.Empty;
            }
            int mint = Convert.ToInt32(text);
            string min;
            if (mint % 60 == 0)
            {
                return (mint / 60).ToString("F0"); //ore senza decimali;
            }
            else
            {
                // The remainder minutes become the two digits after the separator rather than a
                // fraction of an hour. With a dot separator, 90 gives "1.30" and 65 gives "1.05";
                // 120 already returned "2" above.
                min = (mint / 60).ToString("F0") + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + (mint % 60).ToString("00");
                return min;
            }

        }

        /// <summary>
        /// Returns the start of a week (in which the datetime falls)
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="startOfWeek"></param>
        /// <returns></returns>
        public static DateTime StartOfWeek(this DateTime dt, DayOfWeek startOfWeek)
        {
            // Sunday counts as 0, so adding 7 keeps the difference in 0..6. With Monday as start,
            // a Sunday steps back 6 days and a Wednesday 2, and .Date then drops the time.
            int diff = (7 + (dt.DayOfWeek - startOfWeek)) % 7;
            return dt.AddDays(-1 * diff).Date;
        }

        /// <summary>
        /// Returns the first day of a month (in which the datetime falls)
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime FirstDayOfMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>
        /// Returns the last day of a month (in which the datetime falls)
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime LastDayOfMonth(this DateTime date)
        {
            // Taking the first of the next month and stepping back one day handles every month
            // length and leap years. The result is at midnight.
            DateTime endOfMonth = date.FirstDayOfMonth();
            endOfMonth = endOfMonth.AddMonths(1);
            return endOfMonth.AddDays(-1);
        }
    }
}
