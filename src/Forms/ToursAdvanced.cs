namespace ElteLin.Forms {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Edits the thresholds of Program.Config that Tours hands to the engine. Only OK changes and
    /// saves them.
    /// </summary>
    public partial class ToursAdvanced : Form {
        public ToursAdvanced() {
            InitializeComponent();
            ShowSettings(Program.Config);
        }

        private void ShowSettings(Configuration.Configuration Config) {
            SmallSegmentDistance.Value = (decimal) Config.SmallSegmentDistanceThreshold;
            SmallSegmentTime.Value = Config.SmallSegmentTimeThreshold;
            LargeSegmentDistance.Value = (decimal) Config.LargeSegmentDistanceThreshold;
        }

        private void DefaultsButton_Click(object sender, EventArgs e) {
            // The defaults fill the form only, so Cancel still keeps the settings as they were.
            Configuration.Configuration defaults = new Configuration.Configuration();
            defaults.UseDefaults();
            ShowSettings(defaults);
        }

        private void OKButton_Click(object sender, EventArgs e) {
            Program.Config.SmallSegmentDistanceThreshold = (double) SmallSegmentDistance.Value;
            Program.Config.SmallSegmentTimeThreshold = (long) SmallSegmentTime.Value;
            Program.Config.LargeSegmentDistanceThreshold = (double) LargeSegmentDistance.Value;
            Configuration.Configuration.Serialize(Program.Config);
        }
    }
}
