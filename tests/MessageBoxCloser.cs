using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Closes each message box that opens while it lives, from a timer, and keeps its text (read
    /// from Mono's message box form).
    /// </summary>
    internal sealed class MessageBoxCloser : IDisposable
    {
        private readonly Timer m_objTimer = new Timer { Interval = 100 };
        public readonly List<string> Texts = new List<string>();

        public MessageBoxCloser()
        {
            m_objTimer.Tick += delegate
            {
                foreach (Form objBox in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Texts.Add((string)objBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objBox));
                    objBox.Close();
                }
            };
            m_objTimer.Start();
        }

        public void Dispose()
        {
            m_objTimer.Dispose();
        }
    }
}
