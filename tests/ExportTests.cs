/*
 * Runs a full export from the wizard's first step into the Google server that the shared fixture
 * serves, driving the form as a user would. It fills in the database path and account fields and
 * clicks Export. It then pumps the message loop until the status label reports a result. Finally
 * it checks the counts, the mail labels and one calendar recurrence written under the user's
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MailMigrationWizard;
using MailMigrationWizard.UserControls;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    [Collection("Google")]
    public class ExportTests
    {
        private readonly GoogleServerFixture m_objGoogle;

        public ExportTests(GoogleServerFixture p_objGoogle)
        {
            m_objGoogle = p_objGoogle;
        }

        [Fact]
        public void ExportWritesTheSampleDatabaseIntoGoogleAndCountsTheItems()
        {
            // As under Application.Run, so that the sign-in reports back on this thread.
            SynchronizationContext objContext = SynchronizationContext.Current;
            // Continuations posted back from the sign-in need a Windows Forms context, and they
            // only run when DoEvents below pumps the loop; the previous context is restored in
            // finally.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MainForm objForm = WizardTests.ShowDemoWizard();
            try
            {
                FirstStepUsrCntrl objStep = (FirstStepUsrCntrl)objForm.panel_Main.Controls[0];
                objStep.Controls.Find("txt_NsfPath", true)[0].Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.nsf");
                objStep.Controls.Find("txt_AdminId", true)[0].Text = "admin@example.com";
                objStep.Controls.Find("txt_UserId", true)[0].Text = "export@example.com";
                Control objStatus = objStep.Controls.Find("lbl_Status", true)[0];

                ((Button)objStep.Controls.Find("btn_Export", true)[0]).PerformClick();
                DateTime dtGiveUp = DateTime.Now.AddSeconds(60);
                // Polls for up to 60 seconds; on timeout the loop ends and the assertion on the
                // status text shows the unfinished state.
                while (!objStatus.Text.StartsWith("Export ") && DateTime.Now < dtGiveUp)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }

                Assert.Equal("Export finished: 5 items exported, 0 failed.", objStatus.Text);
                Assert.True(objForm.HomeToolStripBtn.Enabled);
                string strUserFolder = m_objGoogle.UserFolder("export@example.com");
                // Each mail gets a .labels file; sorting makes the check independent of file
                // order, and the two Inbox entries show that repeated labels are kept.
                Assert.Equal(new[] { "Inbox", "Inbox", "Projects/Migration" }, Directory.GetFiles(Path.Combine(strUserFolder, "mail"), "*.labels").Select(f => File.ReadAllText(f).Trim()).OrderBy(l => l));
                Assert.Contains("RRULE:FREQ=WEEKLY;INTERVAL=1;BYDAY=MO,WE,FR;COUNT=12",
                    Directory.GetFiles(Path.Combine(strUserFolder, "calendar")).Select(f => (string)JObject.Parse(File.ReadAllText(f))["recurrence"][0]));
            }
            finally
            {
                WizardTests.CloseWizard(objForm);
                SynchronizationContext.SetSynchronizationContext(objContext);
            }
        }
    }
}
