namespace calrivex.PowerPointAdapter
{
    partial class UCPaperSettiongs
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
            this.btnRevoke = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.labelSize = new System.Windows.Forms.Label();
            this.comboSize = new System.Windows.Forms.ComboBox();
            this.labelDirection = new System.Windows.Forms.Label();
            this.comboDirection = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRevoke
            // 
            this.btnRevoke.AutoSize = true;
            this.btnRevoke.BackColor = System.Drawing.Color.White;
            this.btnRevoke.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRevoke.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRevoke.ForeColor = System.Drawing.Color.Black;
            this.btnRevoke.Location = new System.Drawing.Point(364, 3);
            this.btnRevoke.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnRevoke.Name = "btnRevoke";
            this.btnRevoke.Size = new System.Drawing.Size(75, 23);
            this.btnRevoke.TabIndex = 11;
            this.btnRevoke.Text = "取り消し";
            this.btnRevoke.UseVisualStyleBackColor = false;
            this.btnRevoke.Click += new System.EventHandler(this.btnRevoke_Click);
            // 
            // btnApply
            // 
            this.btnApply.AutoSize = true;
            this.btnApply.BackColor = System.Drawing.Color.White;
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnApply.ForeColor = System.Drawing.Color.Black;
            this.btnApply.Location = new System.Drawing.Point(283, 3);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "適用";
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(11, 13);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(70, 12);
            this.labelTitle.TabIndex = 8;
            this.labelTitle.Text = "■用紙設定";
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.labelSize);
            this.groupBox.Controls.Add(this.comboSize);
            this.groupBox.Controls.Add(this.labelDirection);
            this.groupBox.Controls.Add(this.comboDirection);
            this.groupBox.Location = new System.Drawing.Point(13, 39);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(439, 238);
            this.groupBox.TabIndex = 9;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "スライドのサイズと向きを選択してください。";
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new System.Drawing.Point(52, 58);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(101, 12);
            this.labelSize.TabIndex = 0;
            this.labelSize.Text = "スライドのサイズ：";
            // 
            // comboSize
            // 
            this.comboSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSize.Location = new System.Drawing.Point(183, 55);
            this.comboSize.Name = "comboSize";
            this.comboSize.Size = new System.Drawing.Size(180, 20);
            this.comboSize.TabIndex = 2;
            // 
            // labelDirection
            // 
            this.labelDirection.AutoSize = true;
            this.labelDirection.Location = new System.Drawing.Point(52, 113);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new System.Drawing.Size(35, 12);
            this.labelDirection.TabIndex = 0;
            this.labelDirection.Text = "向き：";
            // 
            // comboDirection
            // 
            this.comboDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDirection.Location = new System.Drawing.Point(183, 110);
            this.comboDirection.Name = "comboDirection";
            this.comboDirection.Size = new System.Drawing.Size(76, 20);
            this.comboDirection.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btnRevoke);
            this.flowLayoutPanel1.Controls.Add(this.btnApply);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(13, 283);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(439, 29);
            this.flowLayoutPanel1.TabIndex = 12;
            // 
            // UCPaperSettiongs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBox);
            this.Name = "UCPaperSettiongs";
            this.Size = new System.Drawing.Size(465, 320);
            this.Load += new System.EventHandler(this.UCPaperSettiongs_Load);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnRevoke;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.ComboBox comboSize;
        private System.Windows.Forms.Label labelDirection;
        private System.Windows.Forms.ComboBox comboDirection;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
