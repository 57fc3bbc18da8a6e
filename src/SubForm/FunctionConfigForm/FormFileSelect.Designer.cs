namespace MIROZA.SubForm.FunctionConfigForm
{
    partial class FormFileSelect
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txb_FillByte = new System.Windows.Forms.TextBox();
            this.rb_Fillcus = new System.Windows.Forms.RadioButton();
            this.rb_FillRandom = new System.Windows.Forms.RadioButton();
            this.rb_0xFF = new System.Windows.Forms.RadioButton();
            this.rb_0x00 = new System.Windows.Forms.RadioButton();
            this.lab_CheckValue = new System.Windows.Forms.Label();
            this.btn_Del = new System.Windows.Forms.Button();
            this.dgv_FileList = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmb_fwRanges = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_ClearAllFw = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加固件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除固件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_Add = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_FileList)).BeginInit();
            this.btn_ClearAllFw.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(717, 183);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(129, 42);
            this.groupBox1.TabIndex = 157;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "固件信息";
            // 
            // txb_FillByte
            // 
            this.txb_FillByte.Location = new System.Drawing.Point(918, 127);
            this.txb_FillByte.Name = "txb_FillByte";
            this.txb_FillByte.Size = new System.Drawing.Size(30, 21);
            this.txb_FillByte.TabIndex = 158;
            this.txb_FillByte.Text = "FF";
            this.txb_FillByte.Visible = false;
            // 
            // rb_Fillcus
            // 
            this.rb_Fillcus.AutoSize = true;
            this.rb_Fillcus.Location = new System.Drawing.Point(853, 129);
            this.rb_Fillcus.Name = "rb_Fillcus";
            this.rb_Fillcus.Size = new System.Drawing.Size(59, 16);
            this.rb_Fillcus.TabIndex = 157;
            this.rb_Fillcus.TabStop = true;
            this.rb_Fillcus.Text = "自定义";
            this.rb_Fillcus.UseVisualStyleBackColor = true;
            this.rb_Fillcus.Visible = false;
            // 
            // rb_FillRandom
            // 
            this.rb_FillRandom.AutoSize = true;
            this.rb_FillRandom.Location = new System.Drawing.Point(699, 129);
            this.rb_FillRandom.Name = "rb_FillRandom";
            this.rb_FillRandom.Size = new System.Drawing.Size(131, 16);
            this.rb_FillRandom.TabIndex = 157;
            this.rb_FillRandom.TabStop = true;
            this.rb_FillRandom.Text = "空片数据随机数填充";
            this.rb_FillRandom.UseVisualStyleBackColor = true;
            this.rb_FillRandom.Visible = false;
            // 
            // rb_0xFF
            // 
            this.rb_0xFF.AutoSize = true;
            this.rb_0xFF.Location = new System.Drawing.Point(853, 96);
            this.rb_0xFF.Name = "rb_0xFF";
            this.rb_0xFF.Size = new System.Drawing.Size(95, 16);
            this.rb_0xFF.TabIndex = 157;
            this.rb_0xFF.TabStop = true;
            this.rb_0xFF.Text = "空片数据0xFF";
            this.rb_0xFF.UseVisualStyleBackColor = true;
            this.rb_0xFF.Visible = false;
            // 
            // rb_0x00
            // 
            this.rb_0x00.AutoSize = true;
            this.rb_0x00.Checked = true;
            this.rb_0x00.Location = new System.Drawing.Point(699, 96);
            this.rb_0x00.Name = "rb_0x00";
            this.rb_0x00.Size = new System.Drawing.Size(95, 16);
            this.rb_0x00.TabIndex = 157;
            this.rb_0x00.TabStop = true;
            this.rb_0x00.Text = "空片数据0x00";
            this.rb_0x00.UseVisualStyleBackColor = true;
            this.rb_0x00.Visible = false;
            // 
            // lab_CheckValue
            // 
            this.lab_CheckValue.AutoSize = true;
            this.lab_CheckValue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_CheckValue.ForeColor = System.Drawing.Color.Blue;
            this.lab_CheckValue.Location = new System.Drawing.Point(12, 481);
            this.lab_CheckValue.Name = "lab_CheckValue";
            this.lab_CheckValue.Size = new System.Drawing.Size(0, 12);
            this.lab_CheckValue.TabIndex = 156;
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new System.Drawing.Point(526, 10);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(75, 23);
            this.btn_Del.TabIndex = 155;
            this.btn_Del.Text = "删除固件";
            this.btn_Del.UseVisualStyleBackColor = true;
            // 
            // dgv_FileList
            // 
            this.dgv_FileList.AllowDrop = true;
            this.dgv_FileList.AllowUserToAddRows = false;
            this.dgv_FileList.AllowUserToDeleteRows = false;
            this.dgv_FileList.AllowUserToResizeRows = false;
            this.dgv_FileList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_FileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_FileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.Column9,
            this.dataGridViewButtonColumn1,
            this.Column8,
            this.cmb_fwRanges});
            this.dgv_FileList.ContextMenuStrip = this.btn_ClearAllFw;
            this.dgv_FileList.Location = new System.Drawing.Point(5, 39);
            this.dgv_FileList.MultiSelect = false;
            this.dgv_FileList.Name = "dgv_FileList";
            this.dgv_FileList.RowHeadersVisible = false;
            this.dgv_FileList.RowTemplate.Height = 23;
            this.dgv_FileList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_FileList.Size = new System.Drawing.Size(591, 424);
            this.dgv_FileList.TabIndex = 154;
            this.dgv_FileList.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgv_FileList_DragDrop);
            this.dgv_FileList.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgv_FileList_DragEnter);
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "序号";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 55;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 55;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.HeaderText = "文件名";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 100;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "起始地址";
            this.Column9.Name = "Column9";
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column9.Width = 70;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "结束地址";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewButtonColumn1.Width = 70;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "占用空间";
            this.Column8.Name = "Column8";
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 70;
            // 
            // cmb_fwRanges
            // 
            this.cmb_fwRanges.HeaderText = "固件类型";
            this.cmb_fwRanges.Name = "cmb_fwRanges";
            this.cmb_fwRanges.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmb_fwRanges.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cmb_fwRanges.Width = 70;
            // 
            // btn_ClearAllFw
            // 
            this.btn_ClearAllFw.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加固件ToolStripMenuItem,
            this.删除固件ToolStripMenuItem,
            this.全部删除ToolStripMenuItem});
            this.btn_ClearAllFw.Name = "btn_ClearAllFw";
            this.btn_ClearAllFw.Size = new System.Drawing.Size(125, 70);
            this.btn_ClearAllFw.Text = "全部删除";
            // 
            // 添加固件ToolStripMenuItem
            // 
            this.添加固件ToolStripMenuItem.Name = "添加固件ToolStripMenuItem";
            this.添加固件ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.添加固件ToolStripMenuItem.Text = "添加固件";
            this.添加固件ToolStripMenuItem.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // 删除固件ToolStripMenuItem
            // 
            this.删除固件ToolStripMenuItem.Name = "删除固件ToolStripMenuItem";
            this.删除固件ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除固件ToolStripMenuItem.Text = "删除固件";
            this.删除固件ToolStripMenuItem.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // 全部删除ToolStripMenuItem
            // 
            this.全部删除ToolStripMenuItem.Name = "全部删除ToolStripMenuItem";
            this.全部删除ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.全部删除ToolStripMenuItem.Text = "全部删除";
            this.全部删除ToolStripMenuItem.Click += new System.EventHandler(this.全部删除ToolStripMenuItem_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(445, 10);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(75, 23);
            this.btn_Add.TabIndex = 155;
            this.btn_Add.Text = "添加固件";
            this.btn_Add.UseVisualStyleBackColor = true;
            // 
            // FormFileSelect
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 1460);
            this.Controls.Add(this.btn_Del);
            this.Controls.Add(this.lab_CheckValue);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.dgv_FileList);
            this.Controls.Add(this.txb_FillByte);
            this.Controls.Add(this.rb_Fillcus);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rb_FillRandom);
            this.Controls.Add(this.rb_0x00);
            this.Controls.Add(this.rb_0xFF);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormFileSelect";
            this.Text = "FormFileSelect";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_FileList)).EndInit();
            this.btn_ClearAllFw.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Del;
        private System.Windows.Forms.DataGridView dgv_FileList;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Label lab_CheckValue;
        private System.Windows.Forms.TextBox txb_FillByte;
        private System.Windows.Forms.RadioButton rb_Fillcus;
        private System.Windows.Forms.RadioButton rb_FillRandom;
        private System.Windows.Forms.RadioButton rb_0xFF;
        private System.Windows.Forms.RadioButton rb_0x00;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmb_fwRanges;
        private System.Windows.Forms.ContextMenuStrip btn_ClearAllFw;
        private System.Windows.Forms.ToolStripMenuItem 全部删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加固件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除固件ToolStripMenuItem;
    }
}
