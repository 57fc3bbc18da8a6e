namespace MIROZA.SubForm.OtherForm
{
    partial class FormGetFwStartAddr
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
            this.lab_Range = new System.Windows.Forms.Label();
            this.cmb_Range = new System.Windows.Forms.ComboBox();
            this.lab_StartAddr = new System.Windows.Forms.Label();
            this.txb_StartAddr = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_Range
            // 
            this.lab_Range.AutoSize = true;
            this.lab_Range.Location = new System.Drawing.Point(12, 18);
            this.lab_Range.Name = "lab_Range";
            this.lab_Range.Size = new System.Drawing.Size(53, 12);
            this.lab_Range.TabIndex = 0;
            this.lab_Range.Text = "地址范围";
            // 
            // cmb_Range
            // 
            this.cmb_Range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Range.Location = new System.Drawing.Point(80, 15);
            this.cmb_Range.Name = "cmb_Range";
            this.cmb_Range.Size = new System.Drawing.Size(260, 20);
            this.cmb_Range.TabIndex = 1;
            this.cmb_Range.SelectedIndexChanged += new System.EventHandler(this.cmb_Range_SelectedIndexChanged);
            // 
            // lab_StartAddr
            // 
            this.lab_StartAddr.AutoSize = true;
            this.lab_StartAddr.Location = new System.Drawing.Point(12, 50);
            this.lab_StartAddr.Name = "lab_StartAddr";
            this.lab_StartAddr.Size = new System.Drawing.Size(65, 12);
            this.lab_StartAddr.TabIndex = 2;
            this.lab_StartAddr.Text = "起始地址 0x";
            // 
            // txb_StartAddr
            // 
            this.txb_StartAddr.Location = new System.Drawing.Point(80, 47);
            this.txb_StartAddr.MaxLength = 8;
            this.txb_StartAddr.Name = "txb_StartAddr";
            this.txb_StartAddr.Size = new System.Drawing.Size(100, 21);
            this.txb_StartAddr.TabIndex = 3;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(184, 82);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(265, 82);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FormGetFwStartAddr
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(354, 117);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.txb_StartAddr);
            this.Controls.Add(this.lab_StartAddr);
            this.Controls.Add(this.cmb_Range);
            this.Controls.Add(this.lab_Range);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGetFwStartAddr";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BIN固件起始地址";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_Range;
        private System.Windows.Forms.ComboBox cmb_Range;
        private System.Windows.Forms.Label lab_StartAddr;
        private System.Windows.Forms.TextBox txb_StartAddr;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
