/*
 * Supplies mailbox writers for Google mail accounts through the IMailboxWriterFactory contract.
 * CreateInstance validates its parameters, builds a SysGappsWriter from them and has it sign in
 * before handing it out. Errors never reach the caller: they are logged through a logger shared by
 * the whole type and turned into a null result.
 */
using System;
using TORTEZA.Writer.IMailboxWriter;
using Google.Apis.Admin.Directory.directory_v1;
using Google.Apis.Admin.Directory.directory_v1.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Drive.v3;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Util.Store;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Requests;
using Google.Apis.Requests;
using Google.Apis.Auth.OAuth2.Responses;
using TORTEZA.Writer.SysWriterCommon;


using Google;


// auth
using Google.Apis.Util;
using Google.Apis.Auth;
using Logger;
using System.Security.AccessControl;


namespace SysGappWriter
{
    class GappsFactory : IMailboxWriterFactory
    {
        /// <summary>
        /// Shared by all factories and created once in the static constructor, so it is ready
        /// before the first CreateInstance call.
        /// </summary>
        public static ExceptionLogger m_objLogFile;


        public string[] Scopes;
        private GmailEngine m_GmailEngine;
        // This creates a simple instance of IMailboxWriter, given credentials.

        static GappsFactory()
        {
            m_objLogFile = new ExceptionLogger("GappsWriter");
        }

        public GappsFactory()
        {
            m_GmailEngine = null;
           
        }

        /// <summary>
        /// create a mailbox instance for gmail/gsuites
        /// </summary>
        /// <param name="p_objCreateParam"></param>
        /// <returns></returns>

        public override IMailboxWriter CreateInstance(CreateMailboxWriterParams p_objCreateParam)
        {
            SysGappsWriter l_objgAppswriter = null;
            try
            {

                // Both checks below throw into the catch, so a null parameter or an empty tempPath
                // reaches the caller as null, not as an exception.
                if (null == p_objCreateParam)
                {
                    throw new Exception("CreateMailboxWriterParams is null");
                }

                if (string.IsNullOrEmpty(p_objCreateParam.tempPath))
                {
                    throw new Exception("temp storage path is empty");
                }
                l_objgAppswriter = new SysGappsWriter(p_objCreateParam);
                
                // Only a writer that signed in is returned; with no userInfo, or when sign-in
                // fails, the result is null.
                if (null != p_objCreateParam.userInfo)
                {
                    if (l_objgAppswriter.UserAuthentication(p_objCreateParam))
                    {
                        return l_objgAppswriter;

                    }
                }
                
            


            }
            catch(Exception e)
            {
                // The message and the stack trace are logged as two separate entries under the
                // same labels, and the exception is then swallowed.
                m_objLogFile.LogError("LogOnToExchMailBox", "CreateInstance", e.Message);
                m_objLogFile.LogError("LogOnToExchMailBox", "CreateInstance", e.StackTrace);

            }

            // Reached after any caught exception and whenever the writer was not signed in.
            return null;
        }
    }
}
