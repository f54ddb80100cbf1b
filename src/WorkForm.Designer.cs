namespace Debbuger
{
    partial class WorkForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBoxWithBarCode;
        private System.Windows.Forms.Button buttonEventScan;
        private System.Windows.Forms.GroupBox groupBox1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkForm));
            this.textBoxWithBarCode = new System.Windows.Forms.TextBox();
            this.buttonEventScan = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxWithBarCode
            // 
            this.textBoxWithBarCode.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.textBoxWithBarCode.Location = new System.Drawing.Point(4, 9);
            this.textBoxWithBarCode.Name = "textBoxWithBarCode";
            this.textBoxWithBarCode.Size = new System.Drawing.Size(128, 20);
            this.textBoxWithBarCode.TabIndex = 0;
            // 
            // buttonEventScan
            // 
            this.buttonEventScan.BackColor = System.Drawing.Color.Gold;
            this.buttonEventScan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonEventScan.BackgroundImage")));
            this.buttonEventScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonEventScan.ForeColor = System.Drawing.Color.Maroon;
            this.buttonEventScan.Location = new System.Drawing.Point(138, 7);
            this.buttonEventScan.Name = "buttonEventScan";
            this.buttonEventScan.Size = new System.Drawing.Size(98, 28);
            this.buttonEventScan.TabIndex = 1;
            this.buttonEventScan.Text = "Scan";
            this.buttonEventScan.UseVisualStyleBackColor = false;
            this.buttonEventScan.Click += new System.EventHandler(this.buttonEventScan_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxWithBarCode);
            this.groupBox1.Controls.Add(this.buttonEventScan);
            this.groupBox1.Location = new System.Drawing.Point(0, -5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(236, 35);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // WorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkForm";
            this.Text = "WorkForm";
            this.Load += new System.EventHandler(this.WorkForm_Load);
            this.Closing += 
			new System.ComponentModel.CancelEventHandler(this.WorkForm_Closing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
