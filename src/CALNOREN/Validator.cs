/*
 * Loads a locally stored licence record and, when it checks out, marks the session as registered.
 * ReadUserType reads the first line of a file under the application path, decrypts it and expects
 * exactly four comma-separated fields: email, a second text field, expiry date and network adapter
 * number. ValidateUser rejects a date that fails to parse or has passed, showing an error only for
 * the passed case, and rejects a record whose adapter number differs from this machine's. Only
 * then are CMM's user fields set. A missing file, empty first line or wrong field count leaves CMM
 * untouched.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace CALNOREN
{
    /// <summary>
    /// validate the user type
    /// </summary>
    class Validator
    {
        /// <summary>
        /// read user type local text file
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadUserType()
        {
            /* read user type */
            string userTypeFile = CMM.GetAppPath + CodedStrings.GetString((int)Cryptogram.CodedStrIndex.UserTypeFile);

            // A missing file is not an error here; the method returns and the CMM registration
            // fields are left as they were.
            if ( !File.Exists(userTypeFile) )
            {
                return;
            }

            string confuseText = ReadDataFromFile(userTypeFile);

            if ( string.IsNullOrEmpty(confuseText) )
            {
                return;
            }

            /* decrypt confuse text */
            string plainText = Cryptogram.DecryptDES(confuseText);
            // Commas separate the fields, so a comma inside any field gives more than four parts
            // and the whole record is ignored.
            string[] arrText = plainText.Split(',');

            if ( arrText.Length != 4 )
            {
                return;
            }

            string strEmail = arrText[0];
            string strConfuseText = arrText[1];
            string strExpireDate = arrText[2];
            string strNetworkAdapterNo = arrText[3];

            if ( ValidateUser(strEmail, strConfuseText, strExpireDate, strNetworkAdapterNo) )
            {
                CMM.UserEmail = strEmail;
                CMM.RegisterUser = true;
                // This parse cannot fail here because ValidateDate already parsed the same string
                // before ValidateUser returned true.
                CMM.ExpiredDate = Convert.ToDateTime(strExpireDate);
            }
        }

        /// <summary>
        /// validate the user validity
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateUser(string strEmail, string strConfuseText, string strExpireDate, string strNetworkAdapterNo)
        {
            DateTime dt = ValidateDate(strExpireDate);

            // MinValue is ValidateDate's failure signal, so a string that really parses to
            // DateTime.MinValue is rejected as well.
            if ( dt == DateTime.MinValue )
            {
                return false;
            }

            /* validate whether expired */
            if ( dt < DateTime.Now )
            {
                SM.ShowError(CodedStrings.GetString((int)Cryptogram.CodedStrIndex.ExpiredVersion),
                             CodedStrings.GetString((int)Cryptogram.CodedStrIndex.TheVersionHasExpired));

                return false;
            }

            /* validate whether the licence belongs to this machine */
            if ( ! strNetworkAdapterNo.Equals(CMM.GetNetworkAdapterNo) )
            {
                // string.Equals(string) is ordinal and case-sensitive, so the stored number must
                // match CMM.GetNetworkAdapterNo character for character.
                return false;
            }

            return true;
        }

        /// <summary>
        /// validate whether it is valid date
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DateTime ValidateDate(string strExpireDate)
        {
            DateTime dt = DateTime.MinValue;

            // Convert.ToDateTime throws on text it cannot parse; the empty catch turns that into a
            // MinValue result.
            try
            {
                dt = Convert.ToDateTime(strExpireDate);
            }
            catch
            {
            }

            return dt;
        }

        /// <summary>
        /// read the first line from an existing text file
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ReadDataFromFile(string strFullFileName)
        {
            /* read the first line */
            string strData = null;
            StreamReader sr = null;

            // Any error opening or reading the file is swallowed and null returned; ReadLine also
            // gives null for an empty file, and ReadUserType treats both as no record.
            try
            {
                using ( sr = new StreamReader(strFullFileName) )
                {
                    strData = sr.ReadLine();
                    sr.Close();
                    sr.Dispose();
                }
            }
            catch
            {
            }

            return strData;
        }
    } // End class
} // End namespace
