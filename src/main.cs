/*
 * Shows a list of server-side form names and opens the chosen one as a work form. On load the
 * window is sized from the user settings, and SocketC.SendGetData("GetListOfForms") fills the list
 * box, re-asking the user for each retry after a failure. Pressing Enter or clicking the list
 * calls GoToWorkForm, which requests "GetForm" for the selected name. It parses each returned line
 * into a row of the shared static TableWithCodes and, if any rows arrive, shows a WorkForm inside
 * the MDI parent Form1.Ssil. Closing the window closes the socket through CloseConnection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Debbuger
{
    public partial class main : Form
    {
        /// <summary>
        /// Window size in pixels, read from the settings in main_Load; internal static, so one
        /// value is shared by every main instance.
        /// </summary>
        internal static int HeightForm = 0;
        internal static int WidthForm = 0;
        internal static string CodeOfProgamm = "";
        internal static bool LegalCode = false;
        internal static int CounOfPermitIvents = 0;
        internal static string IDDevice = "";
        /// <summary>
        /// Two-column table (a string "set" and a bool "set1"), rebuilt each time a main is
        /// constructed.
        /// </summary>
        internal static DataTable TableOfSettings = null;
        /// <summary>
        /// Control descriptions for the current form, one row per control. GoToWorkForm clears and
        /// refills it, and CreateControls reads it.
        /// </summary>
        internal static DataTable TableWithCodes = null;

        internal static bool PermanentConnection = false;
        /// <summary>
        /// Name of the form last picked in the list, set by GoToWorkForm before it requests that
        /// form.
        /// </summary>
        internal static string CurrentForm = "";
        
        
        public main()
        {
            InitializeComponent();
            // Both tables are built here so their columns exist before main_Load or a list
            // selection can fill them.
            TableOfSettings = new DataTable();
            TableOfSettings.TableName = "TableOfSettings";
            TableOfSettings.Columns.Add(new DataColumn("set", typeof(string)));
            TableOfSettings.Columns.Add(new DataColumn("set1", typeof(bool)));
            // Column order matters, because GoToWorkForm fills rows by index. Index 0 is the type,
            // 1 the name, 2 the height, 3 the width, 4 the top, 5 the left and 6 the text.
            TableWithCodes = new DataTable();
            TableWithCodes.Columns.Add(new DataColumn("TypeElement", typeof(string)));
            TableWithCodes.Columns.Add(new DataColumn("NameElement", typeof(string)));
            TableWithCodes.Columns.Add(new DataColumn("HeightElement", typeof(string)));
            TableWithCodes.Columns.Add(new DataColumn("WightElement", typeof(string)));
            TableWithCodes.Columns.Add(new DataColumn("TopElement", typeof(string)));
            TableWithCodes.Columns.Add(new DataColumn("LeftElement", typeof(string)));
            TableWithCodes.Columns.Add(new DataColumn("TextElement", typeof(string)));
            TableWithCodes.Columns.Add(new DataColumn("EnabledElement", typeof(string)));
            TableWithCodes.Columns.Add(new DataColumn("VisibleElement", typeof(string)));
            TableWithCodes.Columns.Add(new DataColumn("FontElement", typeof(string)));
            TableWithCodes.Columns.Add(new DataColumn("TextColor", typeof(string)));
        }

        private void main_Load(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws FormatException if a stored setting is not numeric. With the
            // defaults "240" and "320", the window becomes 240 wide and 310 high, and the list box
            // 230 wide and 290 high.
            WidthForm = Convert.ToInt32(Properties.Settings.Default.WidthForm);
            HeightForm = Convert.ToInt32(Properties.Settings.Default.HightForm);
           
            this.Height =HeightForm-10;
            this.Width = WidthForm;
            listBox1.Height = this.Height-20;
            listBox1.Width = WidthForm-10;
            
            
            string res = "Пусто";
            string TxtMsg = "";
            // The call fills this array by reference; unused slots stay null and are skipped
            // below.
            string[] ids = new string[150];
           
            if (SocketC.SendGetData("GetListOfForms", "empty", ref res, ref TxtMsg, null,ref ids))
            {
               
                    foreach (string id in ids)
                    {
                        if (id != null)
                        {
                            listBox1.Items.Add(id);
                    }

                }
                if (listBox1.Items.Count > 0)
                {
                    // Selecting the first item lets Enter open a form at once without a prior
                    // click.
                    listBox1.SelectedIndex = 0;
                }
            }
            else
            {
             // Retry loop: each Yes repeats the request, and a further failure asks again. Success
             // sets go and ends the loop. No closes the connection and leaves the list empty.
             DialogResult dr = MessageBox.Show(TxtMsg + " Не удалось получить список форм, попробовать еще раз?", "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
             bool go = false;
             while (!go)
             {
                 if (dr == DialogResult.Yes)
                 {
                     if (SocketC.SendGetData("GetListOfForms", "empty", ref res, ref TxtMsg, null, ref ids))
                     {

                         foreach (string id in ids)
                         {
                             if (id != null)
                             {
                                 listBox1.Items.Add(id);
                             }

                         }
                         if (listBox1.Items.Count > 0)
                         {
                             listBox1.SelectedIndex = 0;
                         }
                         go = true;
                     }
                     else
                     {
                         dr = MessageBox.Show(TxtMsg + " Не удалось получить список форм, попробовать еще раз?", "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                     }
                 }
                 else
                 {
                    // The form stays open after this with an empty list.
                    CloseConnection();
                    break;
                 }

             }
            }
            
        }
       

        private void CloseConnection()
        {
            
            SocketC.CloseSocket();
        }

        
        /// <summary>
        /// Закрываем форму и разрываем соеденение с сервером
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void main_Closing_1(object sender, CancelEventArgs e)
        {
            CloseConnection();
        }
        /// <summary>
        /// Создаем форму
        /// </summary>
        private void GoToWorkForm()
        {
            // SelectedIndex is -1 when the list is empty or nothing is selected, so there is
            // nothing to open.
            int ind = listBox1.SelectedIndex;
            if(ind == -1)
            {
                return;
            }
            string res="empty";
            string TxtMsg="";
           string[] ids=new string[100];
            
            CurrentForm = listBox1.Items[ind].ToString();
           // Rows from a previously opened form are removed before the new reply is parsed, so the
           // two forms never mix.
           TableWithCodes.Clear();
                if (SocketC.SendGetData("GetForm", CurrentForm, ref res, ref TxtMsg, null, ref ids))
                {
                    foreach (string id in ids)
                    {
                        if (id != null)
                        {
                            DataRow dr = TableWithCodes.NewRow();

                            // Each non-null line must hold at least eleven ';'-separated fields,
                            // and any extra fields are ignored. For example,
                            // "button;butEnter;30;100;10;5;OK;..." gives a button named butEnter
                            // that is 30 high, 100 wide, at top 10 and left 5, with the text OK.
                            string[] from = id.Split(';');
                            dr[0] = from[0];
                            dr[1] = from[1];
                            dr[2] = from[2];
                            dr[3] = from[3];
                            dr[4] = from[4];
                            dr[5] = from[5];
                            dr[6] = from[6];
                            dr[7] = from[7];
                            dr[8] = from[8];
                            dr[9] = from[9];
                            dr[10] = from[10];
                            TableWithCodes.Rows.Add(dr);
                        }
                    }
                    // A reply with no usable lines opens nothing and shows no message.
                    if (TableWithCodes.Rows.Count > 0)
                    {
                        WorkForm wd = new WorkForm();
                        wd.MdiParent = Form1.Ssil;
                        wd.Show();
                    }

                   
                }
                else
                {
                    // On failure only the text returned by SendGetData is shown.
                    MessageBox.Show(TxtMsg);
                }

            

        }

        private void listBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                GoToWorkForm();
            }
        }


        /// <summary>
        /// Adds one control to TestForm per TableWithCodes row. The type match is exact and
        /// case-sensitive, so a row with an unlisted or differently cased type is skipped.
        /// </summary>
        private void CreateControls(Form TestForm)
        {
            Control ctrl;

            string currentTypeElement;
            foreach (DataRow dr in TableWithCodes.Rows)
            {

                currentTypeElement = dr["TypeElement"].ToString();

                switch (currentTypeElement)
                {
                    case "button":
                        ctrl = new Button();
                        // Only buttons get a click handler; the other control types are added
                        // without events.
                        ctrl.Click += new EventHandler(ctrl_Click);
                        break;
                    case "Label":
                        ctrl = new Label();
                        break;
                    case "dateTimePicker":
                        ctrl = new DateTimePicker();
                        break;
                    case "TextBox":
                        ctrl = new TextBox();
                        break;
                    case "checkBox":
                        ctrl = new CheckBox();
                        break;
                    case "comboBox":
                        ctrl = new ComboBox();
                        break;

                    default:
                        ctrl = null;
                        break;

                }
                if (ctrl != null)
                {
                    CreateControlsMain(dr, ctrl);
                    TestForm.Controls.Add(ctrl);
                }
            }
        }

        /// <summary>
        /// Applies the position, size, text and name columns to the control. A non-numeric size or
        /// position string makes Convert.ToInt32 throw.
        /// </summary>
        private void CreateControlsMain(DataRow r, Control ctrl)
        {
            ctrl.Left = Convert.ToInt32(r["LeftElement"]);
            ctrl.Top = Convert.ToInt32(r["TopElement"]);
            ctrl.Width = Convert.ToInt32(r["WightElement"]);
            ctrl.Height = Convert.ToInt32(r["HeightElement"]);
            ctrl.Text = Convert.ToString(r["TextElement"]);
            ctrl.Name = Convert.ToString(r["NameElement"]);
        }

        /// <summary>
        /// The button named butEnter shows the text of a sibling control named txtMain. Any other
        /// button shows its own name and text.
        /// </summary>
        private void ctrl_Click(object sender, EventArgs e)
        {
           
            Button bt = sender as Button;
            if (bt.Name != "butEnter")
            {
                MessageBox.Show("Имя кнопки: " + bt.Name + Environment.NewLine + "Значение: " + bt.Text);

            }
            else
            {
                MessageBox.Show(GetControl(bt.Parent, "txtMain").Text);
            }

        }
        /// <summary>
        /// Searches only the direct children of source, comparing names case-insensitively. It
        /// returns the first match, or null if none matches.
        /// </summary>
        private Control GetControl(Control source, string name)
        {

            foreach (Control c in source.Controls)
            {
                if (c.Name.ToLower() == name.ToLower())
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// MouseClick fires after the click has changed the selection, so the clicked item is the
        /// one opened.
        /// </summary>
        private void listBox1_MouseClick(object sender, MouseEventArgs e)
        {
            GoToWorkForm();
        }
    }
}
