namespace MIROZA.SubForm.OtherForm
{
    partial class FormGetAddrRange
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
            this.lab_Tip = new System.Windows.Forms.Label();
            this.cmb_Range = new System.Windows.Forms.ComboBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_Tip
            // 
            this.lab_Tip.AutoSize = true;
            this.lab_Tip.Location = new System.Drawing.Point(12, 15);
            this.lab_Tip.Name = "lab_Tip";
            this.lab_Tip.Size = new System.Drawing.Size(257, 12);
            this.lab_Tip.TabIndex = 0;
            this.lab_Tip.Text = "芯片地址范围有重叠，请选择固件所属的地址范围";
            // 
            // cmb_Range
            // 
            this.cmb_Range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Range.Location = new System.Drawing.Point(14, 40);
            this.cmb_Range.Name = "cmb_Range";
            this.cmb_Range.Size = new System.Drawing.Size(326, 20);
            this.cmb_Range.TabIndex = 1;
            this.cmb_Range.SelectedIndexChanged += new System.EventHandler(this.cmb_Range_SelectedIndexChanged);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(265, 74);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // FormGetAddrRange
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 109);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.cmb_Range);
            this.Controls.Add(this.lab_Tip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGetAddrRange";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择地址范围";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_Tip;
        private System.Windows.Forms.ComboBox cmb_Range;
        private System.Windows.Forms.Button btn_OK;
    }
}
