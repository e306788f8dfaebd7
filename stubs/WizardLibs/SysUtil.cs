// Stand-in for the maker's UI helpers (SysFramework.Tools), which can't be had: alerts and the about
// box as real message boxes, and a prerequisite check that looks for each requested item on this
// machine and shows which were found and which are missing.
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SysFramework.Tools
{
    public enum Choice
    {
        OK,
        YESNO
    }

    public enum IconType
    {
        INFO,
        Warning,
        QUESTION
    }

    /// <summary>
    /// The items that CheckPrerequisite looks for.
    /// </summary>
    public class Requisite
    {
        public bool AccessToFileSystem;
        public bool LotusNotes;
        public bool NLSXBE;
        public bool GoogleApps;
    }

    public static class SysUtil
    {
        public static void ShowAlert(string p_strTitle, string p_strMessage)
        {
            MessageBox.Show(p_strMessage, p_strTitle);
        }

        public static DialogResult ShowAlert(string p_strTitle, string p_strMessage, Choice p_Choice, IconType p_IconType)
        {
            MessageBoxIcon objIcon = p_IconType == IconType.Warning ? MessageBoxIcon.Warning : p_IconType == IconType.QUESTION ? MessageBoxIcon.Question : MessageBoxIcon.Information;
            return MessageBox.Show(p_strMessage, p_strTitle, p_Choice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK, objIcon);
        }

        public static void ShowAboutUs(string p_strCompanyName, string p_strProductName, string p_strVersion, string p_strProductUrl)
        {
            MessageBox.Show(p_strProductName + " " + p_strVersion + Environment.NewLine + "by " + p_strCompanyName + Environment.NewLine + p_strProductUrl, "About " + p_strProductName);
        }

        /// <summary>
        /// Looks on this machine for each item that p_objRequisite asks for, then shows which were
        /// found and which are missing.
        /// </summary>
        public static void CheckPrerequisite(Requisite p_objRequisite, bool p_blnCheckOnce)
        {
            string strFound = "";
            string strMissing = "";
            if (p_objRequisite.AccessToFileSystem)
                Sort("Access to the file system", CanWriteTempFile(), ref strFound, ref strMissing);
            if (p_objRequisite.LotusNotes)
                Sort("Lotus Notes", Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Lotus\\Notes\\", "Path", null) != null, ref strFound, ref strMissing);
            if (p_objRequisite.NLSXBE)
                Sort("Lotus Notes COM classes (NLSXBE)", IsComClassRegistered("Lotus.NotesSession"), ref strFound, ref strMissing);
            if (p_objRequisite.GoogleApps)
                Sort("Network for Google Apps", NetworkInterface.GetIsNetworkAvailable(), ref strFound, ref strMissing);

            MessageBox.Show("Found:" + Environment.NewLine + strFound + Environment.NewLine + "Missing:" + Environment.NewLine + strMissing,
                "Check Pre-requisite", MessageBoxButtons.OK, strMissing == "" ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        private static void Sort(string p_strItem, bool p_blnFound, ref string p_strFound, ref string p_strMissing)
        {
            if (p_blnFound)
                p_strFound += "  " + p_strItem + Environment.NewLine;
            else
                p_strMissing += "  " + p_strItem + Environment.NewLine;
        }

        /// <summary>
        /// Where there is no COM, as under Mono, no class is registered.
        /// </summary>
        private static bool IsComClassRegistered(string p_strProgId)
        {
            try
            {
                return Type.GetTypeFromProgID(p_strProgId) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool CanWriteTempFile()
        {
            try
            {
                File.Delete(Path.GetTempFileName());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
