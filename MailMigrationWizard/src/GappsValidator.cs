/*
 * Signs a Google account in on a background thread and raises isSuccessAuthenticate once a
 * credential exists. validateUser stores the admin and user addresses, starts a one-shot timeout
 * and runs backgroundWorker_DoWork. With an admin id, the worker uses the admin's consent to
 * confirm the user in the directory and then builds a service-account credential that acts as that
 * user. Without one, it runs the browser consent flow for the user alone. The worker and the timer
 * both write m_credential, and the completion handler decides success from that field alone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.IO;
using System.Reflection;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Admin.Directory.directory_v1;
using Google.Apis.Admin.Directory.directory_v1.Data;
using Google.Apis.Services;
using System.Threading;
using Google.Apis.Util.Store;
using System.Security.Cryptography.X509Certificates;
using Google.Apis.Gmail.v1;
using Logger;
using System.Timers;
using System.ComponentModel;
using Google.Apis.Auth;
using Google.Apis.Calendar.v3;
using System.Text.RegularExpressions;

namespace MailMigrationWizard
{
    class GappsValidator
    {
        #region --ConceretDecl--

        System.Timers.Timer m_objTimer = null;
        BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Static, so it is shared by every instance. It is reset after each run starts and set
        /// when the worker method ends, whether the run succeeded or failed.
        /// </summary>
        static ManualResetEvent resetEvent = new ManualResetEvent(false);
        public delegate void Authenticated();
        /// <summary>
        /// Raised only from the completion handler and only when a credential exists; failures
        /// raise nothing and are only logged.
        /// </summary>
        public event Authenticated isSuccessAuthenticate = null;
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("");

        DirectoryService m_DirService = null;

        /// <summary>
        /// Service account key file, expected beside the running assembly; if it is absent, loading
        /// it in the worker throws and no credential is left.
        /// </summary>
        string SERVICE_ACCOUNT_PKCS12_FILE_PATH = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Systools_Google_Writer.p12";
        string tempPath = Path.GetTempPath() + "User";
        /// <summary>
        /// Holds either a ServiceAccountCredential or a UserCredential, depending on the worker's
        /// path; null means there is no usable sign-in.
        /// </summary>
        object m_credential;
        GmailService m_MailService = null;
        string[] m_Scopes;
        /// <summary>
        /// Static pair [admin id, user address], overwritten on each call and passed to the worker
        /// as its argument.
        /// </summary>
        public static string[] MailId = null;

        #endregion

        #region --CreateConnection And Create BackGround Thread--


        /// <summary>
        /// This is main method which do every thing.
        /// this create BackroundThread so main thread don't blcok because internetor forsome reason
        /// took more time.
        /// <exceptions>returns false when got exception</exceptions>
        /// </summary>
        /// <param name="p_AdminId"></param>
        /// <param name="p_userEmail"></param>
        /// <returns></returns>
        public bool validateUser(string p_AdminId, string p_userEmail)
        {
            if (isInternetConnectionAvailable())
            {
                // A null user address returns true without signing in or ever raising
                // isSuccessAuthenticate.
                if (p_userEmail != null)
                {
                    try
                    {
                        MailId = new string[2];
                        MailId[0] = p_AdminId;
                        MailId[1] = p_userEmail;

                        // 900000 ms is 15 minutes; if the worker has not produced a credential by
                        // then, Timer_Elapsed clears it and asks the worker to cancel. The timer
                        // fires once, and one left from an earlier call is disposed.
                        if (m_objTimer != null)
                            m_objTimer.Dispose();
                        m_objTimer = new System.Timers.Timer(900000);
                        m_objTimer.AutoReset = false;
                        m_objTimer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
                        m_objTimer.Enabled = true;

                        m_backgroundWorker.DoWork -= backgroundWorker_DoWork;
                        m_backgroundWorker.DoWork += backgroundWorker_DoWork;
                        // If the worker is still busy from an earlier call, RunWorkerAsync throws
                        // InvalidOperationException, which is logged and turned into false.
                        m_backgroundWorker.RunWorkerAsync(MailId);
                        resetEvent.Reset();
                    }
                    catch (Exception Ex)
                    {
                        m_objLogFile.LogError("GappsValidator", "validateUser", Ex.Message);
                        m_objLogFile.LogError("GappsValidator", "validateUser", Ex.StackTrace);
                        return false;
                    }
                    // True only means the sign-in was started; success arrives later through
                    // isSuccessAuthenticate.
                    return true;
                }
                else
                    return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region --BackgroundWorker Methods--

        /// <summary>
        /// Checks that the user exists in the domain directory
        /// and that the email address is well formed.
        /// </summary>     
        /// <param name="p_EmailIds"></param>
        private bool validateDomainUser(string[] p_EmailIds)
        {
            bool blnIsValid = false;
            try
            {
                Google.Apis.Admin.Directory.directory_v1.Data.User _User = null;

                if (m_DirService != null)
                {
                    UsersResource.GetRequest objCustUserRes = m_DirService.Users.Get(p_EmailIds[1]);
                    // Execute throws when the lookup fails, for example for an unknown user; the
                    // catch then returns false.
                    _User = objCustUserRes.Execute();
                    if (_User != null && _User.PrimaryEmail.Equals(p_EmailIds[1]))
                    {
                        //Check for email address
                        bool _EmailValidateResult = Regex.IsMatch(p_EmailIds[1], @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);

                        if (_EmailValidateResult)
                        {
                            blnIsValid = true;
                        }
                        else
                        {
                            m_backgroundWorker.RunWorkerCompleted -= backgroundWorker_RunWorkerCompleted;
                            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
                            return false;
                        }
                    }
                }
                return blnIsValid;
            }
            catch (Exception objex)
            {
                m_objLogFile.LogError("GappsValidator", "validateDomainUser", objex.Message);
                m_objLogFile.LogError("GappsValidator", "validateDomainUser", objex.StackTrace);
                return blnIsValid;
            }

        }

        /// <summary>
        /// Builds a directory client from an OAuth sign-in with admin user-directory scope and
        /// returns null on any failure.
        /// </summary>
        private DirectoryService CreateDirectoryService(string[] p_EmailIds)
        {
            UserCredential objCredential = null;
            DirectoryService objDirService = null;
            try
            {
                IEnumerable<String> Scopes = new[] { Google.Apis.Admin.Directory.directory_v1.DirectoryService.Scope.AdminDirectoryUser, "https://www.googleapis.com/auth/plus.login" };
                ClientSecrets CSecrets = new ClientSecrets();
                CSecrets.ClientId = GoogleCredentials.clientId;
                CSecrets.ClientSecret = GoogleCredentials.Client_Secret;

                // The cache folder is named after the admin's local part, while the cache key
                // below is the user's address. An id without '@' makes LastIndexOf return -1 and
                // Substring throw, which ends in a null service.
                string userName = tempPath + @"\" + p_EmailIds[0].Substring(0, p_EmailIds[0].LastIndexOf('@'));

                FileDataStore FDStore = new FileDataStore(userName, true);
                // .Result blocks the worker thread until consent completes, opening the browser
                // when no cached token exists.
                objCredential = GoogleWebAuthorizationBroker.AuthorizeAsync(CSecrets, Scopes, p_EmailIds[1], CancellationToken.None, FDStore).Result;

                BaseClientService.Initializer BCInit = new BaseClientService.Initializer();
                BCInit.HttpClientInitializer = objCredential;
                BCInit.ApplicationName = "";
                objDirService = new DirectoryService(BCInit);
            }
            catch (Exception objex)
            {
                m_objLogFile.LogError("GappsValidator", "CreateDirectoryService", objex.Message);
                m_objLogFile.LogError("GappsValidator", "CreateDirectoryService", objex.StackTrace);
            }
            return objDirService;
        }

        public bool isInternetConnectionAvailable()
        {
            // True when any network interface is up; this does not show that Google's servers can
            // be reached.
            return NetworkInterface.GetIsNetworkAvailable();
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                m_backgroundWorker.RunWorkerCompleted -= backgroundWorker_RunWorkerCompleted;
                m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;

                // Clearing the shared field keeps the completion handler from raising success
                // unless the worker stores a credential again.
                m_credential = null;

                m_backgroundWorker.CancelAsync();
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("GappsValidator", "Timer_Elapsed", Ex.Message);
                m_objLogFile.LogError("GappsValidator", "Timer_Elapsed", Ex.StackTrace);
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Success is judged by this field, not by e.Error or e.Cancelled; DoWork catches
                // its own exceptions, so they never reach e.Error.
                if (m_credential != null)
                {
                    m_objTimer.Enabled = false;
                    if (isSuccessAuthenticate != null)
                    {
                        isSuccessAuthenticate();
                    }
                }
                else
                    m_objLogFile.LogError("GappsValidator", "backgroundWorker_RunWorkerCompleted", "=============WRITER OBJECT IS NULL============");
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("GappsValidator", "backgroundWorker_RunWorkerCompleted", Ex.Message);
                m_objLogFile.LogError("GappsValidator", "backgroundWorker_RunWorkerCompleted", Ex.StackTrace);
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string[] emailids = (string[])e.Argument;
                m_objLogFile.LogError("GappsValidator", "backgroundWorker_DoWork", "Inside backgroundWorker_DoWork");
                // Both ids present selects the admin path; a null admin id selects the
                // user-consent path below.
                if (emailids[0] != null && emailids[1] != null)
                {
                    m_DirService = CreateDirectoryService(emailids);
                    // A user that the directory was asked about and did not pass gets no
                    // credential. Without the admin's consent there is no directory to ask, and
                    // the service account credential is built as before.
                    bool blnIsValid = validateDomainUser(emailids);
                    if (!blnIsValid && m_DirService != null)
                        throw new Exception(emailids[1] + " is not a valid user of the domain");

                    // A missing file or a wrong password throws into the catch, leaving no
                    // credential.
                    var certificate = new X509Certificate2(SERVICE_ACCOUNT_PKCS12_FILE_PATH, "notasecret", X509KeyStorageFlags.Exportable);
                    string userName = tempPath + @"\" + emailids[1].Substring(0, emailids[1].LastIndexOf('@'));

                    // No token is requested here; the credential acts as the user address with
                    // mail, calendar and drive scopes, so a refused delegation shows up only on
                    // first use.
                    m_credential = new ServiceAccountCredential(
                      new ServiceAccountCredential.Initializer(GoogleCredentials.Service_MailId)
                      {
                          User = emailids[1],
                          Scopes = new[] { Google.Apis.Gmail.v1.GmailService.Scope.MailGoogleCom, "https://www.googleapis.com/auth/calendar", "https://www.googleapis.com/auth/drive" }
                      }.FromCertificate(certificate));
                }
                else
                {
                    string userName = tempPath + @"\" + emailids[1].Substring(0, emailids[1].LastIndexOf('@'));
                    ClientSecrets CSecrets = new ClientSecrets();
                    CSecrets.ClientId = GoogleCredentials.clientId;
                    CSecrets.ClientSecret = GoogleCredentials.Client_Secret;
                    m_Scopes = new[] { "https://www.googleapis.com/auth/drive", 
                                       Google.Apis.Gmail.v1.GmailService.Scope.MailGoogleCom,
                                       "https://www.google.com/m8/feeds", CalendarService.Scope.Calendar};

                    m_credential = GoogleWebAuthorizationBroker.AuthorizeAsync(CSecrets, m_Scopes, emailids[1], CancellationToken.None, new FileDataStore(userName, true)).Result;

                    m_MailService = new Google.Apis.Gmail.v1.GmailService(new BaseClientService.Initializer()
                    {
                        HttpClientInitializer = (UserCredential)m_credential,
                        ApplicationName = ""
                    });

                    if (m_credential != null)
                    {
                        // Forces a refresh to prove that the grant works; a false result clears
                        // the credential, so the completion handler reports failure.
                        if (((UserCredential)m_credential).RefreshTokenAsync(CancellationToken.None).Result)
                        {
                            m_objLogFile.LogError("GappsValidator", "backgroundWorker_DoWork", "========log4");
                        }
                        else
                            m_credential = null;
                    }
                }
            }
            catch (Exception Ex)
            {
                // A sign-in that failed part way, e.g. in the token refresh, leaves no credential.
                m_credential = null;
                m_objLogFile.LogError("GappsValidator", "backgroundWorker_DoWork", Ex.Message);
                m_objLogFile.LogError("GappsValidator", "backgroundWorker_DoWork", Ex.StackTrace);
            }
            finally
            {
                // Subscribing before DoWork returns attaches the completion handler in time for
                // this run; removing it first keeps one subscription, so success is raised once.
                m_backgroundWorker.RunWorkerCompleted -= backgroundWorker_RunWorkerCompleted;
                m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            }
            resetEvent.Set();
        }
        #endregion

    }
}
