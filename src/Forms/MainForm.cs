namespace ElteLin.Forms {
    using System;
    using System.IO;
    using System.Windows.Forms;
    using ElteLin.Global;
    using ElteLin.Utilities;

    public partial class MainForm : Form {
        private const string EVENTFILTER = "Event Files (*.db)|*.db|All Files (*.*)|*.*";
        private const string GPXFILTER = "GPX Files (*.gpx)|*.gpx|All Files (*.*)|*.*";

        private Tours ToursView = new Tours();
        private Results ResultsView = new Results();

        public MainForm() {
            InitializeComponent();
            Text = Application.ProductName;

            // Both views are borderless MDI children that fill the window; one is shown at a time.
            ToursView.MdiParent = this;
            ToursView.Dock = DockStyle.Fill;
            ResultsView.MdiParent = this;
            ResultsView.Dock = DockStyle.Fill;
            ToursView.Show();
            ToursView.ShowTours();
        }

        /// <summary>
        /// Called by Tours while a tour is scored: the window's own commands wait for it.
        /// </summary>
        public void Busy() {
            MainMenu.Enabled = false;
            Cursor = Cursors.WaitCursor;
        }

        public void NotBusy() {
            Cursor = Cursors.Default;
            MainMenu.Enabled = true;
        }

        /// <summary>
        /// Shows Dialog with Filter and runs Command on the chosen file. An exception shows as a
        /// warning, otherwise the summary of the event and its results are shown again.
        /// </summary>
        private void EventCommand(FileDialog Dialog, string Filter, Action<string> Command) {
            Dialog.Filter = Filter;
            if (Dialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            try {
                Command(Dialog.FileName);
                ShowEvent();
                ResultsView.ShowResults();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void OpenEvent(string FileName) {
            Database.Database.Instance.Open(FileName);
            Program.EventName = Path.GetFileNameWithoutExtension(FileName);
        }

        private void ShowEvent() {
            long numpoints;
            long size;
            Database.Database.Instance.GetPlayingFieldInfo(out numpoints);
            Database.Database.Instance.GetScoringScriptInfo(out size);
            Text = Application.ProductName + " - " + Program.EventName;
            EventSummary.Text = string.Format("Playing field: {0} points    Scoring script: {1} bytes, {2}",
                numpoints, size, Database.Database.Instance.GetScoringScriptFirstLine());
        }

        private void NewEventMenuItem_Click(object sender, EventArgs e) {
            EventCommand(SaveDialog, EVENTFILTER, delegate(string FileName) {
                Engine.Engine.Instance.CreateDatabase(FileName);
                OpenEvent(FileName);
            });
        }

        private void OpenEventMenuItem_Click(object sender, EventArgs e) {
            EventCommand(OpenDialog, EVENTFILTER, delegate(string FileName) {
                Engine.Engine.Instance.SelectDatabase(FileName);
                OpenEvent(FileName);
            });
        }

        private void SetPlayingFieldMenuItem_Click(object sender, EventArgs e) {
            EventCommand(OpenDialog, GPXFILTER, Engine.Engine.Instance.SetPlayingField);
        }

        private void SetScoringScriptMenuItem_Click(object sender, EventArgs e) {
            EventCommand(OpenDialog, "All Files (*.*)|*.*", Engine.Engine.Instance.SetScoringScript);
        }

        private void GenerateWaypointFileMenuItem_Click(object sender, EventArgs e) {
            EventCommand(SaveDialog, GPXFILTER, Engine.Engine.Instance.GenerateWaypointFile);
        }

        private void ExitMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        private void ToursMenuItem_Click(object sender, EventArgs e) {
            ResultsView.Hide();
            ToursView.Show();
            ToursView.ShowTours();
        }

        private void ResultsMenuItem_Click(object sender, EventArgs e) {
            ToursView.Hide();
            ResultsView.Show();
            ResultsView.ShowResults();
        }

        private void AboutMenuItem_Click(object sender, EventArgs e) {
            MessageBox.Show(Application.ProductName + "\nRevision " + Revision.REVSTR + "\n" + new ProductInfo().CompanyName(),
                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A tour still being scored is stopped with the window. Its completion comes back through
        /// Invoke and ends with NotBusy, so it is handled before the window's handle goes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (Engine.Engine.Instance.IsRunning()) {
                Engine.Engine.Instance.Kill();
            }
            while (!MainMenu.Enabled) {
                Application.DoEvents();
            }
        }
    }
}
