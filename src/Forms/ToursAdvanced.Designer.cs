namespace ElteLin.Forms {
    using System;

    partial class ToursAdvanced {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown SmallSegmentDistance;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown SmallSegmentTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown LargeSegmentDistance;
        private System.Windows.Forms.Button DefaultsButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelDialogButton;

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
            this.label1 = new System.Windows.Forms.Label();
            this.SmallSegmentDistance = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.SmallSegmentTime = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.LargeSegmentDistance = new System.Windows.Forms.NumericUpDown();
            this.DefaultsButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelDialogButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.SmallSegmentDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmallSegmentTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LargeSegmentDistance)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Small segment distance (m):";
            // 
            // SmallSegmentDistance
            // 
            this.SmallSegmentDistance.DecimalPlaces = 1;
            this.SmallSegmentDistance.Location = new System.Drawing.Point(170, 16);
            this.SmallSegmentDistance.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.SmallSegmentDistance.Name = "SmallSegmentDistance";
            this.SmallSegmentDistance.Size = new System.Drawing.Size(100, 20);
            this.SmallSegmentDistance.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Text = "Small segment time (s):";
            // 
            // SmallSegmentTime
            // 
            this.SmallSegmentTime.Location = new System.Drawing.Point(170, 42);
            this.SmallSegmentTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.SmallSegmentTime.Name = "SmallSegmentTime";
            this.SmallSegmentTime.Size = new System.Drawing.Size(100, 20);
            this.SmallSegmentTime.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Text = "Large segment distance (m):";
            // 
            // LargeSegmentDistance
            // 
            this.LargeSegmentDistance.DecimalPlaces = 1;
            this.LargeSegmentDistance.Location = new System.Drawing.Point(170, 68);
            this.LargeSegmentDistance.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.LargeSegmentDistance.Name = "LargeSegmentDistance";
            this.LargeSegmentDistance.Size = new System.Drawing.Size(100, 20);
            this.LargeSegmentDistance.TabIndex = 2;
            // 
            // DefaultsButton
            // 
            this.DefaultsButton.Location = new System.Drawing.Point(12, 102);
            this.DefaultsButton.Name = "DefaultsButton";
            this.DefaultsButton.Size = new System.Drawing.Size(75, 23);
            this.DefaultsButton.TabIndex = 3;
            this.DefaultsButton.Text = "Defaults";
            this.DefaultsButton.UseVisualStyleBackColor = true;
            this.DefaultsButton.Click += new System.EventHandler(this.DefaultsButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(114, 102);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelDialogButton
            // 
            this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelDialogButton.Location = new System.Drawing.Point(195, 102);
            this.CancelDialogButton.Name = "CancelDialogButton";
            this.CancelDialogButton.Size = new System.Drawing.Size(75, 23);
            this.CancelDialogButton.TabIndex = 5;
            this.CancelDialogButton.Text = "Cancel";
            this.CancelDialogButton.UseVisualStyleBackColor = true;
            // 
            // ToursAdvanced
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelDialogButton;
            this.ClientSize = new System.Drawing.Size(284, 137);
            this.Controls.Add(this.DefaultsButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CancelDialogButton);
            this.Controls.Add(this.SmallSegmentDistance);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SmallSegmentTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LargeSegmentDistance);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ToursAdvanced";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Tour Settings";
            ((System.ComponentModel.ISupportInitialize)(this.SmallSegmentDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmallSegmentTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LargeSegmentDistance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
