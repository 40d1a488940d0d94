/*
 * Opens the main window, checks that it holds exactly one Tours child and that it is visible, and
 * checks that Busy disables the main menu until NotBusy enables it again.
 */
using System.Linq;
using ElteLin.Forms;
using Xunit;

namespace ElteLin.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowShowsToursAndWaitsWhileBusy()
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                Tours tours = main.MdiChildren.OfType<Tours>().Single();
                Assert.True(tours.Visible);

                main.Busy();
                Assert.False(main.MainMenuStrip.Enabled);
                main.NotBusy();
                Assert.True(main.MainMenuStrip.Enabled);
            }
        }
    }
}
