using System;
using System.Windows.Forms;

namespace Debbuger
{
    /// <summary>
    /// Класс содержит описание и методы формы "Идентификация"
    /// Спрашивает ID терминала - код, по которому сервер знает этот ТСД
    /// </summary>
    public partial class Identity : Form
    {
        public Identity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Запоминаем ID терминала, SocketC отправляет его с каждым запросом
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            main.IDDevice = textBoxID.Text;
        }
    }
}
