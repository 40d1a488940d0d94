namespace ElteLin {
    using System;

    partial class Results {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView ToursGrid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView TourLogGrid;
        private System.Windows.Forms.Button DeleteTourButton;
        private System.Windows.Forms.Button PrintButton;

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
            this.ToursGrid = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.TourLogGrid = new System.Windows.Forms.DataGridView();
            this.DeleteTourButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ToursGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourLogGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 26);
            this.label1.TabIndex = 4;
            this.label1.Text = "Results";
            // 
            // ToursGrid
            // 
            this.ToursGrid.AllowUserToAddRows = false;
            this.ToursGrid.AllowUserToDeleteRows = false;
            this.ToursGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ToursGrid.Location = new System.Drawing.Point(12, 54);
            this.ToursGrid.MultiSelect = false;
            this.ToursGrid.Name = "ToursGrid";
            this.ToursGrid.ReadOnly = true;
            this.ToursGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ToursGrid.Size = new System.Drawing.Size(724, 180);
            this.ToursGrid.TabIndex = 0;
            this.ToursGrid.SelectionChanged += new System.EventHandler(this.ToursGrid_SelectionChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 245);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Scoring Log:";
            // 
            // TourLogGrid
            // 
            this.TourLogGrid.AllowUserToAddRows = false;
            this.TourLogGrid.AllowUserToDeleteRows = false;
            this.TourLogGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TourLogGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.TourLogGrid.Location = new System.Drawing.Point(12, 261);
            this.TourLogGrid.Name = "TourLogGrid";
            this.TourLogGrid.ReadOnly = true;
            this.TourLogGrid.Size = new System.Drawing.Size(724, 96);
            this.TourLogGrid.TabIndex = 1;
            // 
            // DeleteTourButton
            // 
            this.DeleteTourButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteTourButton.Location = new System.Drawing.Point(580, 365);
            this.DeleteTourButton.Name = "DeleteTourButton";
            this.DeleteTourButton.Size = new System.Drawing.Size(75, 23);
            this.DeleteTourButton.TabIndex = 2;
            this.DeleteTourButton.Text = "Delete Tour";
            this.DeleteTourButton.UseVisualStyleBackColor = true;
            this.DeleteTourButton.Click += new System.EventHandler(this.DeleteTourButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PrintButton.Location = new System.Drawing.Point(661, 365);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(75, 23);
            this.PrintButton.TabIndex = 3;
            this.PrintButton.Text = "Print...";
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // Results
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(748, 398);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.DeleteTourButton);
            this.Controls.Add(this.TourLogGrid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ToursGrid);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Results";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Results";
            ((System.ComponentModel.ISupportInitialize)(this.ToursGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TourLogGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
