/*
 * Drives Form1's menu to open the settings and emulator windows and checks how they read and write
 * the application settings. Each test gets a fresh shown form. The IP and port are recorded first
 * and written back and saved in Dispose, so a test's edits don't outlive it.
 */
using System;
using System.Windows.Forms;
using Debbuger.Properties;
using Xunit;

namespace Debbuger.Tests
{
    /// <summary>
    /// Окна Настройки и Идентификация через меню Form1; настройки после теста возвращаются
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so these hold the values from before that test's
        /// changes.
        /// </summary>
        readonly string ip = Settings.Default.IP, port = Settings.Default.Port;
        readonly Form1 form = new Form1();

        public SettingsTests() { form.Show(); }

        public void Dispose()
        {
            form.Dispose();
            Settings.Default.IP = ip;
            Settings.Default.Port = port;
            Settings.Default.Save();
        }

        [Fact]
        public void SettingsWindowSavesChangedIp()
        {
            Ui.Menu(form, "Настройки").PerformClick();
            // Exactly one MDI child must be open, and it must be a Set window.
            Set set = Assert.IsType<Set>(Assert.Single(form.MdiChildren));
            TextBox box = Ui.Find<TextBox>(set, "textBoxIP");
            Assert.Equal(Settings.Default.IP, box.Text);
            box.Text = "10.1.2.3";
            Ui.Find<Button>(set, "buttonSave").PerformClick();
            Assert.Equal("10.1.2.3", Settings.Default.IP);
        }

        [Fact]
        public void EmulatorRefusesWithoutSettings()
        {
            Settings.Default.IP = "000.000.000.000";
            // The OK result closes the message box so the click handler can return.
            using (Modals m = new Modals(Modals.Result(DialogResult.OK)))
            {
                Ui.Menu(form, "Эмулятор ТСД").PerformClick();
                Assert.Equal(new[] { "Не установлены настройки" }, m.Texts);
            }
            Assert.Empty(form.MdiChildren);
        }

        [Fact]
        public void CancelInIdentityOpensNoEmulator()
        {
            Settings.Default.IP = "127.0.0.1";
            using (Modals m = new Modals(Modals.Press("Отмена")))
            {
                Ui.Menu(form, "Эмулятор ТСД").PerformClick();
                // The caption is recorded here because this dialog is not a message box.
                Assert.Equal(new[] { "Идентификация" }, m.Texts);
            }
            Assert.Empty(form.MdiChildren);
        }
    }
}
