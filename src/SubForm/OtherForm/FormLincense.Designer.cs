namespace MIROZA.SubForm.OtherForm
{
    partial class FormLincense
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
            this.lab_ProductSN = new System.Windows.Forms.Label();
            this.txb_ProductSN = new System.Windows.Forms.TextBox();
            this.lab_RandonSN = new System.Windows.Forms.Label();
            this.txb_RandonSN = new System.Windows.Forms.TextBox();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.lab_Chips = new System.Windows.Forms.Label();
            this.txb_Chips = new System.Windows.Forms.TextBox();
            this.lab_LicenseFile = new System.Windows.Forms.Label();
            this.txb_LicenseFile = new System.Windows.Forms.TextBox();
            this.btn_SelectFile = new System.Windows.Forms.Button();
            this.btn_SendLicense = new System.Windows.Forms.Button();
            this.lab_Result = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lab_ProductSN
            // 
            this.lab_ProductSN.AutoSize = false;
            this.lab_ProductSN.Location = new System.Drawing.Point(30, 30);
            this.lab_ProductSN.Name = "lab_ProductSN";
            this.lab_ProductSN.Size = new System.Drawing.Size(100, 23);
            this.lab_ProductSN.Text = "唯一SN";
            // 
            // txb_ProductSN
            // 
            this.txb_ProductSN.Location = new System.Drawing.Point(140, 27);
            this.txb_ProductSN.ReadOnly = true;
            this.txb_ProductSN.Name = "txb_ProductSN";
            this.txb_ProductSN.Size = new System.Drawing.Size(350, 23);
            // 
            // lab_RandonSN
            // 
            this.lab_RandonSN.AutoSize = false;
            this.lab_RandonSN.Location = new System.Drawing.Point(30, 70);
            this.lab_RandonSN.Name = "lab_RandonSN";
            this.lab_RandonSN.Size = new System.Drawing.Size(100, 23);
            this.lab_RandonSN.Text = "随机SN";
            // 
            // txb_RandonSN
            // 
            this.txb_RandonSN.Location = new System.Drawing.Point(140, 67);
            this.txb_RandonSN.ReadOnly = true;
            this.txb_RandonSN.Name = "txb_RandonSN";
            this.txb_RandonSN.Size = new System.Drawing.Size(350, 23);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Location = new System.Drawing.Point(500, 66);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(90, 27);
            this.btn_Refresh.Text = "刷新";
            this.btn_Refresh.UseVisualStyleBackColor = true;
            this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // lab_Chips
            // 
            this.lab_Chips.AutoSize = false;
            this.lab_Chips.Location = new System.Drawing.Point(30, 110);
            this.lab_Chips.Name = "lab_Chips";
            this.lab_Chips.Size = new System.Drawing.Size(100, 23);
            this.lab_Chips.Text = "已支持芯片";
            // 
            // txb_Chips
            // 
            this.txb_Chips.Location = new System.Drawing.Point(140, 107);
            this.txb_Chips.Multiline = true;
            this.txb_Chips.ReadOnly = true;
            this.txb_Chips.Name = "txb_Chips";
            this.txb_Chips.Size = new System.Drawing.Size(450, 90);
            // 
            // lab_LicenseFile
            // 
            this.lab_LicenseFile.AutoSize = false;
            this.lab_LicenseFile.Location = new System.Drawing.Point(30, 220);
            this.lab_LicenseFile.Name = "lab_LicenseFile";
            this.lab_LicenseFile.Size = new System.Drawing.Size(100, 23);
            this.lab_LicenseFile.Text = "授权文件";
            // 
            // txb_LicenseFile
            // 
            this.txb_LicenseFile.Location = new System.Drawing.Point(140, 217);
            this.txb_LicenseFile.Name = "txb_LicenseFile";
            this.txb_LicenseFile.Size = new System.Drawing.Size(350, 23);
            // 
            // btn_SelectFile
            // 
            this.btn_SelectFile.Location = new System.Drawing.Point(500, 216);
            this.btn_SelectFile.Name = "btn_SelectFile";
            this.btn_SelectFile.Size = new System.Drawing.Size(90, 27);
            this.btn_SelectFile.Text = "选择文件";
            this.btn_SelectFile.UseVisualStyleBackColor = true;
            this.btn_SelectFile.Click += new System.EventHandler(this.btn_SelectFile_Click);
            // 
            // btn_SendLicense
            // 
            this.btn_SendLicense.Location = new System.Drawing.Point(500, 256);
            this.btn_SendLicense.Name = "btn_SendLicense";
            this.btn_SendLicense.Size = new System.Drawing.Size(90, 27);
            this.btn_SendLicense.Text = "发送授权";
            this.btn_SendLicense.UseVisualStyleBackColor = true;
            this.btn_SendLicense.Click += new System.EventHandler(this.btn_SendLicense_Click);
            // 
            // lab_Result
            // 
            this.lab_Result.AutoSize = false;
            this.lab_Result.Location = new System.Drawing.Point(140, 260);
            this.lab_Result.Name = "lab_Result";
            this.lab_Result.Size = new System.Drawing.Size(350, 23);
            // 
            // FormLincense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 320);
            this.Controls.Add(this.lab_ProductSN);
            this.Controls.Add(this.txb_ProductSN);
            this.Controls.Add(this.lab_RandonSN);
            this.Controls.Add(this.txb_RandonSN);
            this.Controls.Add(this.btn_Refresh);
            this.Controls.Add(this.lab_Chips);
            this.Controls.Add(this.txb_Chips);
            this.Controls.Add(this.lab_LicenseFile);
            this.Controls.Add(this.txb_LicenseFile);
            this.Controls.Add(this.btn_SelectFile);
            this.Controls.Add(this.btn_SendLicense);
            this.Controls.Add(this.lab_Result);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormLincense";
            this.Text = "FormLincense";
            this.Load += new System.EventHandler(this.FormLincense_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_ProductSN;
        private System.Windows.Forms.TextBox txb_ProductSN;
        private System.Windows.Forms.Label lab_RandonSN;
        private System.Windows.Forms.TextBox txb_RandonSN;
        private System.Windows.Forms.Button btn_Refresh;
        private System.Windows.Forms.Label lab_Chips;
        private System.Windows.Forms.TextBox txb_Chips;
        private System.Windows.Forms.Label lab_LicenseFile;
        private System.Windows.Forms.TextBox txb_LicenseFile;
        private System.Windows.Forms.Button btn_SelectFile;
        private System.Windows.Forms.Button btn_SendLicense;
        private System.Windows.Forms.Label lab_Result;
    }
}
