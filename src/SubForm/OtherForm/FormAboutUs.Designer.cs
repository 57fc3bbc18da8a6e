namespace MIROZA.SubForm.OtherForm
{
    partial class FormAboutUs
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
            this.lab_NameTitle = new System.Windows.Forms.Label();
            this.lab_Name = new System.Windows.Forms.Label();
            this.lab_VerTitle = new System.Windows.Forms.Label();
            this.lab_Ver = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lab_NameTitle
            // 
            this.lab_NameTitle.AutoSize = true;
            this.lab_NameTitle.Location = new System.Drawing.Point(20, 20);
            this.lab_NameTitle.Name = "lab_NameTitle";
            this.lab_NameTitle.Size = new System.Drawing.Size(65, 12);
            this.lab_NameTitle.TabIndex = 0;
            this.lab_NameTitle.Text = "软件名称：";
            // 
            // lab_Name
            // 
            this.lab_Name.AutoSize = true;
            this.lab_Name.Location = new System.Drawing.Point(110, 20);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(41, 12);
            this.lab_Name.TabIndex = 1;
            // 
            // lab_VerTitle
            // 
            this.lab_VerTitle.AutoSize = true;
            this.lab_VerTitle.Location = new System.Drawing.Point(20, 50);
            this.lab_VerTitle.Name = "lab_VerTitle";
            this.lab_VerTitle.Size = new System.Drawing.Size(65, 12);
            this.lab_VerTitle.TabIndex = 2;
            this.lab_VerTitle.Text = "版本日期：";
            // 
            // lab_Ver
            // 
            this.lab_Ver.AutoSize = true;
            this.lab_Ver.Location = new System.Drawing.Point(110, 50);
            this.lab_Ver.Name = "lab_Ver";
            this.lab_Ver.Size = new System.Drawing.Size(41, 12);
            this.lab_Ver.TabIndex = 3;
            // 
            // FormAboutUs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.lab_Ver);
            this.Controls.Add(this.lab_VerTitle);
            this.Controls.Add(this.lab_Name);
            this.Controls.Add(this.lab_NameTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAboutUs";
            this.Text = "关于我们";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_NameTitle;
        private System.Windows.Forms.Label lab_Name;
        private System.Windows.Forms.Label lab_VerTitle;
        private System.Windows.Forms.Label lab_Ver;
    }
}
