namespace AnimationEditor
{
    partial class ImageDisplayer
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
            this.lb_image = new System.Windows.Forms.ListBox();
            this.pn_image = new System.Windows.Forms.Panel();
            this.pb_image = new System.Windows.Forms.PictureBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.pn_image.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_image)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_image
            // 
            this.lb_image.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_image.Location = new System.Drawing.Point(12, 12);
            this.lb_image.Name = "lb_image";
            this.lb_image.Size = new System.Drawing.Size(140, 407);
            this.lb_image.TabIndex = 0;
            this.lb_image.SelectedIndexChanged += new System.EventHandler(this.lb_image_SelectedIndexChanged);
            // 
            // pn_image
            // 
            this.pn_image.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pn_image.AutoScroll = true;
            this.pn_image.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn_image.Controls.Add(this.pb_image);
            this.pn_image.Location = new System.Drawing.Point(158, 12);
            this.pn_image.Name = "pn_image";
            this.pn_image.Size = new System.Drawing.Size(514, 407);
            this.pn_image.TabIndex = 1;
            // 
            // pb_image
            // 
            this.pb_image.Location = new System.Drawing.Point(0, 0);
            this.pb_image.Name = "pb_image";
            this.pb_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pb_image.TabIndex = 0;
            this.pb_image.TabStop = false;
            this.pb_image.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_image_Paint);
            this.pb_image.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pb_image_MouseDown);
            this.pb_image.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pb_image_MouseMove);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(516, 427);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "OK";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(597, 427);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 3;
            this.btn_cancel.Text = "Cancel";
            // 
            // ImageDisplayer
            // 
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(684, 462);
            this.Controls.Add(this.lb_image);
            this.Controls.Add(this.pn_image);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.Name = "ImageDisplayer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ImageDisplayer";
            this.pn_image.ResumeLayout(false);
            this.pn_image.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_image)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lb_image;
        private System.Windows.Forms.Panel pn_image;
        private System.Windows.Forms.PictureBox pb_image;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
