/*
 * Builds a child form at run time from a template table of control descriptions, then keeps it in
 * a request/response exchange with a server. The constructor walks main.TableWithCodes row by row,
 * creating and styling each control and giving it the template's name, so later code finds
 * controls by name alone. Load, the Scan button, any template button and Return in a combo box all
 * turn the top-level controls into "Name;Value" strings with GetControls and pass them to
 * SocketC.SendGetData. Replies of the form "Name;Value;Visible;Enabled;Focus" are written back
 * onto matching controls by UpdateCont, after an optional yes/no question. A button named REPORT
 * instead loads the reply into the shared TableTask and opens a Report window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Debbuger
{
    /// <summary>
    /// Класс содержит описание и методы динамической дочерней формы
    /// 
    /// Идея: на сервере в БД создается шаблон внешнего вида формы
    /// Клиент читает по порядку элементы этого шаблона (описание) 
    /// и сразу же создает их в рантайм
    /// В дальнейшем, при работе с формой, нет прямой связи между элементами
    /// В коде пользуемся поиском и находим нужные контролы по их имени
    /// т.е. имя элемента на форме - таже как и на сервере
    /// Недостатки и особенности- "в лоб"
    /// </summary>
    public partial class WorkForm : Form
    {
        /// <summary>
        /// прочитанная строка со штрих-кода хранить в этой статической переменной
        /// используется при рассылке свойств и данных контролов на форму
        /// </summary>
        static internal string SK;
        
        /// <summary>
        /// Эдемент отображаемый на конкретной форме 
        ///  - таблица для отчета формируется на сервере в БД
        /// </summary>
        static internal DataTable TableTask;

        /// <summary>
        /// Ответ прочитанных данных из БД - список строк
        /// </summary>
        static internal List<string> ListOfStr = new List<string>();
        
		/// <summary>
        /// Проверка правильности открытия формы
        /// </summary>
        internal bool ErrorLoad;


        /// <summary>
        /// конструктор
        /// </summary>
        public WorkForm()
        {
           // The designer controls (groupBox1 holding the barcode box and Scan button) must exist
           // first, because the "Form" template row resizes groupBox1 and buttonEventScan.
           InitializeComponent();
           // Template controls are added after groupBox1, so Controls, and therefore the array
           // from GetControls, lists groupBox1 first and then the controls in template row order.
           CreateControls(); 

            // TableTask is static, so each new WorkForm replaces the table that every other
            // instance shares.
            TableTask = new DataTable();
            TableTask.TableName = "TableTask";
        }

        /// <summary>
        /// Описание: читаем по порядку из глобальной таблицы
        /// все строки, в каждой строке есть описание контрола на форме
        /// создаем контрол в зависимости от типа этого контрола
        /// и крепим к нему его свойства из таблицы
        /// </summary>
        private void CreateControls()
        {
            // Stays null for the "Form" row and for unknown types, which skips the placement and
            // Controls.Add step after the switch.
            Control ctrl; // ссылочная переменная на новый контрол
            string TypeControl;
            
            // Rows are read in table order, and each row either describes the form itself or one
            // control.
            foreach (DataRow dr in main.TableWithCodes.Rows)
            {
                TypeControl = dr["TypeElement"].ToString();
                
                // Matching is case-sensitive and the type names use mixed casing ("button" but
                // "TextBox"), so a row whose type differs only in case falls into default and
                // creates nothing.
                switch (TypeControl)
                {
                    case "Form":
                        // The extra 40 pixels make room for the barcode strip at the top;
                        // CreateControlsMain shifts every control down by the same 40.
                        this.Height = System.Convert.ToInt32(dr["HeightElement"]) + 40;
                        this.Width = System.Convert.ToInt32(dr["WightElement"]);
                        this.Text = System.Convert.ToString(dr["TextElement"]);

                        // For a width of 240: groupBox1 becomes 230 wide, and the Scan button
                        // becomes 240 - 128 - 22 = 90 wide beside the 128-pixel text box.
                        groupBox1.Width = this.Width-10;
                        buttonEventScan.Width = this.Width - textBoxWithBarCode.Width - 22;
                           
                        // main.WidthForm and main.HeightForm cap how far the user can enlarge the
                        // window; the 40 again covers the barcode strip.
                        this.MaximumSize = new Size(main.WidthForm, main.HeightForm + 40);

                        ctrl = null;
                        break;
                    case "button":
                        ctrl = new Button();
                        // Every template button shares ctrl_Click, which tells buttons apart only
                        // by their Name.
                        ctrl.Click += new EventHandler(ctrl_Click);
                        ctrl.BackColor = Color.FromArgb(255, 220, 130);
                        // Color comes before SetPropToControl; neither step depends on the other.
                        SetTextColor(ctrl, dr);
                        SetPropToControl(ctrl, dr);
                        break;
                    case "label":
                        ctrl = new Label();
                        SetTextColor(ctrl, dr);
                        SetPropToControl(ctrl, dr);
                        break;

                    // A date picker gets only the fixed day.month.year display format; neither
                    // SetTextColor nor SetPropToControl is called for it, so the row's color,
                    // enabled, visible and font fields are not applied.
                    case "dateTimePicker":
                        ctrl = new DateTimePicker();
                        (ctrl as DateTimePicker).Format = DateTimePickerFormat.Custom;
                        (ctrl as DateTimePicker).CustomFormat = "dd.MM.yyyy";
                        break;
                    case "TextBox":
                        ctrl = new TextBox();
                        SetTextColor(ctrl, dr);
                        SetPropToControl(ctrl, dr);
                        break;
                    case "checkBox":
                        ctrl = new CheckBox();
                        SetTextColor(ctrl, dr);
                        SetPropToControl(ctrl, dr);
                        break;
                    case "comboBox":
                        ctrl = new ComboBox();
                        // Return in a combo box asks the server for its item list; see
                        // ctrl_KeyDown.
                        ctrl.KeyDown += new KeyEventHandler(ctrl_KeyDown);
                        SetPropToControl(ctrl, dr);
                        break;
                    case "listBox":
                        ctrl = new ListBox();
                        SetPropToControl(ctrl, dr);
                        break;
                    default:
                        ctrl = null;
                        break;
                }
                // Placement and naming happen before the control joins the form, so it is never on
                // the form without its template name.
                if (ctrl != null) // если контрол не нулевой
                {
                    CreateControlsMain(dr, ctrl);
                    this.Controls.Add(ctrl);
                }
            } // foreach
        }
        
		/// <summary>
        /// Для окраски надписей
        /// </summary>
        private void SetTextColor(Control ctrl, DataRow r)
        {
            // Expects "R/G/B" text as read by GetColor; an empty value keeps the control's default
            // fore color.
            string TextColor = r["TextColor"].ToString().Trim();
            if (TextColor != "")
            {
                // Any error while building the color is ignored, so a bad value leaves the default
                // color in place.
                try
                {
                    ctrl.ForeColor = GetColor(TextColor);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// получение цвета для окрашивания конкретного контрола 
        /// </summary>
        internal System.Drawing.Color GetColor(string Stroka)
        {
            string Red;
            string Green;
            string Blue;

            // The fallback color, returned whenever the text cannot be split into three parts.
            System.Drawing.Color Vozvrat = System.Drawing.SystemColors.ActiveBorder;

            try
            {
                // Index > 0 means the red part is at least one character long; a leading slash or
                // a missing slash keeps the fallback.
                int Index = Stroka.IndexOf("/", 0, Stroka.Length);
                if (Index > 0)
                {
                    // Worked example "255/0/128": the first slash is at 3, so Red = "255" and
                    // Stroka becomes "0/128"; the next slash is at 1, so Green = "0" and Blue =
                    // "128".
                    Red = Stroka.Remove(Index, Stroka.Length - Index);
                    Stroka = Stroka.Remove(0, Index + 1);
                    Index = Stroka.IndexOf("/", 0, Stroka.Length);
                    if (Index > 0)
                    {
                        Green = Stroka.Remove(Index, Stroka.Length - Index);
                        Blue = Stroka.Remove(0, Index + 1);
                        // Int16.Parse accepts values above 255, but FromArgb then throws, and the
                        // catch below returns the fallback color.
                        Vozvrat = System.Drawing.Color.FromArgb(System.Int16.Parse(Red), System.Int16.Parse(Green), System.Int16.Parse(Blue));
                    }
                }
                return Vozvrat;
            }
            catch
            {
                // Non-numeric parts end up here as well.
                return System.Drawing.SystemColors.ActiveBorder;
            }
        }


        /// <summary>
        /// разскладка остальных свойств контрола
        /// </summary>
        private void SetPropToControl(Control ctrl, DataRow r)
        {
            
            // Enabled and Visible become false only for the exact text "False"; an empty or any
            // other value leaves the control enabled and visible.
            string EnabledElement = r["EnabledElement"].ToString().Trim();
            string VisibleElement = r["VisibleElement"].ToString().Trim();
            
            // The font field packs a two-character size followed by a bold flag, for example
            // "12True" or "08False".
            string FontElement = r["FontElement"].ToString().Trim();
            
            ctrl.Enabled = EnabledElement != "False";
            ctrl.Visible = VisibleElement != "False";

            // GetPropertyFont cuts off the first two characters as the size and leaves the rest in
            // FontElement. For "12True" that gives Size = 12 and FontElement = "True".
            int Size = System.Convert.ToInt32(GetPropertyFont(ref FontElement, 2));
            // A size of 0 (for example "00True") keeps the control's default font unless the bold
            // flag is set; in that case the font becomes bold Arial 10.
            if (Size > 0)
            {
                if (FontElement == "True")
                {
                    ctrl.Font = new System.Drawing.Font("Arial", Size, System.Drawing.FontStyle.Bold);
                }
                else 
                {
                    ctrl.Font = new System.Drawing.Font("Arial", Size, System.Drawing.FontStyle.Regular);
                }
            }
            else 
            {
                if (FontElement == "True")
                {
                    ctrl.Font = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
                }

            }
        }


        /// <summary>
        /// Строчка обнуляется - разпарсиваем все и запихиваем в контрол
        /// </summary>
        private void CreateControlsMain(DataRow r, Control ctrl)
        {
            // Template coordinates are relative to the area below the barcode strip, hence the
            // 40-pixel offset on Top only.
            ctrl.Left = System.Convert.ToInt32(r["LeftElement"]);
            ctrl.Top = System.Convert.ToInt32(r["TopElement"]) + 40;
            // The template column is named "WightElement", and the "Form" row reads the same name
            // for the form width.
            ctrl.Width = System.Convert.ToInt32(r["WightElement"]);
            ctrl.Height = System.Convert.ToInt32(r["HeightElement"]);

            // The template text is not applied to list boxes; their content comes only from server
            // replies through UpdateCont.
            if (ctrl.GetType().ToString() != "System.Windows.Forms.ListBox")
            {
                ctrl.Text = System.Convert.ToString(r["TextElement"]);
            }

            // This name is the key everywhere later: GetControls sends it, FindControl matches
            // server replies against it, and ctrl_Click sends a button's name as the event.
            ctrl.Name = System.Convert.ToString(r["NameElement"]);
        }

        /// <summary>
        /// Обработка нажатия кнопки на созданной форме
        /// Далее идет формирование массива исходящее для отправки на сервер
        /// Вызов метода приему данных
        /// Заполнение полей пришедшими ответами 
        /// </summary>
        private void ctrl_Click(object sender, EventArgs e)
        {
            // Only template buttons are wired to this handler, so the cast always yields a Button.
            Button ButtonClick = sender as Button;
            
            string Status = "empty";
            string ErrInfo = "";

            // Snapshot of all top-level control values, taken before the request.
            string[] StrAray = GetControls(false, "");

            // Receives the server reply; entries the server does not fill stay null and are
            // skipped later.
            string[] RegList = new string[100];
            
            // The caption is swapped for a "request in progress" text during the blocking call and
            // restored on both success and failure.
            string TitleForm = this.Text;
            
            // SK is updated even for non-scan buttons, so a later UpdateCont with event "Scan"
            // sees the current barcode text.
            SK = textBoxWithBarCode.Text;
            
            this.Text = "Запрос к серверу";

          
            // Any button whose trimmed name starts with SCAN, in any case, sends the fixed event
            // "Scan" with the barcode by reference, as the designer Scan button does.
            if (ButtonClick.Name.Trim().ToUpper().StartsWith("SCAN"))
            {
                // The reply goes to UpdateCont with the button's own name as the event, not
                // "Scan".
                if (SocketC.SendGetData("Scan", main.CurrentForm, ref SK, ref ErrInfo, StrAray, ref RegList))
                {
                    UpdateCont(RegList, ButtonClick.Name);
                }
                else
                {
                    MessageBox.Show(SocketC.PrepareErrorText(ErrInfo));
                }
                
                this.Text = TitleForm;
            }
            else
            {
                // Other buttons send their own name as the event, with Status ("empty") in the
                // by-reference slot that scan requests use for the barcode.
                if (SocketC.SendGetData(ButtonClick.Name, main.CurrentForm, ref Status, ref ErrInfo, StrAray, ref RegList))
                {
                    // REPORT (case-insensitive after trim) is the only name whose reply becomes a
                    // report table instead of being written onto the form.
                    if (ButtonClick.Name.Trim().ToUpper() == "REPORT")
                    {
                        Report(RegList);
                    }
                    else
                    {
                        UpdateCont(RegList, ButtonClick.Name);
                    }
                }
                else
                {
                    MessageBox.Show(SocketC.PrepareErrorText(ErrInfo));
                }
                this.Text = TitleForm;
            }
        }

        /// <summary>
        /// Формирвание отчета
        /// Разбор пришедшего в ответе массива в таблицу для отчета
        /// Создание формы Report и прокладка отчета с готовыми строками
        /// из готовой таблице на форму
        /// </summary>
        private void Report(string[] GetArrOfString)
        {
            // ListOfStr is static, so this refill replaces the list every WorkForm shares.
            ListOfStr.Clear();
            for (int index = 0; index < GetArrOfString.Length; index++)
            {
                if (GetArrOfString[index] != null)
                {
                    ListOfStr.Add(GetArrOfString[index]);
                }
            }

            string[] Strings;

            // An empty reply leaves the previous TableTask untouched and opens no report window.
            if (ListOfStr.Count > 0)
            {
                // Rows and columns are both cleared so each report can have a different shape.
                TableTask.Clear();
                TableTask.Columns.Clear();
               
                // Task -  0 это названия столбцов для заполнения таблице для отчета
                // чтение из списка конкретной строки
                string TaskFirst = ListOfStr[0];
                
                // The first line holds the column headers, separated by semicolons. For "Item;Qty"
                // the table gets two string columns named Item and Qty.
                Strings = TaskFirst.Split(';');
               
                // выставление масштабов таблице по данным из строки
                foreach (string StringsOne in Strings)
                {
                    // Every column is typed as string; values are stored as the text received.
                    TableTask.Columns.Add(new DataColumn(StringsOne, typeof(string)));                
                }

                // весь список строк, добытых из ответа, разпарсируем
                // и перенесем в таблицу для отчета
                bool Headers = true;
                // Fields of each data line go into columns by position, so a line "Pen;5" fills
                // Item = "Pen" and Qty = "5".
                int ColumnIndex = 0;
                foreach (string TaskOne in ListOfStr)
                {
                    // The header line was already used for the columns and must not become a data
                    // row.
                    if (Headers) // пропускаем первую строку - заголовки столбцов
                    {
                        Headers = false;
                    }
                    else
                    {
                        Strings = TaskOne.Split(';');
                        DataRow Rx = TableTask.NewRow();
                        ColumnIndex = 0;
                        foreach (string StringsOne in Strings)
                        {

                            Rx[ColumnIndex] = Strings[ColumnIndex];

                            ColumnIndex++;
                        }
                        // Each row is added only after all its fields are filled.
                        TableTask.Rows.Add(Rx);
                    }
                }

                // создаем саму форму отчета и местим на нее нашу заполненную
                // таблицу
                Report Fo = new Report();
                // The report opens inside the main window set by Form1 before this form was shown,
                // not inside this WorkForm.
                Fo.MdiParent = Form1.Ssil;
                Fo.Show();
            }
        }

        /// <summary>
        /// Поиск контрола на форме по имени
        /// </summary>
        private Control GetControl(Control source, string name)
        {
            // Looks only at direct children of source, not deeper; names compare
            // case-insensitively.
            foreach (Control ctrl in source.Controls)
            {
                if (ctrl.Name.ToLower() == name.ToLower())
                    return ctrl;
            }
            return null;
        }

        /// <summary>
        /// Поиск контрола на форме по имени
        /// используется при формировании массива,
        /// который идет как ответ
        /// </summary>
        private Control FindControl(string name)
        {
            // Same as GetControl but on this form's top-level controls only, so the barcode box
            // and Scan button inside groupBox1 are never matched. UpdateCont uses this to route
            // reply lines.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl.Name.ToLower() == name.ToLower())
                    return ctrl;
            }
            return null;
        }

        /// <summary>
        /// При посылке тригерного события с формы на сервер
        /// перебираем и раскладываем все контролы в массив
        /// Для check box - делаем так 0 или 1
        /// </summary>
        private string[] GetControls(bool isQueryBox, string ValQueryBox)
        {
            // When a query-box answer must go with the request, one extra slot at the end holds
            // it.
            string[] StrAray = null;
            if (isQueryBox)
            {
                StrAray = new string[Controls.Count + 1];
            }
            else
            {
                StrAray = new string[Controls.Count];
            }

            // One entry per top-level control, in Controls order, starting with groupBox1.
            int h = 0;
            foreach (Control ctrl in this.Controls)
            {
                // Default form is "Name;Text"; the check box and list box cases below overwrite
                // this entry.
                StrAray[h] = ctrl.Name + ";" + ctrl.Text;

                // A check box is sent as 1 when checked and 0 otherwise, so an indeterminate state
                // counts as 0.
                if (ctrl.GetType().ToString() == "System.Windows.Forms.CheckBox")
                {
                    if (((CheckBox)ctrl).CheckState == CheckState.Checked)
                    {
                        StrAray[h] = ctrl.Name + ";1";
                    }
                    else
                    {
                        StrAray[h] = ctrl.Name + ";0";
                    }
                }
                if (ctrl.GetType().ToString() == "System.Windows.Forms.ListBox")
                {
                    // A list box sends its selected item's text, or an empty value when nothing is
                    // selected.
                    if (((ListBox)ctrl).SelectedIndex == -1)
                    {
                        StrAray[h] = ctrl.Name + ";";
                    }
                    else
                    {
                        StrAray[h] = ctrl.Name + ";" + ((ListBox)ctrl).SelectedItem.ToString();
                    }
                }
                h++;
            }

            // Appends "DoQueryBox;1" or "DoQueryBox;0", the user's answer to a question that
            // UpdateCont showed.
            if (isQueryBox)
            {
                StrAray[Controls.Count] = "DoQueryBox" + ";" + ValQueryBox;
            }
            return StrAray;
        }

        /// <summary>
        /// Срабатывает при нажатии клавиши на ComboBox
        /// </summary>
        private void ctrl_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return triggers the server request; other keys fall through to the socket check
            // below.
            if (e.KeyCode == Keys.Return)
            {
                ComboBox ComboBoxSender = sender as ComboBox;

                // The combo box name travels as the by-reference argument, so the server knows
                // which list is wanted.
                string KeyDown = ComboBoxSender.Name;
                
                string ErrInfo = "";
                
                // Reply buffer of 100 entries; unused ones stay null and are skipped.
                string[] StrAray = new string[100];
                
                string Title = this.Text;
                
                this.Text = "Запрос к серверу...";

                string[] StrArayS = GetControls(false, "");
                
                if (SocketC.SendGetData("GetList", main.CurrentForm, ref KeyDown, ref ErrInfo, StrArayS, ref StrAray))
                {                    
                    // The old items are dropped only after a successful reply, so a failed request
                    // keeps the current list.
                    ComboBoxSender.Items.Clear();
                    
                    for (int z = 0; z < StrAray.Length; z++)
                    {
                        if (StrAray[z] != null)
                        {
                            ComboBoxSender.Items.Add(StrAray[z]);
                        }
                    }
                }
                else
                {
                    // Marking the key as handled stops the combo box from processing the Return
                    // after the error.
                    e.Handled = true;
                    MessageBox.Show(SocketC.PrepareErrorText(ErrInfo));
                }
                this.Text = Title;
            }
            // Runs after every key press in a combo box, not only Return: unless
            // main.PermanentConnection is set, the socket is closed.
            if (!main.PermanentConnection)
            {
                SocketC.CloseSocket();
            }
        }
        
        /// <summary>
        /// Обновление формы данными из массива
        /// формирование - и отправка на сервер
        /// </summary>
        private void UpdateCont(string[] ArrOfString, string Event)
        {
            // A "DoQueryBox;question" line in the reply means the server wants a yes/no answer
            // before the form is updated.
            string QueryBoxQwestion = TextOfQueryBox(ArrOfString);

            if (QueryBoxQwestion != null)
            {
                // Yes is the default button; the answer becomes "1" for Yes and "0" for No.
                DialogResult Rez = MessageBox.Show(QueryBoxQwestion, "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                string ValQ = "";
                if (Rez == DialogResult.Yes)
                {
                    ValQ = "1";
                }
                else
                {
                    ValQ = "0";
                }
                
                string ErrInfo = "";
                string KeyDown = "";
                // The barcode is resent only for the "Scan" event and only when one was read;
                // otherwise the slot carries "empty", as the other requests do.
                if (Event == "Scan" & SK != null && SK != "")
                {
                    KeyDown = SK;
                }
                else
                {
                    KeyDown = "empty";
                }

                string[] Arr1 = GetControls(true, ValQ);
                
                string Title = this.Text;
                
                this.Text = "Запрос к серверу...";
                
                // ArrOfString is passed by reference, so on success the answer's reply replaces
                // the original one and the loop below applies it. On failure nothing from either
                // reply is applied.
                if (!SocketC.SendGetData(Event, main.CurrentForm, ref KeyDown, ref ErrInfo, Arr1, ref ArrOfString))
                {
                    MessageBox.Show(SocketC.PrepareErrorText(ErrInfo));
                    this.Text = Title;
                    return;
                }
                this.Text = Title;
                
            }


            string[] StrAray = null;

            // Each non-null entry has the form "Name;Value;Visible;Enabled;Focus" with the
            // trailing parts optional. For example "qty;5;1;0" sets qty's text to 5, shows it and
            // disables it.
            for (int i = 0; i < ArrOfString.Length; i++)
            {
                if (ArrOfString[i] != null)
                {
                    StrAray = ArrOfString[i].Split(';');

                    // условие для проверки для выдачи на экран
                    // вопроса при наличии кода QueryBox
                    // далее идет пробег по всему массиву - и прокладка
                    // на контролы на форме
                    if (StrAray[0].Trim() != "DoQueryBox")
                    {
                        Control Contro = FindControl(StrAray[0].Trim());
                        // Lines naming no top-level control are ignored.
                        if (Contro != null)
                        {
                            if (Contro.GetType().ToString() == "System.Windows.Forms.CheckBox")
                            {
                                // Only "1" checks the box; any other value clears it.
                                if (StrAray[1] == "1")
                                {
                                    ((CheckBox)Contro).Checked = true;
                                }
                                else
                                {
                                    ((CheckBox)Contro).Checked = false;
                                }
                            }
                            else if (Contro.GetType().ToString() == "System.Windows.Forms.ListBox")
                            {
                                // An empty value clears a list box and any other value appends one
                                // item, so a server replaces a list by sending "name;" first and
                                // then one line per item.
                                if (StrAray[1] == "")
                                {
                                    ((ListBox)Contro).Items.Clear();
                                }
                                else
                                {
                                    ((ListBox)Contro).Items.Add(StrAray[1]);
                                }
                            }
                            else if (Contro.GetType().ToString() == "System.Windows.Forms.DateTimePicker")
                            {
                                // The value is expected as day.month.year; a parse failure makes
                                // ConvertDates throw, which is reported here and leaves the
                                // picker's value unchanged.
                                try
                                {
                                    ((DateTimePicker)Contro).Value = ConvertDates(StrAray[1]);
                                }
                                catch
                                {
                                    MessageBox.Show("Ошибка преобразования даты");
                                }
                            }
                            else
                            {
                                // Every other control type, including combo boxes and buttons,
                                // takes the value as its Text.
                                Contro.Text = StrAray[1];
                            }

                            if (StrAray.Length > 2)
                            {
                                // Only "1" or "0" change visibility; any other third field leaves
                                // it as it is. The enabled field below follows the same rule.
                                if (StrAray[2] == "1")
                                {
                                    Contro.Visible = true;
                                }
                                else if (StrAray[2] == "0")
                                {
                                    Contro.Visible = false;
                                }
                            }

                            if (StrAray.Length > 3)
                            {
                                if (StrAray[3] == "1")
                                {
                                    Contro.Enabled = true;
                                }
                                else if (StrAray[3] == "0")
                                {
                                    Contro.Enabled = false;
                                }
                            }

                            if (StrAray.Length > 4)
                            {
                                // A "1" in the fifth field moves input focus there; with several
                                // such lines, the last one processed keeps focus.
                                if (StrAray[4] == "1")
                                {
                                    Contro.Focus();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// для поиска строки у контрола QueryBox 
        /// </summary>
        private string TextOfQueryBox(string[] ArrOfString)
        {
            // Returns the question text of the first DoQueryBox line, or null when the reply has
            // none.
            string[] StrAray;            
            for (int i = 0; i < ArrOfString.Length; i++)
            {
                if (ArrOfString[i] != null)
                {
                    StrAray = ArrOfString[i].Split(';');
                    if (StrAray[0].Trim() == "DoQueryBox")
                    {
                        return StrAray[1].Trim();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// "Разбивка строчки"
        /// используется только в этом .cs файле
        /// </summary>
        internal string RazbivkaStrokiLocal(ref string Stroka)
        {
            // Splits off the text before the first dot and leaves the rest in Stroka. For "ab.cd"
            // it returns "ab" and Stroka becomes "cd".
            string Stroka1 = "";
            string Stroka2 = "";

            // An empty string returns an empty result and stays unchanged.
            if (Stroka == "")
            {
                return Stroka2;
            }

            int Index = Stroka.IndexOf(".", 0, Stroka.Length);
            // Without a dot the result is empty and Stroka is left whole.
            if (Index >= 0)
            {
                Stroka1 = Stroka.Remove(0, Index + 1);
                Stroka2 = Stroka.Remove(Index, Stroka.Length - Index);
                Stroka = Stroka1;
            }
            return Stroka2;
        }

        /// <summary>
        /// Получение свойства с заданного кода и длины
        /// </summary>
        private string GetPropertyFont(ref string Stroka, int CountSymbols)
        {
            // Cuts the first CountSymbols characters off Stroka and returns them, leaving the
            // remainder in Stroka; SetPropToControl uses it with 2 to read the font size.
            string Str1 = "";
            string Vozvrat = "";
            if (Stroka == "")
            {
                // An empty string returns an empty result.
                return Vozvrat;
            }

            if (CountSymbols >= 0)
            {
                Str1 = Stroka.Remove(0, CountSymbols);
                Vozvrat = Stroka.Remove(CountSymbols, Stroka.Length - CountSymbols);
                Stroka = Str1;
            }
            return Vozvrat;
        }

        /// <summary>
        /// преобразование дат
        /// </summary>
        private DateTime ConvertDates(string So)
        {
            // Two dot splits turn "day.month.year" into its three parts; whatever follows the
            // second dot is taken as the year.
            string Son = RazbivkaStrokiLocal(ref So);
            string St = RazbivkaStrokiLocal(ref So);
            string Gd = So;

            int iDay = 0;
            int iMonth = 0;
            int iYear = 0;

            // If a part does not parse, it and the parts after it stay 0, and the DateTime
            // constructor then throws; UpdateCont catches that.
            try
            {
                iDay = System.Int16.Parse(Son);
                iMonth = System.Int16.Parse(St);
                iYear = System.Int16.Parse(Gd);
            }
            catch
            {
            }

            return new DateTime(iYear, iMonth, iDay, 0, 0, 0);
        }

        /// <summary>
        /// Срабатывает при нажатии на кнопку Scan на форме
        /// </summary>
        private void Scan()
        {
            // An empty barcode sends nothing.
            if (textBoxWithBarCode.Text == "")
            {
                return;
            }

            string tempSC = textBoxWithBarCode.Text;
            // SK keeps the barcode so UpdateCont can resend it if the server asks a yes/no
            // question.
            SK = tempSC;

            string ErrInfo = "";
            string[] StrAray = new string[100];

            // Here RegList is the outgoing control snapshot and StrAray the reply buffer, the
            // reverse of the naming in ctrl_Click.
            string[] RegList = GetControls(false, "");

            string TitleForm = this.Text;
            this.Text = "Запрос к серверу";
            
            // tempSC goes by reference, so the server call may change it without affecting SK or
            // the text box.
            if (SocketC.SendGetData("Scan", main.CurrentForm, ref tempSC, ref ErrInfo, RegList, ref StrAray))
            {
                // The event name passed on is "Scan", which makes UpdateCont resend the barcode
                // with a query-box answer.
                UpdateCont(StrAray, "Scan");
            }
            else
            {
                MessageBox.Show(SocketC.PrepareErrorText(ErrInfo));
            }

            this.Text = TitleForm;
        }
        
        /// <summary>
        /// Closing is subscribed in the designer but does nothing, so closing is never cancelled
        /// here.
        /// </summary>
        private void WorkForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// The designer Scan button goes through Scan, which skips the request when the barcode box
        /// is empty; template SCAN buttons go through ctrl_Click instead.
        /// </summary>
        private void buttonEventScan_Click(object sender, EventArgs e)
        {
            Scan();
        }

        private void WorkForm_Load(object sender, EventArgs e)
        {
            // The saved settings size overrides the size set by the template "Form" row in the
            // constructor, but stays limited by the MaximumSize set there.
            int W = System.Convert.ToInt32(Debbuger.Properties.Settings.Default.WidthForm);
            int H = System.Convert.ToInt32(Debbuger.Properties.Settings.Default.HightForm);
            
            this.Height = H - 10;
            this.Width = W;

            // "empty" fills the by-reference slot that scan requests use for the barcode.
            string Status = "empty";
            string ErrInfo = "";
            string[] RegList = new string[100];
            // The initial values from the template are sent so the server can fill the form for
            // main.CurrentForm.
            string[] SendStrinArrays = GetControls(false, "");
            string TitleForm = this.Text;
            this.Text = "Запрос к серверу";

            // On success, the reply goes through UpdateCont with the event "Load", so a query-box
            // answer is resent as "Load" with "empty" in place of a barcode.
            if (SocketC.SendGetData("Load", main.CurrentForm, ref Status, ref ErrInfo, SendStrinArrays, ref RegList))
            {
                UpdateCont(RegList, "Load");
            }
            else
            {
                MessageBox.Show(SocketC.PrepareErrorText(ErrInfo + " Открытие операции невозможно!"));
                // ErrorLoad is set only here, marking a form that could not be opened.
                ErrorLoad = true;
                // BeginInvoke posts Close so it runs after this Load handler has returned, not
                // from inside it.
                this.BeginInvoke(new MethodInvoker(this.Close));
            }
            this.Text = TitleForm;
        }
    }
}
