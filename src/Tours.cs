/*
 * Collects a player name, optional contact info, up to three log file paths and a log format, then
 * merges and scores them as one tour. The add handler checks the fields and has GPSBabel merge the
 * given files into one file, whose path it keeps in MergedLogFile. It then marks the form and its
 * MDI parent busy and hands that file to the engine with thresholds from Program.Config and a
 * completion callback. The callback, or the failure path if AddTour throws, clears the busy state
 * and deletes the merged file, so both depend on MergedLogFile still holding the path set by the
 * same click.
 */
namespace ElteLin {
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Collections;
    using ElteLin.Engine;
    using ElteLin.Forms;

    public partial class Tours : Form {
        /// <summary>
        /// Pairs the text shown in the format drop-down with the format setting string that
        /// AddTourButton_Click passes to both the GPSBabel merge and the engine.
        /// </summary>
        private class SupportedLogFileType {
            private string _DisplayName = "";
            private string _SettingName = "";

            public SupportedLogFileType(string Display, string Setting) {
                _DisplayName = Display;
                _SettingName = Setting;
            }

            public string DisplayName {
                get { return _DisplayName; }
                set { _DisplayName = value; }
            }

            public string SettingName {
                get { return _SettingName; }
                set { _SettingName = value; }
            }
        }

        /// <summary>
        /// Path of the merged log file produced for the tour in progress; it is written before
        /// Busy() and deleted by AddTourCompleted or by the AddTour failure path.
        /// </summary>
        private string MergedLogFile;

