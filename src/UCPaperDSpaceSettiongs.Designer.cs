namespace calrivex.PowerPointAdapter
{
    partial class UCPaperDSpaceSettiongs
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPaperDSpaceSettiongs));
            this.spaceUp = new System.Windows.Forms.NumericUpDown();
            this.labelUp = new System.Windows.Forms.Label();
            this.labelRight = new System.Windows.Forms.Label();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.spaceRight = new System.Windows.Forms.NumericUpDown();
            this.spaceLeft = new System.Windows.Forms.NumericUpDown();
            this.labelLeft = new System.Windows.Forms.Label();
            this.spaceDown = new System.Windows.Forms.NumericUpDown();
            this.labelDown = new System.Windows.Forms.Label();
            this.btnRevoke = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.spaceUp)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceDown)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // spaceUp
            // 
            this.spaceUp.Location = new System.Drawing.Point(183, 33);
            this.spaceUp.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spaceUp.Name = "spaceUp";
            this.spaceUp.Size = new System.Drawing.Size(76, 19);
            this.spaceUp.TabIndex = 2;
            this.spaceUp.ValueChanged += new System.EventHandler(this.spaceUp_ValueChanged);
            // 
            // labelUp
            // 
            this.labelUp.AutoSize = true;
            this.labelUp.Location = new System.Drawing.Point(181, 18);
            this.labelUp.Name = "labelUp";
            this.labelUp.Size = new System.Drawing.Size(23, 12);
            this.labelUp.TabIndex = 0;
            this.labelUp.Text = "上：";
            // 
            // labelRight
            // 
            this.labelRight.AutoSize = true;
            this.labelRight.Location = new System.Drawing.Point(308, 98);
            this.labelRight.Name = "labelRight";
            this.labelRight.Size = new System.Drawing.Size(23, 12);
            this.labelRight.TabIndex = 0;
            this.labelRight.Text = "右：";
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.pictureBox1);
            this.groupBox.Controls.Add(this.spaceUp);
            this.groupBox.Controls.Add(this.labelUp);
            this.groupBox.Controls.Add(this.spaceRight);
            this.groupBox.Controls.Add(this.labelRight);
            this.groupBox.Controls.Add(this.spaceLeft);
            this.groupBox.Controls.Add(this.labelLeft);
            this.groupBox.Controls.Add(this.spaceDown);
            this.groupBox.Controls.Add(this.labelDown);
            this.groupBox.Location = new System.Drawing.Point(13, 39);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(439, 238);
            this.groupBox.TabIndex = 13;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "紙上のデジタルペン操作範囲を設定してください";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(141, 58);
            this.pictureBox1.MaximumSize = new System.Drawing.Size(157, 126);
            this.pictureBox1.MinimumSize = new System.Drawing.Size(157, 126);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(157, 126);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // spaceRight
            // 
            this.spaceRight.Location = new System.Drawing.Point(310, 113);
            this.spaceRight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spaceRight.Name = "spaceRight";
            this.spaceRight.Size = new System.Drawing.Size(76, 19);
            this.spaceRight.TabIndex = 4;
            this.spaceRight.ValueChanged += new System.EventHandler(this.spaceRight_ValueChanged);
            // 
            // spaceLeft
            // 
            this.spaceLeft.Location = new System.Drawing.Point(54, 113);
            this.spaceLeft.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spaceLeft.Name = "spaceLeft";
            this.spaceLeft.Size = new System.Drawing.Size(76, 19);
            this.spaceLeft.TabIndex = 3;
            this.spaceLeft.ValueChanged += new System.EventHandler(this.spaceLeft_ValueChanged);
            // 
            // labelLeft
            // 
            this.labelLeft.AutoSize = true;
            this.labelLeft.Location = new System.Drawing.Point(52, 98);
            this.labelLeft.Name = "labelLeft";
            this.labelLeft.Size = new System.Drawing.Size(23, 12);
            this.labelLeft.TabIndex = 0;
            this.labelLeft.Text = "左：";
            // 
            // spaceDown
            // 
            this.spaceDown.Location = new System.Drawing.Point(183, 207);
            this.spaceDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spaceDown.Name = "spaceDown";
            this.spaceDown.Size = new System.Drawing.Size(76, 19);
            this.spaceDown.TabIndex = 5;
            this.spaceDown.ValueChanged += new System.EventHandler(this.spaceDown_ValueChanged);
            // 
            // labelDown
            // 
            this.labelDown.AutoSize = true;
            this.labelDown.Location = new System.Drawing.Point(181, 192);
            this.labelDown.Name = "labelDown";
            this.labelDown.Size = new System.Drawing.Size(23, 12);
            this.labelDown.TabIndex = 0;
            this.labelDown.Text = "下：";
            // 
            // btnRevoke
            // 
            this.btnRevoke.AutoSize = true;
            this.btnRevoke.BackColor = System.Drawing.Color.White;
            this.btnRevoke.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRevoke.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRevoke.ForeColor = System.Drawing.Color.Black;
            this.btnRevoke.Location = new System.Drawing.Point(363, 3);
            this.btnRevoke.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnRevoke.Name = "btnRevoke";
            this.btnRevoke.Size = new System.Drawing.Size(75, 23);
            this.btnRevoke.TabIndex = 15;
            this.btnRevoke.Text = "取り消し";
            this.btnRevoke.UseVisualStyleBackColor = false;
            this.btnRevoke.Click += new System.EventHandler(this.btnRevoke_Click);
            // 
            // btnApply
            // 
            this.btnApply.AutoSize = true;
            this.btnApply.BackColor = System.Drawing.Color.White;
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnApply.ForeColor = System.Drawing.Color.Black;
            this.btnApply.Location = new System.Drawing.Point(282, 3);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 14;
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
            this.labelTitle.TabIndex = 12;
            this.labelTitle.Text = "■用紙設定";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btnRevoke);
            this.flowLayoutPanel1.Controls.Add(this.btnApply);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(14, 283);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(438, 29);
            this.flowLayoutPanel1.TabIndex = 16;
            // 
            // UCPaperDSpaceSettiongs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.labelTitle);
            this.Name = "UCPaperDSpaceSettiongs";
            this.Size = new System.Drawing.Size(465, 320);
            this.Load += new System.EventHandler(this.UCPaperDSpaceSettiongs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spaceUp)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spaceDown)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown spaceUp;
        private System.Windows.Forms.Label labelUp;
        private System.Windows.Forms.Label labelRight;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.NumericUpDown spaceRight;
        private System.Windows.Forms.NumericUpDown spaceLeft;
        private System.Windows.Forms.Label labelLeft;
        private System.Windows.Forms.NumericUpDown spaceDown;
        private System.Windows.Forms.Label labelDown;
        private System.Windows.Forms.Button btnRevoke;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
