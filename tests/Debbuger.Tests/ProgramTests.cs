/*
 * Checks Form1 as the main window: it is an MDI container whose first menu item is "Сервис" with
 * these three entries in this order, and choosing "Выход" ends a running message loop and disposes
 * the form.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Debbuger.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainWindowIsMdiContainerWithServiceMenu()
        {
            using (Form1 f = new Form1())
            {
                Assert.True(f.IsMdiContainer);
                ToolStripMenuItem service = (ToolStripMenuItem)f.MainMenuStrip.Items[0];
                Assert.Equal("Сервис", service.Text);
                Assert.Equal(new[] { "Настройки", "Эмулятор ТСД", "Выход" }, service.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void ExitEndsMessageLoop()
        {
            Form1 f = new Form1();
            Timer t = new Timer { Interval = 100 };
            // The timer ticks only after Application.Run has started the loop, so the exit click
            // happens inside a live loop; Run returns only once the form has closed, which is why
            // IsDisposed can be checked right after it.
            t.Tick += (s, e) => { t.Stop(); Ui.Menu(f, "Выход").PerformClick(); };
            t.Start();
            Application.Run(f);
            Assert.True(f.IsDisposed);
        }
    }
}