        public Tours() {
            InitializeComponent();
            // Double buffering cuts flicker when the marquee progress bar repaints while the form
            // is busy.
            DoubleBuffered = true;

            // Entries are shown in list order, so the first entry is the default selection when
            // the form opens. Several display names share a setting (both GPX entries map to
            // "gpx"), and some entries appear twice.
            IList list = new ArrayList();
            list.Add(new SupportedLogFileType("Garmin GPX", "gpx"));
            list.Add(new SupportedLogFileType("Garmin MapSource GDB", "gdb"));
            list.Add(new SupportedLogFileType("Magellan eXplorist SD", "magellanx"));
            list.Add(new SupportedLogFileType("Magellan Meridian SD", "magellan"));
            list.Add(new SupportedLogFileType("Lowrance USR", "lowranceusr"));
            list.Add(new SupportedLogFileType("DeLorme GPL", "gpl"));
            list.Add(new SupportedLogFileType("Generic GPX", "gpx"));
            // Blank entry with an empty setting; picking it makes AddTourButton_Click show the
            // "select a log file format" warning.
            list.Add(new SupportedLogFileType("", ""));
            list.Add(new SupportedLogFileType("Alan Map500", "alantrl"));
            list.Add(new SupportedLogFileType("Brauniger IQ Series Barograph", "baroiq"));
            list.Add(new SupportedLogFileType("CarteSurTable", "cst"));
            list.Add(new SupportedLogFileType("Cetus for Palm/OS", "cetus"));
            list.Add(new SupportedLogFileType("CompeGPS", "compegps"));
            list.Add(new SupportedLogFileType("cotoGPS for Palm/OS", "coto"));
            list.Add(new SupportedLogFileType("Data Logger iBlue747", "iblue747"));
            list.Add(new SupportedLogFileType("Dell Axim Navigation System", "axim_gpb"));
            list.Add(new SupportedLogFileType("DeLorme GPL", "gpl"));
            list.Add(new SupportedLogFileType("DeLorme Street Atlas Route", "saroute"));
            list.Add(new SupportedLogFileType("Destinator TrackLogs", "destinator_trl"));
            list.Add(new SupportedLogFileType("FAI/IGC Flight Recorder", "igc"));
            list.Add(new SupportedLogFileType("G7ToWin", "g7towin"));
            list.Add(new SupportedLogFileType("Garmin LogBook XML", "glogbook"));
            list.Add(new SupportedLogFileType("Garmin MapSource MPS", "mapsource"));
            list.Add(new SupportedLogFileType("Garmin MapSource TXT", "garmin_txt"));
            list.Add(new SupportedLogFileType("Garmin PCX5", "pcx"));
            list.Add(new SupportedLogFileType("Garmin Serial/USB Protocol", "garmin"));
            list.Add(new SupportedLogFileType("Garmin Training Center XML", "gtrnctr"));
            list.Add(new SupportedLogFileType("Geogrid-Viewer ASCII Overlay", "ggv_ovl"));
            list.Add(new SupportedLogFileType("Geogrid-Viewer Tracklogs", "ggv_log"));
            list.Add(new SupportedLogFileType("GlobalSat DG-100/BT-335", "dg-100"));
            list.Add(new SupportedLogFileType("Google Earth", "kml"));
            list.Add(new SupportedLogFileType("Google Maps", "google"));
            list.Add(new SupportedLogFileType("Google Navigator Tracklines", "gnav_trl"));
            list.Add(new SupportedLogFileType("GoPal GPS", "gopal"));
            list.Add(new SupportedLogFileType("GPS TrackMaker", "gtm"));
            list.Add(new SupportedLogFileType("HikeTech", "hiketech"));
            list.Add(new SupportedLogFileType("Holux M-241 Binary File", "holux"));
            list.Add(new SupportedLogFileType("Holux M-241 Download", "m241"));
            list.Add(new SupportedLogFileType("Humminbird Tracks", "humminbird_ht"));
            list.Add(new SupportedLogFileType("Humminbird Waypoints and Routes", "humminbird"));
            list.Add(new SupportedLogFileType("IGN Rando", "ignrando"));
            list.Add(new SupportedLogFileType("IGO8", "igo8"));
            list.Add(new SupportedLogFileType("Jelbert GeoTagger", "jtr"));
            list.Add(new SupportedLogFileType("Kartex 5", "ktf2"));
            list.Add(new SupportedLogFileType("Kompass Track", "kompass_tk"));
            list.Add(new SupportedLogFileType("KuDaTa PsiTrex", "psitrex"));
            list.Add(new SupportedLogFileType("Lowrance USR", "lowranceusr"));
            list.Add(new SupportedLogFileType("Magellan Mapsend", "mapsend"));
            list.Add(new SupportedLogFileType("Magellan Serial Protocol", "magellan"));
            list.Add(new SupportedLogFileType("MagicMaps IK3D", "ik3d"));
            list.Add(new SupportedLogFileType("MapAsia", "mapasia_tr7"));
            list.Add(new SupportedLogFileType("MTK Logger Binary", "mtk-bin"));
            list.Add(new SupportedLogFileType("MTK Logger Download", "mtk"));
            list.Add(new SupportedLogFileType("National Geographic Topo 2.x", "tpo2"));
            list.Add(new SupportedLogFileType("National Geographic Topo 3.x/4.x", "tpo3"));
            list.Add(new SupportedLogFileType("NaviGPS GT-11/BGT-11", "navilink"));
            list.Add(new SupportedLogFileType("Navitel", "navitel_trk"));
            list.Add(new SupportedLogFileType("NMEA 0183 Sentences", "nmea"));
            list.Add(new SupportedLogFileType("OziExplorer", "ozi"));
            list.Add(new SupportedLogFileType("PathAway Database for Palm/OS", "pathaway"));
            list.Add(new SupportedLogFileType("Sportsim", "sportsim"));
            list.Add(new SupportedLogFileType("Suunto Trek Manager SDF", "stmsdf"));
            list.Add(new SupportedLogFileType("Suunto Trek Manager WaypointPlus", "stmwpp"));
            list.Add(new SupportedLogFileType("Swiss Map 25/50/100", "xol"));
            list.Add(new SupportedLogFileType("TrackLogs Digital Mapping", "dmtlog"));
            list.Add(new SupportedLogFileType("Universal CSV", "unicsv"));
            list.Add(new SupportedLogFileType("VidaOne GPS for Pocket PC", "vidaone"));
            list.Add(new SupportedLogFileType("Vito Navigator II", "vitosmt"));
            list.Add(new SupportedLogFileType("Vito SmartMap Tracks", "vitovtt"));
            list.Add(new SupportedLogFileType("Wintec WBT-100/200 Binary", "wbt-bin"));
            list.Add(new SupportedLogFileType("Wintec WBT-100/200 Download", "wbt"));
            list.Add(new SupportedLogFileType("Wintec WBT-201/G-Rays 2", "wbt-tk1"));

            // DisplayMember and ValueMember are looked up by property name, so renaming
            // DisplayName or SettingName must be matched in these strings. SelectedValue then
            // yields the SettingName string that the add handler casts.
            LogFileFormat.DataSource = list;
            LogFileFormat.DisplayMember = "DisplayName";
            LogFileFormat.ValueMember = "SettingName";            
        }

        public void ShowTours() {
            // Nothing to do here
        }

        /// <summary>
        /// The open dialog is shared by all three browse buttons, so each handler sets its own
        /// Filter before showing it; only this first slot also offers .gdb files.
        /// </summary>
        private void LogFileBrowseButton1_Click(object sender, EventArgs e) {
            OpenLogFileDialog.Filter = "GPX and Mapsource Files (*.gpx;*.gdb)|*.gpx;*.gdb|All Files (*.*)|*.*";
            if (OpenLogFileDialog.ShowDialog() == DialogResult.OK) {
                TourLogFile1.Text = OpenLogFileDialog.FileName;
            }
        }

