namespace ALVILIO
{
    partial class FormGraph
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGraph));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1Hide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShrink = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExpand = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSTOP = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxGraph = new System.Windows.Forms.ToolStripComboBox();
            this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1Hide,
            this.toolStripButtonClear,
            this.toolStripButtonShrink,
            this.toolStripButtonExpand,
            this.toolStripButtonSTOP,
            this.toolStripComboBoxGraph});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(702, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // toolStripButton1Hide
            // 
            this.toolStripButton1Hide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1Hide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1Hide.Image")));
            this.toolStripButton1Hide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1Hide.Name = "toolStripButton1Hide";
            this.toolStripButton1Hide.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton1Hide.Text = "Hide";
            this.toolStripButton1Hide.ToolTipText = "Hide this window";
            this.toolStripButton1Hide.Click += new System.EventHandler(this.toolStripButton1Hide_Click);
            // 
            // toolStripButtonClear
            // 
            this.toolStripButtonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonClear.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClear.Image")));
            this.toolStripButtonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClear.Name = "toolStripButtonClear";
            this.toolStripButtonClear.Size = new System.Drawing.Size(38, 22);
            this.toolStripButtonClear.Text = "Clear";
            this.toolStripButtonClear.ToolTipText = "Clear guide history.";
            this.toolStripButtonClear.Click += new System.EventHandler(this.toolStripButtonClear_Click);
            // 
            // toolStripButtonShrink
            // 
            this.toolStripButtonShrink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShrink.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShrink.Image")));
            this.toolStripButtonShrink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShrink.Name = "toolStripButtonShrink";
            this.toolStripButtonShrink.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonShrink.Text = "Zoom+";
            this.toolStripButtonShrink.ToolTipText = "Decrease maximum drift shown.";
            this.toolStripButtonShrink.Click += new System.EventHandler(this.toolStripButtonShrink_Click);
            // 
            // toolStripButtonExpand
            // 
            this.toolStripButtonExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonExpand.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExpand.Image")));
            this.toolStripButtonExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExpand.Name = "toolStripButtonExpand";
            this.toolStripButtonExpand.Size = new System.Drawing.Size(48, 22);
            this.toolStripButtonExpand.Text = "Zoom-";
            this.toolStripButtonExpand.ToolTipText = "Increase maximum drift shown.";
            this.toolStripButtonExpand.Click += new System.EventHandler(this.toolStripButtonExpand_Click);
            // 
            // toolStripButtonSTOP
            // 
            this.toolStripButtonSTOP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSTOP.ForeColor = System.Drawing.Color.Red;
            this.toolStripButtonSTOP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSTOP.Image")));
            this.toolStripButtonSTOP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSTOP.Name = "toolStripButtonSTOP";
            this.toolStripButtonSTOP.Size = new System.Drawing.Size(52, 22);
            this.toolStripButtonSTOP.Text = "All Stop";
            this.toolStripButtonSTOP.ToolTipText = "Immediately stop slewing, guiding and capture";
            this.toolStripButtonSTOP.Click += new System.EventHandler(this.toolStripButtonSTOP_Click);
            // 
            // toolStripComboBoxGraph
            // 
            this.toolStripComboBoxGraph.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxGraph.Items.AddRange(new object[] {
            "mDH",
            "mDV",
            "Both",
            "Similarity",
            "All"});
            this.toolStripComboBoxGraph.Name = "toolStripComboBoxGraph";
            this.toolStripComboBoxGraph.Size = new System.Drawing.Size(75, 25);
            this.toolStripComboBoxGraph.ToolTipText = "Select display option.";
            this.toolStripComboBoxGraph.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxGraph_SelectedIndexChanged);
            // 
            // pictureBoxGraph
            // 
            this.pictureBoxGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxGraph.Location = new System.Drawing.Point(0, 25);
            this.pictureBoxGraph.Name = "pictureBoxGraph";
            this.pictureBoxGraph.Size = new System.Drawing.Size(702, 237);
            this.pictureBoxGraph.TabIndex = 3;
            this.pictureBoxGraph.TabStop = false;
            // 
            // FormGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 262);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxGraph);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormGraph";
            this.Text = "Guiding History";
            this.Shown += new System.EventHandler(this.FormGraph_Shown);
            this.MouseEnter += new System.EventHandler(this.FormGraph_MouseEnter);
            this.Resize += new System.EventHandler(this.FormGraph_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1Hide;
        private System.Windows.Forms.ToolStripButton toolStripButtonSTOP;
        private System.Windows.Forms.PictureBox pictureBoxGraph;
        public System.Windows.Forms.ToolStripComboBox toolStripComboBoxGraph;
        private System.Windows.Forms.ToolStripButton toolStripButtonClear;
        private System.Windows.Forms.ToolStripButton toolStripButtonExpand;
        private System.Windows.Forms.ToolStripButton toolStripButtonShrink;
    }
}
