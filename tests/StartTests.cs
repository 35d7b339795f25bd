/*
 * Checks that the main window opens visible as an MDI container, with its three top-level menus in
 * order.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SpectrumStudioMDI.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsItsMenus()
        {
            Ui.Run(() =>
            {
                frmParent Parent = new frmParent();
                Parent.Show();
                // Pumps pending messages so the shown window settles before its state is read.
                Application.DoEvents();
                Assert.True(Parent.Visible && Parent.IsMdiContainer);
                Assert.Equal(new[] { "&File", "Find &Spectrometers", "&Options..." },
                    Parent.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                Parent.Close();
            });
        }
    }
}
