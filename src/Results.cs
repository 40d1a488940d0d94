namespace ElteLin {
    using System;
    using System.Data;
    using System.Windows.Forms;
    using ElteLin.Utilities;

    public partial class Results : Form {
        public Results() {
            InitializeComponent();
            DoubleBuffered = true;
        }

        /// <summary>
        /// Reloads the tours of the open event, best first. With no event open there is nothing
        /// to read and the grids stay empty.
        /// </summary>
        public void ShowResults() {
            if (Program.EventName.Length == 0) {
                return;
            }
            // Each load binds a new table, so the grid takes the columns that the query names.
            DataTable tours = new DataTable();
            Database.Database.Instance.GetTours(ref tours);
            ToursGrid.DataSource = tours;
            ShowTourLog();
        }

        private void ShowTourLog() {
            DataTable log = new DataTable();
            if (ToursGrid.CurrentRow != null) {
                Database.Database.Instance.GetTourLog(SelectedTourId(), ref log);
            }
            TourLogGrid.DataSource = log;
        }

        private long SelectedTourId() {
            return Convert.ToInt64(ToursGrid.CurrentRow.Cells["ID"].Value);
        }

        private void ToursGrid_SelectionChanged(object sender, EventArgs e) {
            ShowTourLog();
        }

        private void DeleteTourButton_Click(object sender, EventArgs e) {
            if (ToursGrid.CurrentRow == null) {
                return;
            }
            long tourid = SelectedTourId();
            string question = "Delete the tour of " + Database.Database.Instance.GetPlayerNameForTour(tourid) + "?";
            if (MessageBox.Show(question, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                Database.Database.Instance.DeleteTour(tourid);
                ShowResults();
            }
        }

        private void PrintButton_Click(object sender, EventArgs e) {
            // Printing reads the open event, and a printer may refuse the job.
            try {
                PrintResults.Instance.Print();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
