using System;
using System.Windows.Forms;

namespace Debbuger
{
    /// <summary>
    /// Класс содержит описание и методы формы "Отчет"
    /// Показывает таблицу отчета, которую WorkForm собрал из ответа сервера
    /// </summary>
    public partial class Report : Form
    {
        public Report()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Данные отчета лежат в статической таблице WorkForm.TableTask
        /// </summary>
        private void Report_Load(object sender, EventArgs e)
        {
            dataGridView1.DataSource = WorkForm.TableTask;
        }
    }
}
