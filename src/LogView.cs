/*
 * Lists every event-log entry since it was created, which AlderixApp does before the first
 * message. Closing it only hides it, so it can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alderix.Core
{
    public class LogView : Form
    {
        private ListView listView;

        public LogView()
        {
            InitializeComponent();
            // The handler stays attached while the form is hidden, so entries keep being added to
            // it.
            EventLog.MessageEvent += MessageLogged;
        }

        private void MessageLogged(object sender, MessageEventArgs e)
        {
            // The time shown is taken when this handler runs, right after EventLog.Message records
            // the entry. It is not the entry's own timestamp.
            listView.Items.Add(new ListViewItem(new[] { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), e.MessageType.ToString(), e.Message, e.Exception?.Message }));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close turns into hiding; closes for other reasons, such as application
            // exit, go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            listView = new ListView();
            SuspendLayout();

            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.Columns.Add("Czas", 170);
            listView.Columns.Add("Typ", 70);
            listView.Columns.Add("Komunikat", 300);
            listView.Columns.Add("Wyjątek", 300);

            ClientSize = new Size(800, 300);
            Controls.Add(listView);
            Font = SystemFonts.MessageBoxFont;
            Name = "LogView";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}
