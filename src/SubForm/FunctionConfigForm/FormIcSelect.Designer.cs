namespace MIROZA.SubForm.FunctionConfigForm
{
    partial class FormIcSelect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lab_IcManuf = new System.Windows.Forms.Label();
            this.cmb_IcManuf = new System.Windows.Forms.ComboBox();
            this.lab_IcSerial = new System.Windows.Forms.Label();
            this.cmb_IcSerial = new System.Windows.Forms.ComboBox();
            this.lab_IcModel = new System.Windows.Forms.Label();
            this.cmb_IcModel = new System.Windows.Forms.ComboBox();
            this.lab_IcCore = new System.Windows.Forms.Label();
            this.lab_IcCoreValue = new System.Windows.Forms.Label();
            this.lv_AddrRange = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lab_IcManuf
            // 
            this.lab_IcManuf.AutoSize = true;
            this.lab_IcManuf.Location = new System.Drawing.Point(20, 24);
            this.lab_IcManuf.Name = "lab_IcManuf";
            this.lab_IcManuf.Size = new System.Drawing.Size(53, 12);
            this.lab_IcManuf.TabIndex = 0;
            this.lab_IcManuf.Text = "芯片厂商";
            // 
            // cmb_IcManuf
            // 
            this.cmb_IcManuf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_IcManuf.FormattingEnabled = true;
            this.cmb_IcManuf.Location = new System.Drawing.Point(110, 20);
            this.cmb_IcManuf.Name = "cmb_IcManuf";
            this.cmb_IcManuf.Size = new System.Drawing.Size(200, 20);
            this.cmb_IcManuf.TabIndex = 1;
            this.cmb_IcManuf.SelectedIndexChanged += new System.EventHandler(this.cmb_IcManuf_SelectedIndexChanged);
            // 
            // lab_IcSerial
            // 
            this.lab_IcSerial.AutoSize = true;
            this.lab_IcSerial.Location = new System.Drawing.Point(20, 58);
            this.lab_IcSerial.Name = "lab_IcSerial";
            this.lab_IcSerial.Size = new System.Drawing.Size(53, 12);
            this.lab_IcSerial.TabIndex = 2;
            this.lab_IcSerial.Text = "芯片系列";
            // 
            // cmb_IcSerial
            // 
            this.cmb_IcSerial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_IcSerial.FormattingEnabled = true;
            this.cmb_IcSerial.Location = new System.Drawing.Point(110, 54);
            this.cmb_IcSerial.Name = "cmb_IcSerial";
            this.cmb_IcSerial.Size = new System.Drawing.Size(200, 20);
            this.cmb_IcSerial.TabIndex = 3;
            this.cmb_IcSerial.SelectedIndexChanged += new System.EventHandler(this.cmb_IcSerial_SelectedIndexChanged);
            // 
            // lab_IcModel
            // 
            this.lab_IcModel.AutoSize = true;
            this.lab_IcModel.Location = new System.Drawing.Point(20, 92);
            this.lab_IcModel.Name = "lab_IcModel";
            this.lab_IcModel.Size = new System.Drawing.Size(53, 12);
            this.lab_IcModel.TabIndex = 4;
            this.lab_IcModel.Text = "芯片型号";
            // 
            // cmb_IcModel
            // 
            this.cmb_IcModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_IcModel.FormattingEnabled = true;
            this.cmb_IcModel.Location = new System.Drawing.Point(110, 88);
            this.cmb_IcModel.Name = "cmb_IcModel";
            this.cmb_IcModel.Size = new System.Drawing.Size(200, 20);
            this.cmb_IcModel.TabIndex = 5;
            this.cmb_IcModel.SelectedIndexChanged += new System.EventHandler(this.cmb_IcModel_SelectedIndexChanged);
            // 
            // lab_IcCore
            // 
            this.lab_IcCore.AutoSize = true;
            this.lab_IcCore.Location = new System.Drawing.Point(20, 126);
            this.lab_IcCore.Name = "lab_IcCore";
            this.lab_IcCore.Size = new System.Drawing.Size(53, 12);
            this.lab_IcCore.TabIndex = 6;
            this.lab_IcCore.Text = "芯片内核";
            // 
            // lab_IcCoreValue
            // 
            this.lab_IcCoreValue.AutoSize = true;
            this.lab_IcCoreValue.Location = new System.Drawing.Point(110, 126);
            this.lab_IcCoreValue.Name = "lab_IcCoreValue";
            this.lab_IcCoreValue.Size = new System.Drawing.Size(0, 12);
            this.lab_IcCoreValue.TabIndex = 7;
            // 
            // lv_AddrRange
            // 
            this.lv_AddrRange.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lv_AddrRange.FullRowSelect = true;
            this.lv_AddrRange.GridLines = true;
            this.lv_AddrRange.HideSelection = false;
            this.lv_AddrRange.Location = new System.Drawing.Point(20, 156);
            this.lv_AddrRange.Name = "lv_AddrRange";
            this.lv_AddrRange.Size = new System.Drawing.Size(580, 300);
            this.lv_AddrRange.TabIndex = 8;
            this.lv_AddrRange.UseCompatibleStateImageBehavior = false;
            this.lv_AddrRange.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "类型";
            this.columnHeader1.Width = 60;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "名称";
            this.columnHeader2.Width = 220;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "起始地址";
            this.columnHeader3.Width = 140;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "大小";
            this.columnHeader4.Width = 140;
            // 
            // FormIcSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.lv_AddrRange);
            this.Controls.Add(this.lab_IcCoreValue);
            this.Controls.Add(this.lab_IcCore);
            this.Controls.Add(this.cmb_IcModel);
            this.Controls.Add(this.lab_IcModel);
            this.Controls.Add(this.cmb_IcSerial);
            this.Controls.Add(this.lab_IcSerial);
            this.Controls.Add(this.cmb_IcManuf);
            this.Controls.Add(this.lab_IcManuf);
            this.Name = "FormIcSelect";
            this.Text = "FormIcSelect";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_IcManuf;
        private System.Windows.Forms.ComboBox cmb_IcManuf;
        private System.Windows.Forms.Label lab_IcSerial;
        private System.Windows.Forms.ComboBox cmb_IcSerial;
        private System.Windows.Forms.Label lab_IcModel;
        private System.Windows.Forms.ComboBox cmb_IcModel;
        private System.Windows.Forms.Label lab_IcCore;
        private System.Windows.Forms.Label lab_IcCoreValue;
        private System.Windows.Forms.ListView lv_AddrRange;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
    }
}
