namespace ElteLin {
    using System;

    partial class Tours {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox AddTourGroup;
        private System.Windows.Forms.TextBox PlayerName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button AddTourButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox PlayerContactInfo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button LogFileBrowseButton1;
        private System.Windows.Forms.TextBox TourLogFile1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.OpenFileDialog OpenLogFileDialog;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox LogFileFormat;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.Button LogFileBrowseButton3;
        private System.Windows.Forms.TextBox TourLogFile3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button LogFileBrowseButton2;
        private System.Windows.Forms.TextBox TourLogFile2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button AdvancedButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tours));
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.AddTourGroup = new System.Windows.Forms.GroupBox();
            this.AdvancedButton = new System.Windows.Forms.Button();
            this.ClearButton = new System.Windows.Forms.Button();
            this.LogFileBrowseButton3 = new System.Windows.Forms.Button();
            this.TourLogFile3 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.LogFileBrowseButton2 = new System.Windows.Forms.Button();
            this.TourLogFile2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LogFileFormat = new System.Windows.Forms.ComboBox();
            this.AddTourButton = new System.Windows.Forms.Button();
            this.LogFileBrowseButton1 = new System.Windows.Forms.Button();
            this.TourLogFile1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.PlayerContactInfo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PlayerName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.OpenLogFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.AddTourGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(46, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 26);
            this.label1.TabIndex = 6;
            this.label1.Text = "Tours";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(12, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // AddTourGroup
            // 
            this.AddTourGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AddTourGroup.Controls.Add(this.AdvancedButton);
            this.AddTourGroup.Controls.Add(this.ClearButton);
            this.AddTourGroup.Controls.Add(this.LogFileBrowseButton3);
            this.AddTourGroup.Controls.Add(this.TourLogFile3);
            this.AddTourGroup.Controls.Add(this.label8);
            this.AddTourGroup.Controls.Add(this.LogFileBrowseButton2);
            this.AddTourGroup.Controls.Add(this.TourLogFile2);
            this.AddTourGroup.Controls.Add(this.label7);
            this.AddTourGroup.Controls.Add(this.label6);
            this.AddTourGroup.Controls.Add(this.LogFileFormat);
            this.AddTourGroup.Controls.Add(this.AddTourButton);
            this.AddTourGroup.Controls.Add(this.LogFileBrowseButton1);
            this.AddTourGroup.Controls.Add(this.TourLogFile1);
            this.AddTourGroup.Controls.Add(this.label5);
            this.AddTourGroup.Controls.Add(this.label4);
            this.AddTourGroup.Controls.Add(this.PlayerContactInfo);
            this.AddTourGroup.Controls.Add(this.label3);
            this.AddTourGroup.Controls.Add(this.PlayerName);
            this.AddTourGroup.Controls.Add(this.label2);
            this.AddTourGroup.Location = new System.Drawing.Point(12, 54);
            this.AddTourGroup.Name = "AddTourGroup";
            this.AddTourGroup.Size = new System.Drawing.Size(724, 202);
            this.AddTourGroup.TabIndex = 0;
            this.AddTourGroup.TabStop = false;
            this.AddTourGroup.Text = "Add and Score a Tour";

            this.AdvancedButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AdvancedButton.Location = new System.Drawing.Point(389, 173);
            this.AdvancedButton.Name = "AdvancedButton";
            this.AdvancedButton.Size = new System.Drawing.Size(102, 23);
            this.AdvancedButton.TabIndex = 15;
            this.AdvancedButton.Text = "Advanced...";
            this.AdvancedButton.UseVisualStyleBackColor = true;
            this.AdvancedButton.Click += new System.EventHandler(this.AdvancedButton_Click);
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearButton.Location = new System.Drawing.Point(497, 173);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(75, 23);
            this.ClearButton.TabIndex = 10;
            this.ClearButton.Text = "Clear Form";
            this.toolTip1.SetToolTip(this.ClearButton, "Click to clear the contents of this form");
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // LogFileBrowseButton3
            // 
            this.LogFileBrowseButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LogFileBrowseButton3.Location = new System.Drawing.Point(623, 118);
            this.LogFileBrowseButton3.Name = "LogFileBrowseButton3";
            this.LogFileBrowseButton3.Size = new System.Drawing.Size(75, 23);
            this.LogFileBrowseButton3.TabIndex = 7;
            this.LogFileBrowseButton3.Text = "Browse...";
            this.toolTip1.SetToolTip(this.LogFileBrowseButton3, "Click to select a log file");
            this.LogFileBrowseButton3.UseVisualStyleBackColor = true;
            this.LogFileBrowseButton3.Click += new System.EventHandler(this.LogFileBrowseButton3_Click);
            // 
            // TourLogFile3
            // 
            this.TourLogFile3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TourLogFile3.BackColor = System.Drawing.SystemColors.Window;
            this.TourLogFile3.Location = new System.Drawing.Point(121, 120);
            this.TourLogFile3.Name = "TourLogFile3";
            this.TourLogFile3.Size = new System.Drawing.Size(496, 20);
            this.TourLogFile3.TabIndex = 6;
            this.toolTip1.SetToolTip(this.TourLogFile3, "Enter the location of a log file for the tour");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(34, 123);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Tour Log File 3:";
            // 
            // LogFileBrowseButton2
            // 
            this.LogFileBrowseButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LogFileBrowseButton2.Location = new System.Drawing.Point(623, 92);
            this.LogFileBrowseButton2.Name = "LogFileBrowseButton2";
            this.LogFileBrowseButton2.Size = new System.Drawing.Size(75, 23);
            this.LogFileBrowseButton2.TabIndex = 5;
            this.LogFileBrowseButton2.Text = "Browse...";
            this.toolTip1.SetToolTip(this.LogFileBrowseButton2, "Click to select a log file");
            this.LogFileBrowseButton2.UseVisualStyleBackColor = true;
            this.LogFileBrowseButton2.Click += new System.EventHandler(this.LogFileBrowseButton2_Click);
            // 
            // TourLogFile2
            // 
            this.TourLogFile2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TourLogFile2.BackColor = System.Drawing.SystemColors.Window;
            this.TourLogFile2.Location = new System.Drawing.Point(121, 95);
            this.TourLogFile2.Name = "TourLogFile2";
            this.TourLogFile2.Size = new System.Drawing.Size(496, 20);
            this.TourLogFile2.TabIndex = 4;
            this.toolTip1.SetToolTip(this.TourLogFile2, "Enter the location of a log file for the tour");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(34, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(81, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Tour Log File 2:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(33, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Log File Format:";
            // 
            // LogFileFormat
            // 
            this.LogFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogFileFormat.FormattingEnabled = true;
            this.LogFileFormat.Location = new System.Drawing.Point(121, 146);
            this.LogFileFormat.MaxDropDownItems = 30;
            this.LogFileFormat.Name = "LogFileFormat";
            this.LogFileFormat.Size = new System.Drawing.Size(227, 21);
            this.LogFileFormat.TabIndex = 8;
            this.toolTip1.SetToolTip(this.LogFileFormat, "Select the format on the tour log file");
            // 
            // AddTourButton
            // 
            this.AddTourButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AddTourButton.Location = new System.Drawing.Point(578, 173);
            this.AddTourButton.Name = "AddTourButton";
            this.AddTourButton.Size = new System.Drawing.Size(121, 23);
            this.AddTourButton.TabIndex = 9;
            this.AddTourButton.Text = "Add and Score Tour";
            this.toolTip1.SetToolTip(this.AddTourButton, "Click to add the tour and generate a score");
            this.AddTourButton.UseVisualStyleBackColor = true;
            this.AddTourButton.Click += new System.EventHandler(this.AddTourButton_Click);
            // 
            // LogFileBrowseButton1
            // 
            this.LogFileBrowseButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LogFileBrowseButton1.Location = new System.Drawing.Point(624, 66);
            this.LogFileBrowseButton1.Name = "LogFileBrowseButton1";
            this.LogFileBrowseButton1.Size = new System.Drawing.Size(75, 23);
            this.LogFileBrowseButton1.TabIndex = 3;
            this.LogFileBrowseButton1.Text = "Browse...";
            this.toolTip1.SetToolTip(this.LogFileBrowseButton1, "Click to select a log file");
            this.LogFileBrowseButton1.UseVisualStyleBackColor = true;
            this.LogFileBrowseButton1.Click += new System.EventHandler(this.LogFileBrowseButton1_Click);
            // 
            // TourLogFile1
            // 
            this.TourLogFile1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TourLogFile1.BackColor = System.Drawing.SystemColors.Window;
            this.TourLogFile1.Location = new System.Drawing.Point(121, 68);
            this.TourLogFile1.Name = "TourLogFile1";
            this.TourLogFile1.Size = new System.Drawing.Size(496, 20);
            this.TourLogFile1.TabIndex = 2;
            this.toolTip1.SetToolTip(this.TourLogFile1, "Enter the location of a log file for the tour");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Tour Log File 1:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(354, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "(optional)";
            // 
            // PlayerContactInfo
            // 
            this.PlayerContactInfo.BackColor = System.Drawing.SystemColors.Window;
            this.PlayerContactInfo.Location = new System.Drawing.Point(121, 42);
            this.PlayerContactInfo.MaxLength = 1000;
            this.PlayerContactInfo.Name = "PlayerContactInfo";
            this.PlayerContactInfo.Size = new System.Drawing.Size(227, 20);
            this.PlayerContactInfo.TabIndex = 1;
            this.toolTip1.SetToolTip(this.PlayerContactInfo, "Enter mobile phone number, email address, etc.");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Player Contact Info:";
            // 
            // PlayerName
            // 
            this.PlayerName.BackColor = System.Drawing.SystemColors.Window;
            this.PlayerName.Location = new System.Drawing.Point(121, 16);
            this.PlayerName.MaxLength = 50;
            this.PlayerName.Name = "PlayerName";
            this.PlayerName.Size = new System.Drawing.Size(227, 20);
            this.PlayerName.TabIndex = 0;
            this.toolTip1.SetToolTip(this.PlayerName, "Enter name of player");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Name of Player:";
            // 
            // OpenLogFileDialog
            // 
            this.OpenLogFileDialog.DefaultExt = "gpx";
            this.OpenLogFileDialog.FileName = "openFileDialog1";
            this.OpenLogFileDialog.Title = "Open Log File";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ProgressBar.Enabled = false;
            this.ProgressBar.Location = new System.Drawing.Point(551, 19);
            this.ProgressBar.MarqueeAnimationSpeed = 50;
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(185, 16);
            this.ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.ProgressBar.TabIndex = 7;
            this.ProgressBar.Value = 50;
            this.ProgressBar.Visible = false;
            // 
            // Tours
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(748, 398);
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.AddTourGroup);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Tours";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Tours";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.AddTourGroup.ResumeLayout(false);
            this.AddTourGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
