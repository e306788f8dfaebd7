// Stand-in for Google's servers and sign-in, which can't be had here. It serves, with HttpListener
// under the root it is given, the token endpoint and only the Gmail, Calendar and Drive calls that
// the writer's GmailEngine makes, and keeps what it gets under the data folder it is given:
//   <data>/<user>/labels.json                       the user's Gmail labels
//   <data>/<user>/mail/<id>.eml, <id>.labels         each imported mail, and its label names
//   <data>/<user>/calendar/<id>.json                 each inserted event
//   <data>/<user>/drive/<id>.json, <id>/<name>       each Drive file or folder, and a file's content
// Run it as a program (GoogleServer.exe <root> <data folder>), or start it in a test's process.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace GoogleStandIn
{
    /// <summary>
    /// Serves a small part of Google's token, Gmail, Calendar and Drive REST calls over
    /// HttpListener and keeps what it receives as files under the data folder. It does less than
    /// Google does. It reads the token request without checking it. Tokens live until the process
    /// ends. There are no system labels, and most fields are stored without any check.
    /// </summary>
    public class GoogleServer
    {
        private readonly HttpListener m_objListener = new HttpListener();
        private readonly string m_strRoot;
        private readonly string m_strDataFolder;
        /// <summary>
        /// The user that each bearer token issued here acts for.
        /// </summary>
        private readonly Dictionary<string, string> m_objTokens = new Dictionary<string, string>();
        /// <summary>
        /// Drive uploads under way, by upload id: the user and the new file's metadata.
        /// </summary>
        private readonly Dictionary<string, KeyValuePair<string, JObject>> m_objUploads = new Dictionary<string, KeyValuePair<string, JObject>>();

        public GoogleServer(string p_strRoot, string p_strDataFolder)
        {
            m_strRoot = p_strRoot.EndsWith("/") ? p_strRoot : p_strRoot + "/";
            m_strDataFolder = Path.GetFullPath(p_strDataFolder);
            m_objListener.Prefixes.Add(m_strRoot);
        }

        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: GoogleServer <root, e.g. http://127.0.0.1:8765/> <data folder>");
                return 1;
            }
            new GoogleServer(args[0], args[1]).Start();
            Console.WriteLine("Google stand-in serving " + args[0] + ", keeping what it gets in " + Path.GetFullPath(args[1]));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public void Start()
        {
            m_objListener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_objListener.Close();
        }

        /// <summary>
        /// Requests are answered one at a time, in the order they come.
        /// </summary>
        private void Listen()
        {
            while (m_objListener.IsListening)
            {
                HttpListenerContext objContext;
                try
                {
                    objContext = m_objListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Handle(objContext.Request, objContext.Response);
            }
        }

        private void Handle(HttpListenerRequest p_objRequest, HttpListenerResponse p_objResponse)
        {
            try
            {
                string strPath = p_objRequest.Url.AbsolutePath.Substring(new Uri(m_strRoot).AbsolutePath.Length);
                byte[] bytBody;
                using (MemoryStream objBody = new MemoryStream())
                {
                    // Google's client libraries gzip what they send.
                    if (p_objRequest.Headers["Content-Encoding"] == "gzip")
                        new GZipStream(p_objRequest.InputStream, CompressionMode.Decompress).CopyTo(objBody);
                    else
                        p_objRequest.InputStream.CopyTo(objBody);
                    bytBody = objBody.ToArray();
                }
                string strBody = Encoding.UTF8.GetString(bytBody);

                if (strPath == "token" && p_objRequest.HttpMethod == "POST")
                {
                    IssueToken(strBody, p_objResponse);
                    return;
                }
                string strUser = null;
                string strAuthorization = p_objRequest.Headers["Authorization"] ?? "";
                m_objTokens.TryGetValue(strAuthorization.Replace("Bearer ", ""), out strUser);
                if (strUser == null)
                {
                    ReplyError(p_objResponse, 401, "no valid bearer token");
                    return;
                }
                string strUserFolder = Path.Combine(m_strDataFolder, strUser);

                // The user id in the path is never looked at, and every call acts for the token's
                // user. Gmail uses the user that the path names, with me standing for the
                // signed-in user.
                if (Regex.IsMatch(strPath, "^gmail/v1/users/[^/]+/labels$"))
                    Labels(strUserFolder, p_objRequest.HttpMethod, strBody, p_objResponse);
                else if (Regex.IsMatch(strPath, "^gmail/v1/users/[^/]+/messages/import$"))
                    ImportMessage(strUserFolder, JObject.Parse(strBody), p_objResponse);
                else if (Regex.IsMatch(strPath, "^calendar/v3/calendars/[^/]+/events$"))
                {
                    JObject objEvent = JObject.Parse(strBody);
                    // The calendar id in the path is ignored, and the event is stored without
                    // checking its fields. Google Calendar refuses an event that has no start or
                    // end.
                    objEvent["id"] = NewId();
                    Save(Path.Combine(strUserFolder, "calendar", objEvent["id"] + ".json"), objEvent.ToString());
                    Reply(p_objResponse, 200, objEvent);
                }
                else if (strPath == "drive/v3/files")
                {
                    // Any HTTP method on this path creates a new file. Drive answers a GET here
                    // with a list of files instead.
                    JObject objFile = NewDriveFile(strBody);
                    Save(Path.Combine(strUserFolder, "drive", objFile["id"] + ".json"), objFile.ToString());
                    Reply(p_objResponse, 200, objFile);
                }
                else if (strPath == "upload/drive/v3/files" && p_objRequest.HttpMethod == "POST")
                {
                    string strUploadId = NewId();
                    m_objUploads[strUploadId] = new KeyValuePair<string, JObject>(strUser, NewDriveFile(strBody));
                    p_objResponse.AddHeader("Location", m_strRoot + "upload/drive/v3/files?uploadType=resumable&upload_id=" + strUploadId);
                    Reply(p_objResponse, 200, null);
                }
                else if (strPath == "upload/drive/v3/files" && p_objRequest.HttpMethod == "PUT")
                    Upload(strUser, strUserFolder, p_objRequest, bytBody, p_objResponse);
                else
                    ReplyError(p_objResponse, 404, "not served by the stand-in: " + strPath);
            }
            catch (Exception ex)
            {
                ReplyError(p_objResponse, 500, ex.Message);
            }
        }

        /// <summary>
        /// A service account's JWT assertion gets a random bearer token for the user in its "sub".
        /// </summary>
        private void IssueToken(string p_strForm, HttpListenerResponse p_objResponse)
        {
            string strAssertion = p_strForm.Split('&').Where(p => p.StartsWith("assertion=")).Select(p => Uri.UnescapeDataString(p.Substring(10))).FirstOrDefault();
            string strUser = null;
            // Only the payload's sub is read. The signature, issuer, audience, expiry and scopes,
            // which Google's token endpoint checks, are all ignored.
            if (strAssertion != null && strAssertion.Split('.').Length == 3)
                strUser = (string)JObject.Parse(Encoding.UTF8.GetString(FromBase64Url(strAssertion.Split('.')[1])))["sub"];
            if (strUser == null)
            {
                Reply(p_objResponse, 400, new JObject(new JProperty("error", "invalid_grant")));
                return;
            }
            string strToken = Guid.NewGuid().ToString("N");
            // Tokens are never removed, so they keep working after the expires_in of 3600 seconds.
            // Google's access tokens stop working after an hour.
            m_objTokens[strToken] = strUser;
            Reply(p_objResponse, 200, new JObject(new JProperty("access_token", strToken), new JProperty("token_type", "Bearer"), new JProperty("expires_in", 3600)));
        }

        private void Labels(string p_strUserFolder, string p_strMethod, string p_strBody, HttpListenerResponse p_objResponse)
        {
            JArray objLabels = ReadLabels(p_strUserFolder);
            if (p_strMethod == "GET")
            {
                Reply(p_objResponse, 200, new JObject(new JProperty("labels", objLabels)));
                return;
            }
            JObject objLabel = JObject.Parse(p_strBody);
            if (objLabels.Any(l => (string)l["name"] == (string)objLabel["name"]))
            {
                ReplyError(p_objResponse, 409, "Label name exists or conflicts");
                return;
            }
            // Ids run Label_1, Label_2 and on, by count of labels held. Gmail's system labels such
            // as INBOX are not in the list, so ImportMessage refuses them with 400, whereas Gmail
            // accepts them.
            objLabel["id"] = "Label_" + (objLabels.Count + 1);
            objLabels.Add(objLabel);
            Save(Path.Combine(p_strUserFolder, "labels.json"), objLabels.ToString());
            Reply(p_objResponse, 200, objLabel);
        }

        private void ImportMessage(string p_strUserFolder, JObject p_objMessage, HttpListenerResponse p_objResponse)
        {
            JArray objLabels = ReadLabels(p_strUserFolder);
            List<string> objLabelNames = new List<string>();
            foreach (JToken objLabelId in p_objMessage["labelIds"] ?? new JArray())
            {
                JToken objLabel = objLabels.FirstOrDefault(l => (string)l["id"] == (string)objLabelId);
                if (objLabel == null)
                {
                    ReplyError(p_objResponse, 400, "Invalid label: " + objLabelId);
                    return;
                }
                objLabelNames.Add((string)objLabel["name"]);
            }
            string strId = NewId();
            string strMailFolder = Path.Combine(p_strUserFolder, "mail");
            Directory.CreateDirectory(strMailFolder);
            File.WriteAllBytes(Path.Combine(strMailFolder, strId + ".eml"), FromBase64Url((string)p_objMessage["raw"]));
            File.WriteAllLines(Path.Combine(strMailFolder, strId + ".labels"), objLabelNames);
            Console.WriteLine("kept " + Path.Combine(strMailFolder, strId + ".eml"));
            Reply(p_objResponse, 200, new JObject(new JProperty("id", strId), new JProperty("labelIds", p_objMessage["labelIds"])));
        }

        /// <summary>
        /// A resumable upload's content, in one or more parts, each with its Content-Range.
        /// </summary>
        private void Upload(string p_strUser, string p_strUserFolder, HttpListenerRequest p_objRequest, byte[] p_bytContent, HttpListenerResponse p_objResponse)
        {
            string strUploadId = p_objRequest.QueryString["upload_id"] ?? "";
            KeyValuePair<string, JObject> objUpload;
            if (!m_objUploads.TryGetValue(strUploadId, out objUpload) || objUpload.Key != p_strUser)
            {
                ReplyError(p_objResponse, 404, "no such upload");
                return;
            }
            JObject objFile = objUpload.Value;
            string strDriveFolder = Path.Combine(p_strUserFolder, "drive");
            string strContentFile = Path.Combine(strDriveFolder, (string)objFile["id"], Path.GetFileName((string)objFile["name"] ?? "untitled"));
            Directory.CreateDirectory(Path.GetDirectoryName(strContentFile));

            // "bytes 0-99/100", "bytes */100" or "bytes 0-99/*"
            Match objRange = Regex.Match(p_objRequest.Headers["Content-Range"] ?? "", @"bytes (?:(\d+)-\d+|\*)/(\d+|\*)");
            long lngStart = objRange.Groups[1].Success ? long.Parse(objRange.Groups[1].Value) : 0;
            using (FileStream objStream = new FileStream(strContentFile, FileMode.OpenOrCreate))
            {
                objStream.Seek(lngStart, SeekOrigin.Begin);
                objStream.Write(p_bytContent, 0, p_bytContent.Length);
            }
            long lngReceived = new FileInfo(strContentFile).Length;
            if (objRange.Groups[2].Value == lngReceived.ToString())
            {
                m_objUploads.Remove(strUploadId);
                Save(Path.Combine(strDriveFolder, objFile["id"] + ".json"), objFile.ToString());
                Reply(p_objResponse, 200, objFile);
                return;
            }
            if (lngReceived > 0)
                p_objResponse.AddHeader("Range", "bytes=0-" + (lngReceived - 1));
            Reply(p_objResponse, 308, null);
        }

        private static JArray ReadLabels(string p_strUserFolder)
        {
            string strLabelsFile = Path.Combine(p_strUserFolder, "labels.json");
            return File.Exists(strLabelsFile) ? JArray.Parse(File.ReadAllText(strLabelsFile)) : new JArray();
        }

        private static JObject NewDriveFile(string p_strMetadata)
        {
            JObject objFile = p_strMetadata.Trim().Length > 0 ? JObject.Parse(p_strMetadata) : new JObject();
            objFile["id"] = NewId();
            return objFile;
        }

        private static string NewId()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 16);
        }

        private static byte[] FromBase64Url(string p_strText)
        {
            string strBase64 = p_strText.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(strBase64.PadRight(strBase64.Length + (4 - strBase64.Length % 4) % 4, '='));
        }

        private static void Save(string p_strFile, string p_strText)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(p_strFile));
            File.WriteAllText(p_strFile, p_strText);
            Console.WriteLine("kept " + p_strFile);
        }

        private static void ReplyError(HttpListenerResponse p_objResponse, int p_intStatus, string p_strMessage)
        {
            Reply(p_objResponse, p_intStatus, new JObject(new JProperty("error", new JObject(new JProperty("code", p_intStatus), new JProperty("message", p_strMessage)))));
        }

        private static void Reply(HttpListenerResponse p_objResponse, int p_intStatus, JObject p_objBody)
        {
            try
            {
                p_objResponse.StatusCode = p_intStatus;
                if (p_intStatus == 308)
                    p_objResponse.StatusDescription = "Resume Incomplete";
                byte[] bytBody = Encoding.UTF8.GetBytes(p_objBody == null ? "" : p_objBody.ToString());
                p_objResponse.ContentType = "application/json; charset=UTF-8";
                p_objResponse.ContentLength64 = bytBody.Length;
                p_objResponse.OutputStream.Write(bytBody, 0, bytBody.Length);
                p_objResponse.Close();
            }
            catch (Exception)
            {
                // The client went away; nothing is left to answer.
            }
        }
    }
}
