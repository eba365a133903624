/*
 * Saves an attachment as a new StoDoc row, storing the bytes Base64-encoded with a Base64 SHA-512
 * hash of them and the next Pos. The INSERT is built as literal SQL with single quotes doubled in
 * name and description, and the outcome comes back as a success flag plus the manager's error
 * text.
 */
using Android.Database;
using Android.Util;
using System;
using System.Security.Cryptography;
using migapp;
using Xamarin.Forms;
using Color = Android.Graphics.Color;

namespace migapp
{
    public static partial class LocalQuery
    {
        

        #region ATTACHMENTS

        public static Tuple<bool, string> AddAllegato(int id, byte[] array, string desc, string ext, ref string name, DBManager dBManager)
            {
            string b64_string = Android.Util.Base64.EncodeToString(array, Base64Flags.Default);
            if (desc.Length > 120)
            {
                desc = desc.Substring(0, 120);
            }
            string base64Hash = null;
            using (SHA512CryptoServiceProvider cryptoServiceProvider = new SHA512CryptoServiceProvider())
            {
                base64Hash = System.Convert.ToBase64String(cryptoServiceProvider.ComputeHash(array));
            }
            // Pos is one past the highest Pos in the whole table, not per IdStorico, so a current
            // maximum of 7 gives 8.
            int pos = System.Convert.ToInt32(dBManager.GetOneData("SELECT MAX(Pos) From StoDoc")) + 1;
            // Because name is passed by ref, a generated name with the spaces stripped from its
            // timestamp is handed back to the caller.
            if (string.IsNullOrEmpty(name))
                name = "Image_" + id.ToString() + "_" + pos.ToString() + "_" + Global.DateTimeToSql(DateTime.Now).Replace(" ", "") + "." + ext;
            string safeName = name == null ? null : name.Replace("'", "''");
            string safeDesc = desc.Replace("'", "''");
            dBManager.Execute("INSERT INTO StoDoc (IdStorico, NomeFile, DescrFile, FileBinary, Pos, Hash) VALUES (" + id.ToString() + ",'" + safeName + "','" + safeDesc + "','" + b64_string + "'," + pos.ToString() + ", '" + base64Hash + "')");
            // On failure the caller gets the manager's message; on success, an empty string.
            if(dBManager.HasError)
                return new Tuple<bool, string>(false, dBManager.ErrorMessage);

            return new Tuple<bool, string>(true, "");
        }
        
        #endregion

    }
}
