/*
 * Turns address strings that may hold LDAP-style entries into SMTP addresses. checkLDAPAddress is
 * the entry point. It returns the input unchanged when checking is off or when the input is one
 * valid address. Otherwise it splits the input on ';' and rewrites each item, then joins the
 * results with ';'. An item is rewritten by SetSMTPAddress, which builds an address from the
 * name's first and last words using the format pattern and domain, or by getSMTPAddress, which
 * looks the name up in a dictionary. The constructor used decides the route, and a format or
 * domain takes precedence over the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CheckLDAP
{
    public class SetSMTPFormat
    {
        #region Variables
        private string m_strSMTPFormat;
        private string m_strSMTPDomainName;
        /// <summary>
        /// Static, so every instance shares one logger; all its messages, including routine lookup
        /// traces, are written at Error level.
        /// </summary>
        public static  log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("SeySMTPFormat class");
        private bool m_bLDAPCheck;
        private string m_strCSVFilePath;
        #endregion
        /// <summary>
        /// Maps names to addresses for getSMTPAddress; it is consulted only while both the format
        /// and the domain are null.
        /// </summary>
        private Dictionary<string, string> m_objDictionary;
        /// <summary>
        /// Leaves the check flag false, so checkLDAPAddress on an instance built this way returns
        /// every input unchanged.
        /// </summary>
        public SetSMTPFormat()
        {
            m_objDictionary = new Dictionary<string, string>();
            m_strSMTPFormat = null;
            m_strSMTPDomainName = null;
            m_strCSVFilePath = null;
        }
        /// <summary>
        /// Leaves the format and the domain null, so items go through the dictionary route; the
        /// dictionary reference is stored, not copied.
        /// </summary>
        public SetSMTPFormat(Dictionary<string, string> p_objDictionary,bool LDAPCheck)
        {
            m_bLDAPCheck = LDAPCheck;
            m_objDictionary = p_objDictionary;
        }
        /// <summary>
        /// Selects the pattern route; the empty dictionary is never reached while either the format
        /// or the domain is non-null.
        /// </summary>
        public SetSMTPFormat(string p_SMTPFormat, string p_DomainName, bool LDAPCheck)
        {
            m_objDictionary = new Dictionary<string, string>();
            m_strCSVFilePath = null;
            m_strSMTPFormat = p_SMTPFormat;
            m_strSMTPDomainName = p_DomainName;
            m_bLDAPCheck = LDAPCheck;
        }
        /// <summary>
        /// If an unexpected exception escapes the per-item handling, the method returns whatever
        /// was built so far, without the final trim of separators.
        /// </summary>
        public string checkLDAPAddress(string p_emailAddress)
        {
            string strEmail = "";
            try
            {
                if (!m_bLDAPCheck)
                    return p_emailAddress;
                if (string.IsNullOrEmpty(p_emailAddress))
                {
                    return p_emailAddress;
                }
                string[] strEmailAdressList = null;
                string _StrEmailAdressItem;
                string strEmailAddress = p_emailAddress;

                if ((strEmailAddress.StartsWith("<")) && (strEmailAddress.EndsWith(">")))
                {
                    strEmailAddress = strEmailAddress.Trim(new char[] { '<' });
                    strEmailAddress = strEmailAddress.Trim(new char[] { '>' });
                }
                strEmailAddress = strEmailAddress.Trim();
                bool IsEmail = Regex.IsMatch(strEmailAddress, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);

                if(IsEmail)
                    return strEmailAddress;
                 strEmailAdressList = strEmailAddress.Split(';');
                if (strEmailAdressList != null)
                {
                    foreach (string strEmailAdressItem in strEmailAdressList)
                    {
                        _StrEmailAdressItem = strEmailAdressItem;
                        try
                        {
                            // Upper-casing makes the test case-insensitive, so "cn=" also matches.
                            if (strEmailAdressItem.ToUpper().Contains("CN="))
                            {
                                int index = strEmailAdressItem.ToUpper().IndexOf("CN=");//returns index of first char ,if string to be searched is more than 1 char.index will denote the initial chr of the string.
                                // The name ends at the first "/", or at the end of an item
                                // that has none.
                                int lastIndex = strEmailAdressItem.Contains("/") ? strEmailAdressItem.IndexOf("/") : strEmailAdressItem.Length;
                                {
                                    // Takes the text between "CN=" and the first "/", e.g.
                                    // "CN=John Smith/OU=Sales" gives "John Smith". Assumes the
                                    // first "/" comes after "CN="; if it comes earlier the length
                                    // is negative and the catch below keeps the item as it stands.
                                    _StrEmailAdressItem = strEmailAdressItem.Substring(index + 3, lastIndex - index - 3);
                                    if (_StrEmailAdressItem != "")
                                    {
                                        // A non-null format or a non-null domain on its own
                                        // selects the pattern route.
                                        if (m_strSMTPFormat != null || m_strSMTPDomainName != null)
                                        {
                                            _StrEmailAdressItem = SetSMTPAddress(_StrEmailAdressItem);
                                            strEmail = strEmail + _StrEmailAdressItem + ";";
                                        }
                                        else if (m_objDictionary.Count > 0)
                                        {
                                            strEmail = strEmail + getSMTPAddress(_StrEmailAdressItem) + ";";
                                        }
                                        else
                                        {
                                            // Returns the whole original input, so items already
                                            // converted earlier in the loop are dropped.
                                            return p_emailAddress;
                                        }
                                    }
                                    else
                                    {
                                       {
                                            // An empty CN value keeps the item as it stands.
                                            strEmail = strEmail + strEmailAdressItem + ";";
                                        }
                                    }
                                }
                            }
                            else
                            { 
                                string strEmailAdressItemTemp = null;
                                // On the pattern route only the text before the first '/' is
                                // converted. For example, "John Smith/Sales" becomes "John Smith".
                                // An item with no '/' leaves the temporary value null and is kept
                                // as it stands below.
                                if (m_strSMTPFormat != null || m_strSMTPDomainName != null)
                                {
                            //bug jira-4225 (to remove smtp address from LDAP if string contains /) starts
                                    if (strEmailAdressItem.Contains("/"))
                                        strEmailAdressItemTemp = strEmailAdressItem.Substring(0, strEmailAdressItem.IndexOf('/'));
                                    if (!string.IsNullOrEmpty(strEmailAdressItemTemp))
                                    {
                                        strEmail = strEmail + SetSMTPAddress(strEmailAdressItemTemp) + ";";
                                    }
                            //bug jira-4225 ends
                                }
                                else if (m_objDictionary.Count > 0)
                                {
                                    // getSMTPAddress returns the item itself when no key matches,
                                    // so unknown names pass through unchanged.
                                    strEmailAdressItemTemp = getSMTPAddress(_StrEmailAdressItem);
                                    strEmail = strEmail + strEmailAdressItemTemp + ";";
                                }
                                // An item that was neither converted nor looked up is kept as it
                                // stands.
                                if (string.IsNullOrEmpty(strEmailAdressItemTemp))
                                    {
                                            strEmail = strEmail + strEmailAdressItem + ";";
                                        }
                            }
                            
                        }
                        catch (Exception e)
                        {
                            // An item that can't be converted is kept as it stands.
                            m_objLogFile.Error("checkLDAPAddress -> " + strEmailAdressItem + ": " + e.Message);
                            strEmail = strEmail + strEmailAdressItem + ";";
                        }
                    }
                }

                // Removes the separator added after the last item and any leading ones; empty
                // entries inside the list stay.
                strEmail = strEmail.Trim(new char[] { ';' });
            }
            catch (Exception exc)
            {
                //Log Here
                m_objLogFile.Error("checkLDAPAddress -> " + exc.Message);
                m_objLogFile.Error("Stack Strace :: " + exc.StackTrace);


            }
            return strEmail;
        }
        //Code Base Start
        public string SetSMTPAddress(string p_emailAddress)
        {
            // Builds an address from a display name using m_strSMTPFormat and m_strSMTPDomainName.
            string strSMTPAddress = "";
            string strFirstName = "";
            string strLastName = "";
            string[] strNameList;

            try
            {
                // Split() with no arguments splits on any whitespace, so "John  Smith" yields an
                // empty middle entry. Only the first and last entries are used, after the name is
                // trimmed so that neither of them is empty.
                strNameList = p_emailAddress.Trim().Split();
                strFirstName = strNameList[0];
                // A one-word name gets "SMTP" as its last name, so "Cher" with
                // "firstname.lastname@domainname" gives "Cher.SMTP@" followed by the domain.
                if (strNameList.Length > 1)
                    strLastName = strNameList[strNameList.Length - 1];
                else
                    strLastName = "SMTP";
                
            }
            catch (Exception exc)
            {
                // Reached when the name is null: both name parts stay empty.
                m_objLogFile.Error("str_LDAPreplace -> " + exc.Message);
                m_objLogFile.Error("Stack Strace :: " + exc.StackTrace);
            }
            switch (m_strSMTPFormat)
            {
                case "firstname@domainname":
                    strSMTPAddress = strSMTPAddress + strFirstName + "@" + m_strSMTPDomainName;
                    break;
                case "lastname@domainname":
                    strSMTPAddress = strSMTPAddress + strLastName + "@" + m_strSMTPDomainName;
                    break;
                case "FI.lastname@domainname":
                    // Indexing an empty name throws here, outside the try above, so the exception
                    // reaches the per-item catch in checkLDAPAddress, which keeps the item as it
                    // stands.
                    strSMTPAddress = strSMTPAddress + strFirstName[0] + "." + strLastName + "@" + m_strSMTPDomainName;
                    break;
                case "LI.firstname@domainname":
                    strSMTPAddress = strSMTPAddress + strLastName[0] + "." + strFirstName + "@" + m_strSMTPDomainName;
                    break;
                case "firstname.LI@domainname":
                    strSMTPAddress = strSMTPAddress + strFirstName + "." + strLastName[0] + "@" + m_strSMTPDomainName;
                    break;
                case "lastname.FI@domainname":
                    strSMTPAddress = strSMTPAddress + strLastName + "." + strFirstName[0] + "@" + m_strSMTPDomainName;
                    break;
                case "firstname.lastname@domainname":
                    strSMTPAddress = strSMTPAddress + strFirstName + "." + strLastName + "@" + m_strSMTPDomainName;
                    break;
                case "lastname.firstname@domainname":
                    strSMTPAddress = strSMTPAddress + strLastName + "." + strFirstName + "@" + m_strSMTPDomainName;
                    break;

            }

            return strSMTPAddress;
        }
        /// <summary>
        /// Looks the name up using the dictionary's own key comparison and returns the name
        /// unchanged when there is no entry. A null name makes ContainsKey throw
        /// ArgumentNullException, which is logged, and then null is returned.
        /// </summary>
        public string getSMTPAddress(string p_emailAddress)
        {
            try
            {
                // Logs every lookup, not only failures.
                m_objLogFile.Error("getSMTPAddress for " + p_emailAddress);
                if (m_objDictionary.ContainsKey(p_emailAddress))
                {
                    m_objLogFile.Error("getSMTPAddress for found" + p_emailAddress);
                    return m_objDictionary[p_emailAddress];
                }
            }
            catch (Exception exc)
            {
                //Log Here
                m_objLogFile.Error("getSMTPAddress ->" + exc.Message);
                m_objLogFile.Error("Stack Strace :: " + exc.StackTrace);
            }
            return p_emailAddress;
        }
        //Code Base End
    }
}
