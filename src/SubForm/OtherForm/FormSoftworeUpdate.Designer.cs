namespace MIROZA.SubForm.OtherForm
{
    partial class FormSoftworeUpdate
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
            this.lab_CurVerTitle = new System.Windows.Forms.Label();
            this.lab_CurVer = new System.Windows.Forms.Label();
            this.lab_NewVerTitle = new System.Windows.Forms.Label();
            this.lab_NewVer = new System.Windows.Forms.Label();
            this.btn_DownLoad = new System.Windows.Forms.Button();
            this.lab_State = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txb_UpdateLog = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_CurVerTitle
            // 
            this.lab_CurVerTitle.AutoSize = true;
            this.lab_CurVerTitle.Location = new System.Drawing.Point(5, 15);
            this.lab_CurVerTitle.Name = "lab_CurVerTitle";
            this.lab_CurVerTitle.Size = new System.Drawing.Size(65, 12);
            this.lab_CurVerTitle.TabIndex = 0;
            this.lab_CurVerTitle.Text = "当前版本：";
            // 
            // lab_CurVer
            // 
            this.lab_CurVer.AutoSize = true;
            this.lab_CurVer.Location = new System.Drawing.Point(90, 15);
            this.lab_CurVer.Name = "lab_CurVer";
            this.lab_CurVer.Size = new System.Drawing.Size(0, 12);
            this.lab_CurVer.TabIndex = 1;
            // 
            // lab_NewVerTitle
            // 
            this.lab_NewVerTitle.AutoSize = true;
            this.lab_NewVerTitle.Location = new System.Drawing.Point(5, 40);
            this.lab_NewVerTitle.Name = "lab_NewVerTitle";
            this.lab_NewVerTitle.Size = new System.Drawing.Size(65, 12);
            this.lab_NewVerTitle.TabIndex = 2;
            this.lab_NewVerTitle.Text = "最新版本：";
            // 
            // lab_NewVer
            // 
            this.lab_NewVer.AutoSize = true;
            this.lab_NewVer.Location = new System.Drawing.Point(90, 40);
            this.lab_NewVer.Name = "lab_NewVer";
            this.lab_NewVer.Size = new System.Drawing.Size(0, 12);
            this.lab_NewVer.TabIndex = 3;
            // 
            // btn_DownLoad
            // 
            this.btn_DownLoad.Enabled = false;
            this.btn_DownLoad.Location = new System.Drawing.Point(256, 12);
            this.btn_DownLoad.Name = "btn_DownLoad";
            this.btn_DownLoad.Size = new System.Drawing.Size(75, 23);
            this.btn_DownLoad.TabIndex = 4;
            this.btn_DownLoad.Text = "下载新版本";
            this.btn_DownLoad.UseVisualStyleBackColor = true;
            this.btn_DownLoad.Click += new System.EventHandler(this.btn_DownLoad_Click);
            // 
            // lab_State
            // 
            this.lab_State.AutoSize = true;
            this.lab_State.Location = new System.Drawing.Point(5, 70);
            this.lab_State.Name = "lab_State";
            this.lab_State.Size = new System.Drawing.Size(0, 12);
            this.lab_State.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txb_UpdateLog);
            this.groupBox1.Location = new System.Drawing.Point(5, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(333, 214);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "更新说明";
            // 
            // txb_UpdateLog
            // 
            this.txb_UpdateLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txb_UpdateLog.Location = new System.Drawing.Point(3, 17);
            this.txb_UpdateLog.Multiline = true;
            this.txb_UpdateLog.Name = "txb_UpdateLog";
            this.txb_UpdateLog.ReadOnly = true;
            this.txb_UpdateLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txb_UpdateLog.Size = new System.Drawing.Size(327, 194);
            this.txb_UpdateLog.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(350, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(320, 240);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(680, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(320, 240);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            // 
            // FormSoftworeUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1190, 600);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lab_State);
            this.Controls.Add(this.btn_DownLoad);
            this.Controls.Add(this.lab_NewVer);
            this.Controls.Add(this.lab_NewVerTitle);
            this.Controls.Add(this.lab_CurVer);
            this.Controls.Add(this.lab_CurVerTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSoftworeUpdate";
            this.Text = "软件更新";
            this.Load += new System.EventHandler(this.FormSoftworeUpdate_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_CurVerTitle;
        private System.Windows.Forms.Label lab_CurVer;
        private System.Windows.Forms.Label lab_NewVerTitle;
        private System.Windows.Forms.Label lab_NewVer;
        private System.Windows.Forms.Button btn_DownLoad;
        private System.Windows.Forms.Label lab_State;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txb_UpdateLog;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
