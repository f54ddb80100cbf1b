namespace Debbuger
{
    partial class Set
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.TextBox textBoxIP;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Label labelTimeOut;
        private System.Windows.Forms.TextBox textBoxTimeOut;
        private System.Windows.Forms.Label labelWidthForm;
        private System.Windows.Forms.TextBox textBoxWidthForm;
        private System.Windows.Forms.Label labelHightForm;
        private System.Windows.Forms.TextBox textBoxHightForm;
        private System.Windows.Forms.Button buttonSave;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelIP = new System.Windows.Forms.Label();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelTimeOut = new System.Windows.Forms.Label();
            this.textBoxTimeOut = new System.Windows.Forms.TextBox();
            this.labelWidthForm = new System.Windows.Forms.Label();
            this.textBoxWidthForm = new System.Windows.Forms.TextBox();
            this.labelHightForm = new System.Windows.Forms.Label();
            this.textBoxHightForm = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(12, 15);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(100, 13);
            this.labelIP.TabIndex = 0;
            this.labelIP.Text = "IP сервера";
            // 
            // textBoxIP
            // 
            this.textBoxIP.Location = new System.Drawing.Point(118, 12);
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.Size = new System.Drawing.Size(120, 20);
            this.textBoxIP.TabIndex = 1;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(12, 43);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(100, 13);
            this.labelPort.TabIndex = 2;
            this.labelPort.Text = "Порт";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(118, 40);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(120, 20);
            this.textBoxPort.TabIndex = 3;
            // 
            // labelTimeOut
            // 
            this.labelTimeOut.AutoSize = true;
            this.labelTimeOut.Location = new System.Drawing.Point(12, 71);
            this.labelTimeOut.Name = "labelTimeOut";
            this.labelTimeOut.Size = new System.Drawing.Size(100, 13);
            this.labelTimeOut.TabIndex = 4;
            this.labelTimeOut.Text = "Таймаут, сек";
            // 
            // textBoxTimeOut
            // 
            this.textBoxTimeOut.Location = new System.Drawing.Point(118, 68);
            this.textBoxTimeOut.Name = "textBoxTimeOut";
            this.textBoxTimeOut.Size = new System.Drawing.Size(120, 20);
            this.textBoxTimeOut.TabIndex = 5;
            // 
            // labelWidthForm
            // 
            this.labelWidthForm.AutoSize = true;
            this.labelWidthForm.Location = new System.Drawing.Point(12, 99);
            this.labelWidthForm.Name = "labelWidthForm";
            this.labelWidthForm.Size = new System.Drawing.Size(100, 13);
            this.labelWidthForm.TabIndex = 6;
            this.labelWidthForm.Text = "Ширина формы";
            // 
            // textBoxWidthForm
            // 
            this.textBoxWidthForm.Location = new System.Drawing.Point(118, 96);
            this.textBoxWidthForm.Name = "textBoxWidthForm";
            this.textBoxWidthForm.Size = new System.Drawing.Size(120, 20);
            this.textBoxWidthForm.TabIndex = 7;
            // 
            // labelHightForm
            // 
            this.labelHightForm.AutoSize = true;
            this.labelHightForm.Location = new System.Drawing.Point(12, 127);
            this.labelHightForm.Name = "labelHightForm";
            this.labelHightForm.Size = new System.Drawing.Size(100, 13);
            this.labelHightForm.TabIndex = 8;
            this.labelHightForm.Text = "Высота формы";
            // 
            // textBoxHightForm
            // 
            this.textBoxHightForm.Location = new System.Drawing.Point(118, 124);
            this.textBoxHightForm.Name = "textBoxHightForm";
            this.textBoxHightForm.Size = new System.Drawing.Size(120, 20);
            this.textBoxHightForm.TabIndex = 9;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(118, 152);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(120, 23);
            this.buttonSave.TabIndex = 10;
            this.buttonSave.Text = "Сохранить";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // Set
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 187);
            this.Controls.Add(this.labelIP);
            this.Controls.Add(this.textBoxIP);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.labelTimeOut);
            this.Controls.Add(this.textBoxTimeOut);
            this.Controls.Add(this.labelWidthForm);
            this.Controls.Add(this.textBoxWidthForm);
            this.Controls.Add(this.labelHightForm);
            this.Controls.Add(this.textBoxHightForm);
            this.Controls.Add(this.buttonSave);
            this.Name = "Set";
            this.Text = "Настройки";
            this.Load += new System.EventHandler(this.Set_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
