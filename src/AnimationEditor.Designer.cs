namespace AnimationEditor
{
    partial class AnimationEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lb_action = new System.Windows.Forms.ListBox();
            this.gb_action = new System.Windows.Forms.GroupBox();
            this.gb_frame = new System.Windows.Forms.GroupBox();
            this.lb_frame = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cms_action = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_frame = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_view = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.添加ActionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加frameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.添加ModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_move = new System.Windows.Forms.RadioButton();
            this.rb_roate = new System.Windows.Forms.RadioButton();
            this.gb_action.SuspendLayout();
            this.gb_frame.SuspendLayout();
            this.cms_action.SuspendLayout();
            this.cms_frame.SuspendLayout();
            this.cms_view.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_action
            // 
            this.lb_action.FormattingEnabled = true;
            this.lb_action.Location = new System.Drawing.Point(6, 19);
            this.lb_action.Name = "lb_action";
            this.lb_action.Size = new System.Drawing.Size(114, 472);
            this.lb_action.TabIndex = 0;
            this.lb_action.SelectedIndexChanged += new System.EventHandler(this.lb_action_SelectedIndexChanged);
            this.lb_action.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_action_MouseDown);
            // 
            // gb_action
            // 
            this.gb_action.Controls.Add(this.lb_action);
            this.gb_action.Location = new System.Drawing.Point(12, 12);
            this.gb_action.Name = "gb_action";
            this.gb_action.Size = new System.Drawing.Size(127, 497);
            this.gb_action.TabIndex = 1;
            this.gb_action.TabStop = false;
            this.gb_action.Text = "动作";
            // 
            // gb_frame
            // 
            this.gb_frame.Controls.Add(this.lb_frame);
            this.gb_frame.Location = new System.Drawing.Point(153, 20);
            this.gb_frame.Name = "gb_frame";
            this.gb_frame.Size = new System.Drawing.Size(130, 483);
            this.gb_frame.TabIndex = 2;
            this.gb_frame.TabStop = false;
            this.gb_frame.Text = "帧";
            // 
            // lb_frame
            // 
            this.lb_frame.FormattingEnabled = true;
            this.lb_frame.Location = new System.Drawing.Point(13, 21);
            this.lb_frame.Name = "lb_frame";
            this.lb_frame.Size = new System.Drawing.Size(96, 459);
            this.lb_frame.TabIndex = 0;
            this.lb_frame.SelectedIndexChanged += new System.EventHandler(this.lb_frame_SelectedIndexChanged);
            this.lb_frame.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_frame_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(289, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(589, 462);
            this.panel1.TabIndex = 3;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // cms_action
            // 
            this.cms_action.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加ActionToolStripMenuItem});
            this.cms_action.Name = "cms_action";
            this.cms_action.Size = new System.Drawing.Size(134, 26);
            // 
            // cms_frame
            // 
            this.cms_frame.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加frameToolStripMenuItem});
            this.cms_frame.Name = "cms_frame";
            this.cms_frame.Size = new System.Drawing.Size(130, 26);
            // 
            // cms_view
            // 
            this.cms_view.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.添加ModuleToolStripMenuItem});
            this.cms_view.Name = "cms_view";
            this.cms_view.Size = new System.Drawing.Size(140, 26);
            this.cms_view.Opening += new System.ComponentModel.CancelEventHandler(this.cms_view_Opening);
            // 
            // 添加ActionToolStripMenuItem
            // 
            this.添加ActionToolStripMenuItem.Name = "添加ActionToolStripMenuItem";
            this.添加ActionToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.添加ActionToolStripMenuItem.Text = "添加Action";
            this.添加ActionToolStripMenuItem.Click += new System.EventHandler(this.添加ActionToolStripMenuItem_Click);
            // 
            // 添加frameToolStripMenuItem
            // 
            this.添加frameToolStripMenuItem.Name = "添加frameToolStripMenuItem";
            this.添加frameToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.添加frameToolStripMenuItem.Text = "添加frame";
            this.添加frameToolStripMenuItem.Click += new System.EventHandler(this.添加frameToolStripMenuItem_Click);
            // 
            // 添加ModuleToolStripMenuItem
            // 
            this.添加ModuleToolStripMenuItem.Name = "添加ModuleToolStripMenuItem";
            this.添加ModuleToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.添加ModuleToolStripMenuItem.Text = "添加Module";
            this.添加ModuleToolStripMenuItem.Click += new System.EventHandler(this.添加ModuleToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb_roate);
            this.groupBox1.Controls.Add(this.rb_move);
            this.groupBox1.Location = new System.Drawing.Point(646, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 30);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "操作";
            // 
            // rb_move
            // 
            this.rb_move.AutoSize = true;
            this.rb_move.Checked = true;
            this.rb_move.Location = new System.Drawing.Point(32, 13);
            this.rb_move.Name = "rb_move";
            this.rb_move.Size = new System.Drawing.Size(49, 17);
            this.rb_move.TabIndex = 0;
            this.rb_move.TabStop = true;
            this.rb_move.Text = "移动";
            this.rb_move.UseVisualStyleBackColor = true;
            // 
            // rb_roate
            // 
            this.rb_roate.AutoSize = true;
            this.rb_roate.Location = new System.Drawing.Point(123, 13);
            this.rb_roate.Name = "rb_roate";
            this.rb_roate.Size = new System.Drawing.Size(49, 17);
            this.rb_roate.TabIndex = 1;
            this.rb_roate.TabStop = true;
            this.rb_roate.Text = "旋转";
            this.rb_roate.UseVisualStyleBackColor = true;
            // 
            // AnimationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(953, 521);
            this.Controls.Add(this.gb_frame);
            this.Controls.Add(this.gb_action);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Name = "AnimationEditor";
            this.Text = "AnimationEditor";
            this.gb_action.ResumeLayout(false);
            this.gb_frame.ResumeLayout(false);
            this.cms_action.ResumeLayout(false);
            this.cms_frame.ResumeLayout(false);
            this.cms_view.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lb_action;
        private System.Windows.Forms.GroupBox gb_action;
        private System.Windows.Forms.GroupBox gb_frame;
        private System.Windows.Forms.ListBox lb_frame;
        private System.Windows.Forms.Panel panel1;
        private OpenGLBase myGLView = new OpenGLBase();
        private System.Windows.Forms.ContextMenuStrip cms_action;
        private System.Windows.Forms.ContextMenuStrip cms_frame;
        private System.Windows.Forms.ContextMenuStrip cms_view;
        private System.Windows.Forms.ToolStripMenuItem 添加ActionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加frameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 添加ModuleToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb_roate;
        private System.Windows.Forms.RadioButton rb_move;

        private XAnimation animation = new XAnimation();
        public CmsData cms_data = new CmsData();
        public XStripMenuData smData = new XStripMenuData();


    }
}
