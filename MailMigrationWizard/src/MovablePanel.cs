/*
 * A panel that, when Movable is set, drags its top-level ancestor window. A left-button press
 * records the press point and, the first time, finds the ancestor that has no parent. Each later
 * move with the left button held shifts that ancestor by the pointer's offset from the press
 * point. DoubleBuffer switches painting styles immediately, while the border color and curved-edge
 * settings are only stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MailMigrationWizard
{
    public class MovablePanel : Panel
    {
        private Control m_parent;
        private Point PanelMouseDownLocation;
        private Boolean isDoubleBuffer;
        internal Boolean m_movable = false;
        public enum BorderColor { Default, Black, Red, Blue, Green }
        public Boolean f_blnCurvedge = false;
        private BorderColor f_PanelBorderColor = BorderColor.Default;
        public MovablePanel()
        {
            m_parent = null;
        }

        public Boolean DoubleBuffer
        {
            get
            {
                return isDoubleBuffer;
            }
            set
            {
                isDoubleBuffer = value;
                // Sets both styles together, so all painting happens in WM_PAINT into an
                // off-screen buffer, which reduces flicker; false turns both off.
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, isDoubleBuffer);
            }
        }

        public Boolean Movable
        {
            get
            {
                return m_movable;
            }
            set
            {
                m_movable = value;
            }
        }

        public BorderColor PanelBorderColor
        {
            get { return f_PanelBorderColor; }
            set { f_PanelBorderColor = value; }
        }

        [System.ComponentModel.Browsable(true)]
        public Boolean IsCurledEdge
        {
            get { return f_blnCurvedge; }
            set
            {
                f_blnCurvedge = value;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (m_movable)
            {
                // The root is looked up once and cached. If the panel has no parent yet, it stays
                // null and the next press tries again.
                if (m_parent == null)
                    getParentForm(this.Parent);
                if (e.Button == MouseButtons.Left)
                    PanelMouseDownLocation = e.Location;
            }
        }

        /// <summary>
        /// Walks up the Parent chain to the control that has none. For a panel inside a GroupBox on
        /// a Form, this goes GroupBox, then Form, and stores the Form.
        /// </summary>
        private void getParentForm(Control p_control)
        {
            if (p_control != null)
            {
                if (p_control.Parent == null)
                {
                    m_parent = p_control;
                }
                else
                    getParentForm(p_control.Parent);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Checks the held button and Movable, so moves without a press never shift the window.
            if (e.Button == MouseButtons.Left)
            {
                if (m_parent != null && m_movable)
                {
                    // With a press at (10,5) and the pointer at (14,2), the window moves right 4
                    // and up 3. Because the panel moves with it, the pointer sits near (10,5)
                    // again, so the offsets never pile up.
                    m_parent.Left += e.X - PanelMouseDownLocation.X;
                    m_parent.Top += e.Y - PanelMouseDownLocation.Y;
                }
            }
        }
    }
}
