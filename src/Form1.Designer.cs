namespace DepressionWF
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.richTextBoxTale = new System.Windows.Forms.RichTextBox();
            this.buttonRecord = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonAnalyse = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panelVolume = new System.Windows.Forms.Panel();
            this.labelGender = new System.Windows.Forms.Label();
            this.comboBoxGender = new System.Windows.Forms.ComboBox();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.richTextBoxResult = new System.Windows.Forms.RichTextBox();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.openFileDialogAudioSample = new System.Windows.Forms.OpenFileDialog();
            this.pictureBoxProcessing = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProcessing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBoxTale
            // 
            this.richTextBoxTale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxTale.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxTale.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxTale.Name = "richTextBoxTale";
            this.richTextBoxTale.ReadOnly = true;
            this.richTextBoxTale.Size = new System.Drawing.Size(984, 496);
            this.richTextBoxTale.TabIndex = 0;
            this.richTextBoxTale.Text = "";
            // 
            // buttonRecord
            // 
            this.buttonRecord.BackColor = System.Drawing.Color.LightSeaGreen;
            this.buttonRecord.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.buttonRecord.FlatAppearance.BorderSize = 2;
            this.buttonRecord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGreen;
            this.buttonRecord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PaleGreen;
            this.buttonRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonRecord.Location = new System.Drawing.Point(109, 56);
            this.buttonRecord.Name = "buttonRecord";
            this.buttonRecord.Size = new System.Drawing.Size(100, 40);
            this.buttonRecord.TabIndex = 1;
            this.buttonRecord.Text = "START RECORDING";
            this.buttonRecord.UseVisualStyleBackColor = false;
            this.buttonRecord.Click += new System.EventHandler(this.buttonRecord_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.BackColor = System.Drawing.Color.LightSeaGreen;
            this.buttonLoad.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.buttonLoad.FlatAppearance.BorderSize = 2;
            this.buttonLoad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGreen;
            this.buttonLoad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PaleGreen;
            this.buttonLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonLoad.Location = new System.Drawing.Point(3, 56);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(100, 40);
            this.buttonLoad.TabIndex = 2;
            this.buttonLoad.Text = "LOAD RECORDING";
            this.buttonLoad.UseVisualStyleBackColor = false;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonAnalyse
            // 
            this.buttonAnalyse.BackColor = System.Drawing.Color.LightSeaGreen;
            this.buttonAnalyse.Enabled = false;
            this.buttonAnalyse.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.buttonAnalyse.FlatAppearance.BorderSize = 2;
            this.buttonAnalyse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGreen;
            this.buttonAnalyse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PaleGreen;
            this.buttonAnalyse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAnalyse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonAnalyse.Location = new System.Drawing.Point(3, 217);
            this.buttonAnalyse.Name = "buttonAnalyse";
            this.buttonAnalyse.Size = new System.Drawing.Size(160, 40);
            this.buttonAnalyse.TabIndex = 3;
            this.buttonAnalyse.Text = "ASSESSMENT";
            this.buttonAnalyse.UseVisualStyleBackColor = false;
            this.buttonAnalyse.Click += new System.EventHandler(this.buttonAnalyse_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(78, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 74);
            this.label1.TabIndex = 4;
            this.label1.Text = "Microphone volume";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelVolume
            // 
            this.panelVolume.BackColor = System.Drawing.Color.Silver;
            this.panelVolume.Location = new System.Drawing.Point(159, 102);
            this.panelVolume.Name = "panelVolume";
            this.panelVolume.Size = new System.Drawing.Size(50, 109);
            this.panelVolume.TabIndex = 5;
            // 
            // labelGender
            // 
            this.labelGender.Location = new System.Drawing.Point(45, 26);
            this.labelGender.Name = "labelGender";
            this.labelGender.Size = new System.Drawing.Size(65, 24);
            this.labelGender.TabIndex = 6;
            this.labelGender.Text = "Gender:";
            this.labelGender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxGender
            // 
            this.comboBoxGender.FormattingEnabled = true;
            this.comboBoxGender.Items.AddRange(new object[] {
            "male",
            "female"});
            this.comboBoxGender.Location = new System.Drawing.Point(116, 29);
            this.comboBoxGender.Name = "comboBoxGender";
            this.comboBoxGender.Size = new System.Drawing.Size(93, 21);
            this.comboBoxGender.TabIndex = 7;
            this.comboBoxGender.Text = "male";
            this.comboBoxGender.SelectedIndexChanged += new System.EventHandler(this.comboBoxGender_SelectedIndexChanged);
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            "french",
            "italian",
            "hungarian",
            "german",
            "english"});
            this.comboBoxLanguage.Location = new System.Drawing.Point(116, 5);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(93, 21);
            this.comboBoxLanguage.TabIndex = 9;
            this.comboBoxLanguage.Text = "hungarian";
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // labelLanguage
            // 
            this.labelLanguage.Location = new System.Drawing.Point(45, 2);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(65, 24);
            this.labelLanguage.TabIndex = 8;
            this.labelLanguage.Text = "Language:";
            this.labelLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // richTextBoxResult
            // 
            this.richTextBoxResult.Location = new System.Drawing.Point(3, 263);
            this.richTextBoxResult.Name = "richTextBoxResult";
            this.richTextBoxResult.ReadOnly = true;
            this.richTextBoxResult.Size = new System.Drawing.Size(206, 96);
            this.richTextBoxResult.TabIndex = 10;
            this.richTextBoxResult.Text = "";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(3, 365);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(206, 99);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 11;
            this.pictureBoxLogo.TabStop = false;
            // 
            // openFileDialogAudioSample
            // 
            this.openFileDialogAudioSample.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialogAudioSample_FileOk);
            // 
            // pictureBoxProcessing
            // 
            this.pictureBoxProcessing.Location = new System.Drawing.Point(169, 217);
            this.pictureBoxProcessing.Name = "pictureBoxProcessing";
            this.pictureBoxProcessing.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxProcessing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxProcessing.TabIndex = 12;
            this.pictureBoxProcessing.TabStop = false;
            this.pictureBoxProcessing.Click += new System.EventHandler(this.pictureBoxProcessing_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 469);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(203, 26);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.labelLanguage);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel1.Controls.Add(this.buttonRecord);
            this.splitContainer1.Panel1.Controls.Add(this.buttonLoad);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBoxProcessing);
            this.splitContainer1.Panel1.Controls.Add(this.buttonAnalyse);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBoxLogo);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.richTextBoxResult);
            this.splitContainer1.Panel1.Controls.Add(this.panelVolume);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxLanguage);
            this.splitContainer1.Panel1.Controls.Add(this.labelGender);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxGender);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.richTextBoxTale);
            this.splitContainer1.Size = new System.Drawing.Size(1204, 496);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.TabIndex = 15;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.label3);
            this.splitContainer2.Panel2.Controls.Add(this.label2);
            this.splitContainer2.Size = new System.Drawing.Size(1204, 552);
            this.splitContainer2.SplitterDistance = 496;
            this.splitContainer2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(712, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(480, 24);
            this.label3.TabIndex = 16;
            this.label3.Text = "Voice Research Group";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(9, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(468, 33);
            this.label2.TabIndex = 15;
            this.label2.Text = "Psychological State Assessment";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.CadetBlue;
            this.ClientSize = new System.Drawing.Size(1204, 552);
            this.Controls.Add(this.splitContainer2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(967, 558);
            this.Name = "Form1";
            this.Text = "Psychological State Assessment";
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProcessing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.RichTextBox richTextBoxTale;
        private System.Windows.Forms.Button buttonRecord;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonAnalyse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelVolume;
        private System.Windows.Forms.Label labelGender;
        private System.Windows.Forms.ComboBox comboBoxGender;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.RichTextBox richTextBoxResult;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.OpenFileDialog openFileDialogAudioSample;
        private System.Windows.Forms.PictureBox pictureBoxProcessing;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
