using System;
using System.Drawing;
using System.Windows.Forms;

namespace Debbuger
{
    /// <summary>
    /// Класс содержит описание и методы формы "Форма 1"
    /// Основная форма приложения (родительская)
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Нужно, чтобы привязаваемые к этому окну документы 
        /// знали из какого они окна открыты
        /// </summary>
        private void настройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set cc = new Set();
            cc.MdiParent = this;
            cc.Show();
        }

        /// <summary>
        /// Убиваем приложение при закрытии
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Под Mono Application.Exit() снова вызывает FormClosing, поэтому
            // из самого Application.Exit() повторно его не вызываем
            if (e.CloseReason != CloseReason.ApplicationExitCall)
            {
                Application.Exit();    
            }
        }        

        private void выходToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        private void отладкаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SocketC.IP = Debbuger.Properties.Settings.Default.IP;
            // This address is the value that means the settings were never saved, and the emulator
            // is not opened until they are.
            if (SocketC.IP == "000.000.000.000")
            {
                MessageBox.Show("Не установлены настройки");    
                return;
            }

            SocketC.Port = Debbuger.Properties.Settings.Default.Port;
            // TimeOut holds a count that gets six zeros appended, so "5" becomes 5000000. A value
            // of 2148 or more gives 2148000000, which is past Int32.MaxValue, and Convert.ToInt32
            // throws.
            SocketC.TimeOut_Read = Convert.ToInt32(Debbuger.Properties.Settings.Default.TimeOut + "000000");

            Identity K = new Identity();
            K.Location = new Point(Location.X+this.Width/2-K.Width/2,Location.Y+this.Height/2-K.Height/2);
            K.StartPosition = FormStartPosition.Manual;
            K.ShowDialog();

            if (K.DialogResult == DialogResult.No)
            {
                K.Dispose();
                K = null;
                return;
            }
            
            K.Dispose();
            K = null;
					
            main S = new main();
            S.MdiParent = this;
            // Report forms use Ssil as their MDI parent, and it is assigned only here.
            Ssil = this;
            S.Show();

        }

    }
}
