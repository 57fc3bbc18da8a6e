namespace MIROZA.SubForm.FunctionConfigForm
{
    partial class FormFlmConfig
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
            this.btn_delFlmFile = new System.Windows.Forms.Button();
            this.btn_addFlmFile = new System.Windows.Forms.Button();
            this.panel_AddrGroup = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_delFlmFile
            // 
            this.btn_delFlmFile.Enabled = false;
            this.btn_delFlmFile.Location = new System.Drawing.Point(713, 188);
            this.btn_delFlmFile.Name = "btn_delFlmFile";
            this.btn_delFlmFile.Size = new System.Drawing.Size(75, 23);
            this.btn_delFlmFile.TabIndex = 159;
            this.btn_delFlmFile.Text = "删除文件";
            this.btn_delFlmFile.UseVisualStyleBackColor = true;
            this.btn_delFlmFile.Click += new System.EventHandler(this.btn_delFlmFile_Click);
            // 
            // btn_addFlmFile
            // 
            this.btn_addFlmFile.Location = new System.Drawing.Point(5, 10);
            this.btn_addFlmFile.Name = "btn_addFlmFile";
            this.btn_addFlmFile.Size = new System.Drawing.Size(98, 23);
            this.btn_addFlmFile.TabIndex = 160;
            this.btn_addFlmFile.Text = "添加FLM算法";
            this.btn_addFlmFile.UseVisualStyleBackColor = true;
            this.btn_addFlmFile.Click += new System.EventHandler(this.btn_addFlmFile_Click);
            // 
            // panel_AddrGroup
            // 
            this.panel_AddrGroup.AutoScroll = true;
            this.panel_AddrGroup.Location = new System.Drawing.Point(5, 39);
            this.panel_AddrGroup.Name = "panel_AddrGroup";
            this.panel_AddrGroup.Size = new System.Drawing.Size(600, 493);
            this.panel_AddrGroup.TabIndex = 161;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(720, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 162;
            this.label1.Text = "label1";
            // 
            // FormFlmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 1422);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_delFlmFile);
            this.Controls.Add(this.btn_addFlmFile);
            this.Controls.Add(this.panel_AddrGroup);
            this.Name = "FormFlmConfig";
            this.Text = "FormFlmConfig";
            this.Load += new System.EventHandler(this.FormFlmConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_delFlmFile;
        private System.Windows.Forms.Button btn_addFlmFile;
        private System.Windows.Forms.Panel panel_AddrGroup;
        private System.Windows.Forms.Label label1;
    }
}
