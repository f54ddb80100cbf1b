using System;
using System.Windows.Forms;

namespace Debbuger
{
    /// <summary>
    /// Класс содержит описание и методы формы "Настройки"
    /// Здесь задаются адрес сервера ТСД, таймаут и размеры формы эмулятора
    /// </summary>
    public partial class Set : Form
    {
        public Set()
        {
            InitializeComponent();
        }

        /// <summary>
        /// При открытии показываем текущие настройки
        /// </summary>
        private void Set_Load(object sender, EventArgs e)
        {
            textBoxIP.Text = Properties.Settings.Default.IP;
            textBoxPort.Text = Properties.Settings.Default.Port;
            textBoxTimeOut.Text = Properties.Settings.Default.TimeOut;
            textBoxWidthForm.Text = Properties.Settings.Default.WidthForm;
            textBoxHightForm.Text = Properties.Settings.Default.HightForm;
        }

        /// <summary>
        /// Записываем все пять настроек и сохраняем их
        /// (под Mono не присвоенная перед Save() настройка сохраняется пустой)
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.IP = textBoxIP.Text;
            Properties.Settings.Default.Port = textBoxPort.Text;
            Properties.Settings.Default.TimeOut = textBoxTimeOut.Text;
            Properties.Settings.Default.WidthForm = textBoxWidthForm.Text;
            Properties.Settings.Default.HightForm = textBoxHightForm.Text;
            Properties.Settings.Default.Save();
        }
    }
}
