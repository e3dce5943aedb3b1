namespace calrivex.PowerPointAdapter
{
    partial class PPSettingsForm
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnPaperDetail = new System.Windows.Forms.Button();
            this.btnPaper = new System.Windows.Forms.Button();
            this.btnDisp = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnPaperDetail);
            this.splitContainer1.Panel1.Controls.Add(this.btnPaper);
            this.splitContainer1.Panel1.Controls.Add(this.btnDisp);
            this.splitContainer1.Panel1MinSize = 145;
            this.splitContainer1.Panel2MinSize = 145;
            this.splitContainer1.Size = new System.Drawing.Size(610, 320);
            this.splitContainer1.SplitterDistance = 145;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // btnPaperDetail
            // 
            this.btnPaperDetail.BackColor = System.Drawing.Color.White;
            this.btnPaperDetail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPaperDetail.ForeColor = System.Drawing.Color.Black;
            this.btnPaperDetail.Location = new System.Drawing.Point(0, 64);
            this.btnPaperDetail.Name = "btnPaperDetail";
            this.btnPaperDetail.Size = new System.Drawing.Size(143, 33);
            this.btnPaperDetail.TabIndex = 3;
            this.btnPaperDetail.Text = " 用紙設定（詳細）";
            this.btnPaperDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPaperDetail.UseVisualStyleBackColor = false;
            this.btnPaperDetail.Click += new System.EventHandler(this.btnPaperDetail_Click);
            // 
            // btnPaper
            // 
            this.btnPaper.BackColor = System.Drawing.Color.White;
            this.btnPaper.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPaper.ForeColor = System.Drawing.Color.Black;
            this.btnPaper.Location = new System.Drawing.Point(0, 32);
            this.btnPaper.Name = "btnPaper";
            this.btnPaper.Size = new System.Drawing.Size(143, 33);
            this.btnPaper.TabIndex = 2;
            this.btnPaper.Text = " 用紙設定";
            this.btnPaper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPaper.UseVisualStyleBackColor = false;
            this.btnPaper.Click += new System.EventHandler(this.btnPaper_Click);
            // 
            // btnDisp
            // 
            this.btnDisp.BackColor = System.Drawing.Color.DarkOrange;
            this.btnDisp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDisp.ForeColor = System.Drawing.Color.Black;
            this.btnDisp.Location = new System.Drawing.Point(0, 0);
            this.btnDisp.Name = "btnDisp";
            this.btnDisp.Size = new System.Drawing.Size(143, 33);
            this.btnDisp.TabIndex = 1;
            this.btnDisp.Text = " ディスプレイ設定";
            this.btnDisp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDisp.UseVisualStyleBackColor = false;
            this.btnDisp.Click += new System.EventHandler(this.btnDisp_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(610, 25);
            this.panel1.TabIndex = 1;
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PPSettingsForm_MouseMove);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PPSettingsForm_MouseDown);
            // 
            // PPSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(610, 345);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "PPSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PPSettingsForm";
            this.Load += new System.EventHandler(this.PPSettingsForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnDisp;
        private System.Windows.Forms.Button btnPaper;
        private System.Windows.Forms.Button btnPaperDetail;
        private System.Windows.Forms.Panel panel1;
    }
}
