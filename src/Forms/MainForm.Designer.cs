namespace ElteLin.Forms {
    using System;

    partial class MainForm {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem EventMenu;
        private System.Windows.Forms.ToolStripMenuItem NewEventMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenEventMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetPlayingFieldMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetScoringScriptMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GenerateWaypointFileMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewMenu;
        private System.Windows.Forms.ToolStripMenuItem ToursMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ResultsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpMenu;
        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem;
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripStatusLabel EventSummary;
        private System.Windows.Forms.OpenFileDialog OpenDialog;
        private System.Windows.Forms.SaveFileDialog SaveDialog;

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
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.EventMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.NewEventMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenEventMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetPlayingFieldMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetScoringScriptMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GenerateWaypointFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToursMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ResultsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.EventSummary = new System.Windows.Forms.ToolStripStatusLabel();
            this.OpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.MainMenu.SuspendLayout();
            this.StatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EventMenu,
            this.ViewMenu,
            this.HelpMenu});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(764, 24);
            this.MainMenu.TabIndex = 0;
            // 
            // EventMenu
            // 
            this.EventMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewEventMenuItem,
            this.OpenEventMenuItem,
            this.SetPlayingFieldMenuItem,
            this.SetScoringScriptMenuItem,
            this.GenerateWaypointFileMenuItem,
            this.toolStripSeparator1,
            this.ExitMenuItem});
            this.EventMenu.Name = "EventMenu";
            this.EventMenu.Text = "&Event";
            // 
            // NewEventMenuItem
            // 
            this.NewEventMenuItem.Name = "NewEventMenuItem";
            this.NewEventMenuItem.Text = "&New Event...";
            this.NewEventMenuItem.Click += new System.EventHandler(this.NewEventMenuItem_Click);
            // 
            // OpenEventMenuItem
            // 
            this.OpenEventMenuItem.Name = "OpenEventMenuItem";
            this.OpenEventMenuItem.Text = "&Open Event...";
            this.OpenEventMenuItem.Click += new System.EventHandler(this.OpenEventMenuItem_Click);
            // 
            // SetPlayingFieldMenuItem
            // 
            this.SetPlayingFieldMenuItem.Name = "SetPlayingFieldMenuItem";
            this.SetPlayingFieldMenuItem.Text = "Set &Playing Field...";
            this.SetPlayingFieldMenuItem.Click += new System.EventHandler(this.SetPlayingFieldMenuItem_Click);
            // 
            // SetScoringScriptMenuItem
            // 
            this.SetScoringScriptMenuItem.Name = "SetScoringScriptMenuItem";
            this.SetScoringScriptMenuItem.Text = "Set &Scoring Script...";
            this.SetScoringScriptMenuItem.Click += new System.EventHandler(this.SetScoringScriptMenuItem_Click);
            // 
            // GenerateWaypointFileMenuItem
            // 
            this.GenerateWaypointFileMenuItem.Name = "GenerateWaypointFileMenuItem";
            this.GenerateWaypointFileMenuItem.Text = "&Generate Waypoint File...";
            this.GenerateWaypointFileMenuItem.Click += new System.EventHandler(this.GenerateWaypointFileMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Name = "ExitMenuItem";
            this.ExitMenuItem.Text = "E&xit";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // ViewMenu
            // 
            this.ViewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToursMenuItem,
            this.ResultsMenuItem});
            this.ViewMenu.Name = "ViewMenu";
            this.ViewMenu.Text = "&View";
            // 
            // ToursMenuItem
            // 
            this.ToursMenuItem.Name = "ToursMenuItem";
            this.ToursMenuItem.Text = "&Tours";
            this.ToursMenuItem.Click += new System.EventHandler(this.ToursMenuItem_Click);
            // 
            // ResultsMenuItem
            // 
            this.ResultsMenuItem.Name = "ResultsMenuItem";
            this.ResultsMenuItem.Text = "&Results";
            this.ResultsMenuItem.Click += new System.EventHandler(this.ResultsMenuItem_Click);
            // 
            // HelpMenu
            // 
            this.HelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutMenuItem});
            this.HelpMenu.Name = "HelpMenu";
            this.HelpMenu.Text = "&Help";
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Name = "AboutMenuItem";
            this.AboutMenuItem.Text = "&About";
            this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EventSummary});
            this.StatusBar.Location = new System.Drawing.Point(0, 496);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(764, 22);
            this.StatusBar.TabIndex = 1;
            // 
            // EventSummary
            // 
            this.EventSummary.Name = "EventSummary";
            this.EventSummary.Text = "No event opened or created";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 518);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.MainMenu);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MainMenu;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
