/*
 * Drives the migration wizard's main form in demo mode, and a movable panel, by calling
 * PerformClick and protected mouse handlers directly. ShowDemoWizard and CloseWizard are shared
 * with the export tests. Each test closes its form in finally, so a failing assertion still closes
 * it.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MailMigrationWizard;
using MailMigrationWizard.UserControls;
using Xunit;

namespace Tests
{
    public class WizardTests
    {
        /// <summary>
        /// The wizard as a launcher starts it in demo mode, shown.
        /// </summary>
        internal static MainForm ShowDemoWizard()
        {
            MainForm objForm = new MainForm("DEMO", "100");
            objForm.Show();
            // Lets pending messages run so that the first step is in place before a test reads
            // panel_Main.
            Application.DoEvents();
            return objForm;
        }

        internal static void CloseWizard(MainForm p_objForm)
        {
            p_objForm.m_bIsCancel = true;
            p_objForm.Close();
        }

        private static FirstStepUsrCntrl FirstStep(MainForm p_objForm)
        {
            return Assert.IsType<FirstStepUsrCntrl>(Assert.Single(p_objForm.panel_Main.Controls.Cast<Control>()));
        }

        [Fact]
        public void DemoLaunchShowsTheFirstStepTitledDemoWithHomeDisabled()
        {
            MainForm objForm = ShowDemoWizard();
            try
            {
                Assert.True(FirstStep(objForm).m_IsDemoVersion);
                Assert.Equal(MessageClass.strAppTitle + " - Demo Version", objForm.Text);
                Assert.False(objForm.HomeToolStripBtn.Enabled);
            }
            finally
            {
                CloseWizard(objForm);
            }
        }

        [Fact]
        public void HomePutsInAFreshFirstStepInDemoMode()
        {
            MainForm objForm = ShowDemoWizard();
            try
            {
                FirstStepUsrCntrl objFirst = FirstStep(objForm);
                // PerformClick raises Click only on a control that can be selected, so the button,
                // which is disabled in demo mode, has to be enabled first.
                objForm.HomeToolStripBtn.Enabled = true;

                objForm.HomeToolStripBtn.PerformClick();

                // Home swaps in a new first step and disposes of the old one, and the new step
                // disables Home again.
                Assert.NotSame(objFirst, FirstStep(objForm));
                Assert.True(objFirst.IsDisposed);
                Assert.True(FirstStep(objForm).m_IsDemoVersion);
                Assert.False(objForm.HomeToolStripBtn.Enabled);
            }
            finally
            {
                CloseWizard(objForm);
            }
        }

        [Fact]
        public void ExportFirstAsksForAnExistingDatabase()
        {
            MainForm objForm = ShowDemoWizard();
            try
            {
                FirstStepUsrCntrl objStep = FirstStep(objForm);
                // The closer shuts each modal message box from its timer, so PerformClick returns
                // and the texts can be compared.
                using (MessageBoxCloser objCloser = new MessageBoxCloser())
                {
                    ((Button)objStep.Controls.Find("btn_Export", true)[0]).PerformClick();
                    objStep.Controls.Find("txt_NsfPath", true)[0].Text = "/no/such/mailbox.nsf";
                    ((Button)objStep.Controls.Find("btn_Export", true)[0]).PerformClick();

                    // The first click has an empty path and the second a path that does not exist;
                    // each gives its own message, in this order.
                    Assert.Equal(new[] { "Please select an NSF file.", "Please select a valid file path." }, objCloser.Texts);
                }
            }
            finally
            {
                CloseWizard(objForm);
            }
        }

        private class DraggedPanel : MovablePanel
        {
            public void Drag(Point p_objFrom, Point p_objTo)
            {
                // Calls the protected handlers that only a subclass can reach: a left-button press
                // at one point, then a move to another point with the button held.
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p_objFrom.X, p_objFrom.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, p_objTo.X, p_objTo.Y, 0));
            }
        }

        [Fact]
        public void DraggingAMovablePanelMovesItsTopLevelFormByTheOffset()
        {
            using (Form objForm = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100) })
            {
                Panel objHolder = new Panel();
                // Nested in a holder panel so the test shows that the top-level form moves, not
                // the panel's direct parent.
                DraggedPanel objPanel = new DraggedPanel { Movable = true };
                objHolder.Controls.Add(objPanel);
                objForm.Controls.Add(objHolder);
                objForm.Show();
                Application.DoEvents();

                objPanel.Drag(new Point(10, 5), new Point(14, 8));

                // Dragging from (10, 5) to (14, 8) gives an offset of (4, 3), which is added to
                // the form's location; StartPosition Manual keeps the (100, 100) start when the
                // form is shown.
                Assert.Equal(new Point(104, 103), objForm.Location);
            }
        }
    }
}
