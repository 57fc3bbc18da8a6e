namespace MIROZA.SubForm.FunctionConfigForm
{
    partial class FormConfigOptionByte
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
            this.panel_OpTop = new System.Windows.Forms.Panel();
            this.cb_OptionByte = new System.Windows.Forms.CheckBox();
            this.lab_OpTypeName = new System.Windows.Forms.Label();
            this.lab_OpType = new System.Windows.Forms.Label();
            this.btn_AddOpFile = new System.Windows.Forms.Button();
            this.flp_Op = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_OpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_OpTop
            // 
            this.panel_OpTop.Controls.Add(this.cb_OptionByte);
            this.panel_OpTop.Controls.Add(this.lab_OpTypeName);
            this.panel_OpTop.Controls.Add(this.lab_OpType);
            this.panel_OpTop.Controls.Add(this.btn_AddOpFile);
            this.panel_OpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_OpTop.Location = new System.Drawing.Point(0, 0);
            this.panel_OpTop.Name = "panel_OpTop";
            this.panel_OpTop.Size = new System.Drawing.Size(800, 40);
            this.panel_OpTop.TabIndex = 0;
            // 
            // cb_OptionByte
            // 
            this.cb_OptionByte.AutoSize = true;
            this.cb_OptionByte.Location = new System.Drawing.Point(10, 12);
            this.cb_OptionByte.Name = "cb_OptionByte";
            this.cb_OptionByte.Size = new System.Drawing.Size(96, 16);
            this.cb_OptionByte.TabIndex = 0;
            this.cb_OptionByte.Text = "写入选项字节";
            this.cb_OptionByte.UseVisualStyleBackColor = true;
            // 
            // lab_OpTypeName
            // 
            this.lab_OpTypeName.AutoSize = true;
            this.lab_OpTypeName.Location = new System.Drawing.Point(160, 14);
            this.lab_OpTypeName.Name = "lab_OpTypeName";
            this.lab_OpTypeName.Size = new System.Drawing.Size(53, 12);
            this.lab_OpTypeName.TabIndex = 1;
            this.lab_OpTypeName.Text = "子系列：";
            // 
            // lab_OpType
            // 
            this.lab_OpType.AutoSize = true;
            this.lab_OpType.Location = new System.Drawing.Point(250, 14);
            this.lab_OpType.Name = "lab_OpType";
            this.lab_OpType.Size = new System.Drawing.Size(0, 12);
            this.lab_OpType.TabIndex = 2;
            // 
            // btn_AddOpFile
            // 
            this.btn_AddOpFile.Location = new System.Drawing.Point(440, 8);
            this.btn_AddOpFile.Name = "btn_AddOpFile";
            this.btn_AddOpFile.Size = new System.Drawing.Size(160, 23);
            this.btn_AddOpFile.TabIndex = 3;
            this.btn_AddOpFile.Text = "从HEX文件读取";
            this.btn_AddOpFile.UseVisualStyleBackColor = true;
            this.btn_AddOpFile.Click += new System.EventHandler(this.btn_AddOpFile_Click);
            // 
            // flp_Op
            // 
            this.flp_Op.AutoScroll = true;
            this.flp_Op.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_Op.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_Op.Location = new System.Drawing.Point(0, 40);
            this.flp_Op.Name = "flp_Op";
            this.flp_Op.Size = new System.Drawing.Size(800, 560);
            this.flp_Op.TabIndex = 1;
            this.flp_Op.WrapContents = false;
            // 
            // FormConfigOptionByte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.flp_Op);
            this.Controls.Add(this.panel_OpTop);
            this.Name = "FormConfigOptionByte";
            this.Text = "FormConfigOptionByte";
            this.panel_OpTop.ResumeLayout(false);
            this.panel_OpTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_OpTop;
        private System.Windows.Forms.CheckBox cb_OptionByte;
        private System.Windows.Forms.Label lab_OpTypeName;
        private System.Windows.Forms.Label lab_OpType;
        private System.Windows.Forms.Button btn_AddOpFile;
        private System.Windows.Forms.FlowLayoutPanel flp_Op;
    }
}
