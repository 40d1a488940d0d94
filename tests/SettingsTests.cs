/*
 * Holds assembly-wide test settings and a check of the advanced tour settings dialog. Tests run
 * one at a time, because the singletons, Program.Config and the saved configuration are shared.
 * Before any test, the fixture starts a short delay to create the process's first timer.
 * SettingsTests fills the dialog's controls by name and reads back what OK saved.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using ElteLin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: AssemblyFixture(typeof(ElteLin.Tests.TimerFixture))]

namespace ElteLin.Tests
{
    /// <summary>
    /// Mono aborts at exit when the runner's last work item makes the process's first timer while
    /// it shuts down, so a timer is made before the tests.
    /// </summary>
    public class TimerFixture
    {
        public TimerFixture()
        {
            Task.Delay(1).Wait();
        }
    }

    public class SettingsTests
    {
        private static Control Find(Form form, string name)
        {
            // The search covers nested controls, and a name that matches nothing throws on [0].
            return form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AdvancedOkSavesThresholdsAndDefaultsRestoreThem()
        {
            // A fresh configuration gives the dialog known values to start from.
            Program.Config = new Configuration.Configuration();
            using (ToursAdvanced dialog = new ToursAdvanced())
            {
                dialog.Show();
                ((NumericUpDown)Find(dialog, "SmallSegmentDistance")).Value = 5.5m;
                ((NumericUpDown)Find(dialog, "SmallSegmentTime")).Value = 7;
                ((NumericUpDown)Find(dialog, "LargeSegmentDistance")).Value = 250;
                ((Button)Find(dialog, "OKButton")).PerformClick();
            }
            Configuration.Configuration saved = Configuration.Configuration.Deserialize();
            Assert.Equal(5.5, saved.SmallSegmentDistanceThreshold);
            Assert.Equal(7, saved.SmallSegmentTimeThreshold);
            Assert.Equal(250, saved.LargeSegmentDistanceThreshold);

            // Defaults only fill the dialog: Cancel keeps what was saved, OK saves them.
            using (ToursAdvanced dialog = new ToursAdvanced())
            {
                dialog.Show();
                ((Button)Find(dialog, "DefaultsButton")).PerformClick();
                // Program.Config still holds 5.5 from the first OK, so Defaults only changes the
                // dialog, and the second OK then saves the defaults 2, 2 and 100.
                Assert.Equal(5.5, Program.Config.SmallSegmentDistanceThreshold);
                ((Button)Find(dialog, "OKButton")).PerformClick();
            }
            saved = Configuration.Configuration.Deserialize();
            Assert.Equal(2, saved.SmallSegmentDistanceThreshold);
            Assert.Equal(2, saved.SmallSegmentTimeThreshold);
            Assert.Equal(100, saved.LargeSegmentDistanceThreshold);
        }
    }
}
