/*
 * Drives the emulator end to end against a local TsdServer. Each test gets a new instance: the
 * field initializers start the server on a free loopback port and create Form1, and the
 * constructor points Settings.Default at that port before the form is shown. Helpers then open the
 * emulator through the menu, pick a screen and scan or click, and the assertions read controls
 * filled from the server's replies. SocketC's socket and Settings.Default are static and shared
 * between tests, so Dispose resets both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Debbuger.Properties;
using Xunit;

namespace Debbuger.Tests
{
    /// <summary>
    /// Работа с экранами через стенд-ин сервера ТСД, от меню Form1 до заполненных контролов
    /// </summary>
    public class ServerJobsTests : IDisposable
    {
        /// <summary>
        /// The saved address is kept here before the constructor overwrites it, so that Dispose can
        /// put it back for whatever runs next.
        /// </summary>
        readonly string ip = Settings.Default.IP, port = Settings.Default.Port;
        /// <summary>
        /// Start reloads tsd.txt and clears counts and pending barcodes, so every test begins from
        /// the same data. Port 0 lets the system pick a free port, which the constructor reads back
        /// from LocalEndpoint.
        /// </summary>
        TcpListener server = TsdServer.Server.Start(0);
        readonly Form1 form = new Form1();
        List<string> shown; // тексты модальных окон при открытии эмулятора

        public ServerJobsTests()
        {
            Settings.Default.IP = "127.0.0.1";
            Settings.Default.Port = ((IPEndPoint)server.LocalEndpoint).Port.ToString();
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // SocketC reconnects only when its socket is null, so without this the next test would
            // keep using this test's connection instead of connecting to its own server.
            SocketC.CloseSocket();
            server.Stop();
            Settings.Default.IP = ip;
            Settings.Default.Port = port;
        }

        /// <summary>Сервис → Эмулятор ТСД, ID терминала T1; возвращает список операций</summary>
        ListBox OpenEmulator(params Action<Form>[] more)
        {
            // The answer to the ID dialog is placed ahead of any extra handlers the caller passes.
            using (Modals m = new Modals(new[] { Modals.Press("OK", "T1") }.Concat(more).ToArray()))
            {
                shown = m.Texts;
                Ui.Menu(form, "Эмулятор ТСД").PerformClick();
            }
            // Single throws unless exactly one main child window is open.
            return Ui.Find<ListBox>(form.MdiChildren.OfType<main>().Single(), "listBox1");
        }

        WorkForm OpenScreen(int index)
        {
            ListBox list = OpenEmulator();
            list.SelectedIndex = index;
            // Index 0 is "Приемка товара" and 1 is "Инвентаризация". The test expects Return on
            // the list to open that screen as the only WorkForm child.
            Ui.Key(list, Keys.Return);
            return form.MdiChildren.OfType<WorkForm>().Single();
        }

        void Scan(WorkForm w, string barcode, string button = "buttonEventScan")
        {
            Ui.Find<TextBox>(w, "textBoxWithBarCode").Text = barcode;
            Ui.Find<Button>(w, button).PerformClick();
        }

        [Fact]
        public void ScreenListFillsMainList()
        {
            // The order is that of the [form] sections in tsd.txt, which the server keeps in
            // FormNames and returns unchanged for GetListOfForms.
            Assert.Equal(new[] { "Приемка товара", "Инвентаризация" }, OpenEmulator().Items.Cast<string>());
        }

        [Fact]
        public void ChosenScreenIsBuiltAndFilledByLoad()
        {
            WorkForm w = OpenScreen(0);
            Assert.Equal("Приемка товара", w.Text);
            foreach (string name in new[] { "txtCount", "txtName", "cmbStore", "ScanBtn", "btnClear", "REPORT" })
                Assert.NotNull(Ui.Find<Control>(w, name));
            // The server builds this text from the fourth request line, so it shows that the ID
            // typed in the ID dialog reaches every request.
            Assert.Equal("Терминал T1", Ui.Find<Label>(w, "lblInfo").Text);
            Assert.True(Ui.Find<CheckBox>(w, "chkActive").Checked);
            Assert.Equal(DateTime.Today, Ui.Find<DateTimePicker>(w, "dtpDate").Value);
            Assert.Empty(Ui.Find<ListBox>(w, "lstLog").Items);
        }

        [Fact]
        public void KnownBarcodeIsCounted()
        {
            WorkForm w = OpenScreen(0);
            Scan(w, "4600000000017");
            // The server counts per barcode: the first scan gives 1 and the second gives 2. Each
            // reply adds one lstLog line, so the log ends up with two entries.
            Scan(w, "4600000000017");
            Assert.Equal("Молоко 1 л", Ui.Find<Label>(w, "lblInfo").Text);
            Assert.Equal("2", Ui.Find<TextBox>(w, "txtCount").Text);
            Assert.Equal(new[] { "Молоко 1 л - 1", "Молоко 1 л - 2" }, Ui.Find<ListBox>(w, "lstLog").Items.Cast<string>());
        }

        [Fact]
        public void UnknownBarcodeIsAddedOnYes()
        {
            WorkForm w = OpenScreen(0);
            // When the answer to the question arrives, the server names the new item from the
            // txtName field of that request, or falls back to the barcode if the field is missing.
            Ui.Find<TextBox>(w, "txtName").Text = "Кефир";
            using (Modals m = new Modals(Modals.Result(DialogResult.Yes)))
            {
                // Trace: 777 is not in goods, so the server records it as pending for T1 and asks
                // the question. The Yes answer comes back as DoQueryBox 1, and the server then
                // adds "Кефир" and counts it as 1.
                Scan(w, "777");
                Assert.Equal(new[] { "Товар 777 не найден. Добавить?" }, m.Texts);
            }
            Assert.Equal("Кефир", Ui.Find<Label>(w, "lblInfo").Text);
            Assert.Equal("1", Ui.Find<TextBox>(w, "txtCount").Text);
        }

        [Fact]
        public void ScanButtonSendsBarcodeAsScan()
        {
            WorkForm w = OpenScreen(0);
            Scan(w, "4600000000024", "ScanBtn");
            Assert.Equal("Хлеб белый", Ui.Find<Label>(w, "lblInfo").Text);
        }

        [Fact]
        public void ClearButtonEmptiesList()
        {
            WorkForm w = OpenScreen(0);
            Scan(w, "4600000000017");
            // The server's btnClear clears all counts and replies with an empty lstLog and
            // txtCount 0.
            Ui.Find<Button>(w, "btnClear").PerformClick();
            Assert.Empty(Ui.Find<ListBox>(w, "lstLog").Items);
            Assert.Equal("0", Ui.Find<TextBox>(w, "txtCount").Text);
        }

        [Fact]
        public void ReportOpensWithCountedRows()
        {
            WorkForm w = OpenScreen(1);
            Scan(w, "4600000000031");
            Ui.Find<Button>(w, "REPORT").PerformClick();
            Report r = form.MdiChildren.OfType<Report>().Single();
            DataTable t = (DataTable)Ui.Find<DataGridView>(r, "dataGridView1").DataSource;
            // Every value arrives as text in the reply, so the count is compared as "1", and the
            // column names come from the header line the server sends first.
            Assert.Equal(new object[] { "4600000000031", "Сахар 1 кг", "1" }, t.Rows.Cast<DataRow>().Single().ItemArray);
            Assert.Equal("Количество", t.Columns[2].ColumnName);
        }

        [Fact]
        public void EnterInComboBoxFillsItems()
        {
            ComboBox c = Ui.Find<ComboBox>(OpenScreen(0), "cmbStore");
            Ui.Key(c, Keys.Return);
            Assert.Equal(new[] { "Склад 1", "Склад 2", "Магазин" }, c.Items.Cast<string>());
        }

        [Fact]
        public void StoppedServerGivesRetryPromptAndRetryReconnects()
        {
            int p = ((IPEndPoint)server.LocalEndpoint).Port;
            // Stopping the listener makes the first request fail. The extra handler then restarts
            // the server on the same port and answers Yes. Because SocketC closes its socket on
            // any failure, the retry opens a new connection.
            server.Stop();
            ListBox list = OpenEmulator(f => { server = TsdServer.Server.Start(p); f.DialogResult = DialogResult.Yes; });
            const string prompt = " Не удалось получить список форм, попробовать еще раз?";
            // shown[0] is the text of the ID dialog and shown[1] is the retry question.
            Assert.EndsWith(prompt, shown[1]);
            Assert.NotEqual(prompt, shown[1]); // перед вопросом - причина из ErrInfo
            Assert.Equal(new[] { "Приемка товара", "Инвентаризация" }, list.Items.Cast<string>());
        }

        [Fact]
        public void ErrorReplyGivesFalseWithItsTextAndNextCallReplacesReceive()
        {
            OpenEmulator(); // Form1 задает SocketC адрес и таймаут из настроек
            string key = "empty", err = "";
            // Receive is prefilled with 150 lines. The failing call returns before assigning it,
            // and the successful call replaces it with a new array holding only the reply lines,
            // so the two names remain and none of the 150.
            string[] lines = Enumerable.Repeat("старое", 150).ToArray();
            Assert.False(SocketC.SendGetData("GetForm", "Нет такой", ref key, ref err, null, ref lines));
            // err holds "Форма не найдена:|Нет такой" once SendGetData has cut off the "ERROR;"
            // prefix. PrepareErrorText turns '|' into a line break, and Trim removes the appended
            // space.
            Assert.Equal("Форма не найдена:" + Environment.NewLine + "Нет такой", SocketC.PrepareErrorText(err + " "));
            Assert.True(SocketC.SendGetData("GetListOfForms", "empty", ref key, ref err, null, ref lines));
            Assert.Equal(new[] { "Приемка товара", "Инвентаризация" }, lines);
        }

        [Fact]
        public void LayoutColourFontAndReplyDateRules()
        {
            WorkForm w = OpenScreen(0);
            Label info = Ui.Find<Label>(w, "lblInfo");
            Assert.Equal(Color.FromArgb(0, 0, 160).ToArgb(), info.ForeColor.ToArgb());
            Assert.True(info.Font.Bold && info.Font.Size == 10);
            TextBox count = Ui.Find<TextBox>(w, "txtCount");
            Assert.False(count.Enabled);
            Assert.Equal(12, count.Font.Size);
            Assert.Equal(w.Font, Ui.Find<Button>(w, "btnClear").Font);
            // Each string breaks the r/g/b form in one way: two parts, an empty part, a value over
            // 255, or letters. All of them are expected to give ActiveBorder.
            foreach (string bad in new[] { "255/128", "/1/2", "300/0/0", "a/b/c" })
                Assert.Equal(SystemColors.ActiveBorder, w.GetColor(bad));

            // UpdateCont is not public, so it is called through reflection with reply lines and an
            // event name, without going through the server.
            var update = typeof(WorkForm).GetMethod("UpdateCont", BindingFlags.NonPublic | BindingFlags.Instance);
            update.Invoke(w, new object[] { new[] { "dtpDate;05.03.2026" }, "Load" });
            Assert.Equal(new DateTime(2026, 3, 5), Ui.Find<DateTimePicker>(w, "dtpDate").Value);
            using (Modals m = new Modals(Modals.Result(DialogResult.OK)))
            {
                // 31.02 is not a real date. The test expects a single error box and that the
                // following lblInfo line is still applied, so a bad date must not stop the rest of
                // the reply.
                update.Invoke(w, new object[] { new[] { "dtpDate;31.02.2026", "lblInfo;дальше" }, "Load" });
                Assert.Equal(new[] { "Ошибка преобразования даты" }, m.Texts);
            }
            Assert.Equal("дальше", info.Text);
        }
    }
}