        /// <summary>
        /// Validation runs in order, name, then at least one log file, then format, and stops at
        /// the first failure with a warning. Any of the three file slots may be empty as long as
        /// one is filled.
        /// </summary>
        private void AddTourButton_Click(object sender, EventArgs e) {
            string parsedfileformat = (string) LogFileFormat.SelectedValue;

            // Check required fields
            if (PlayerName.Text.Length == 0) {
                MessageBox.Show("Please enter a player name", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (TourLogFile1.Text.Length == 0 && TourLogFile2.Text.Length == 0 && TourLogFile3.Text.Length == 0) {
                MessageBox.Show("Please select a log file", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (parsedfileformat.Length == 0) {
                MessageBox.Show("Please select a log file format", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A merge failure returns before Busy(), so nothing needs undoing; MergedLogFile may
            // still hold the path from an earlier tour in that case.
            try {
                GPSBabel.GPSBabel gpsBabel = new GPSBabel.GPSBabel();
                MergedLogFile = gpsBabel.CreateMergedLogFile(TourLogFile1.Text, TourLogFile2.Text, TourLogFile3.Text, parsedfileformat);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The form goes busy only after a merged file exists, so each path out of the busy
            // state also deletes that file.
            Busy();

            // AddTour takes the completion delegate and reports back through AddTourCompleted. If
            // the call itself throws, the callback won't run for this attempt, so this catch
            // undoes Busy() and removes the merged file itself.
            try {
                Engine.Engine.Instance.AddTour(PlayerName.Text, PlayerContactInfo.Text,
                    MergedLogFile, parsedfileformat,
                    Program.Config.SmallSegmentDistanceThreshold, Program.Config.SmallSegmentTimeThreshold, Program.Config.LargeSegmentDistanceThreshold,
                    new Engine.Engine.AddTourCompleted(AddTourCompleted));
            }
            catch(Exception ex) {
                NotBusy();
                File.Delete(MergedLogFile);
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The engine can call this from another thread. Controls may only be touched on the UI
        /// thread, so the call is re-posted through Invoke and the early return stops the body from
        /// running twice.
        /// </summary>
        public void AddTourCompleted(bool error) {
            if (InvokeRequired) {
                this.Invoke(new VoidBoolDelegate(this.AddTourCompleted), new object[] {error});
                return;
            }

            NotBusy();
            // The merged file is removed on both success and error. The form is cleared only on
            // success, so after an error the user can correct the inputs and submit again.
            File.Delete(MergedLogFile);
            if (!error) {
                ClearAddTourForm();
            }
        }

        /// <summary>
        /// Disabling the group blocks a second submit while a tour is processed. The cast requires
        /// this form to be shown as an MDI child of MainForm.
        /// </summary>
        private void Busy() {
            AddTourGroup.Enabled = false;
            ProgressBar.Enabled = true;
            ProgressBar.Visible = true;
            ((MainForm) MdiParent).Busy();
        }

        /// <summary>
        /// Undoes Busy() in reverse order, releasing the parent first and re-enabling the input
        /// group last.
        /// </summary>
        private void NotBusy() {
            ((MainForm)MdiParent).NotBusy();
            ProgressBar.Visible = false;
            ProgressBar.Enabled = false;
            AddTourGroup.Enabled = true;
        }

        private void LogFileBrowseButton2_Click(object sender, EventArgs e) {
            OpenLogFileDialog.Filter = "GPX File (*.gpx)|*.gpx|All Files (*.*)|*.*";
            if (OpenLogFileDialog.ShowDialog() == DialogResult.OK) {
                TourLogFile2.Text = OpenLogFileDialog.FileName;
            }
        }

        private void LogFileBrowseButton3_Click(object sender, EventArgs e) {
            OpenLogFileDialog.Filter = "GPX File (*.gpx)|*.gpx|All Files (*.*)|*.*";
            if (OpenLogFileDialog.ShowDialog() == DialogResult.OK) {
                TourLogFile3.Text = OpenLogFileDialog.FileName;
            }
        }

        private void ClearButton_Click(object sender, System.EventArgs e) {
            ClearAddTourForm();
        }

        /// <summary>
        /// Resets only the text fields; the chosen log format is kept for the next tour.
        /// </summary>
        private void ClearAddTourForm() {
            PlayerName.Text = "";
            PlayerContactInfo.Text = "";
            TourLogFile1.Text = "";
            TourLogFile2.Text = "";
            TourLogFile3.Text = "";
        }

        /// <summary>
        /// The using block disposes the modal dialog once ShowDialog returns; its result is not
        /// read.
        /// </summary>
        private void AdvancedButton_Click(object sender, EventArgs e) {
            using(ToursAdvanced toursAdvanced = new ToursAdvanced()) {
                toursAdvanced.ShowDialog();
            }
        }

        /// <summary>
        /// Matches AddTourCompleted's signature so Invoke can re-dispatch it to the UI thread.
        /// </summary>
        private delegate void VoidBoolDelegate(bool error);
    }
}
