/*
 * Main editor form: one list of actions, one list of the frames in the selected action, and an
 * OpenGL view that shows the selected frame. Picking an action refills the frame list. Picking a
 * frame looks up the action, then the frame, by the text shown in the lists, and gives that frame
 * to the view both as what it draws and as what gets its mouse input. Right-click menus add
 * actions, frames and image modules; a module goes into the frame that a right-click on empty view
 * space stored in cms_data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AnimationEditor
{
    public partial class AnimationEditor : Form
    {
        /// <summary>
        /// Builds the designer controls first, then puts the GL view inside panel1 so that it fills
        /// the panel.
        /// </summary>
        public AnimationEditor()
        {
            InitializeComponent();
            
            //
            // myGLView
            //
            myGLView.Dock = DockStyle.Fill;
            myGLView.Location = new System.Drawing.Point(0, 0);
            myGLView.Name = "OpenGLView1";
            myGLView.Visible = true;
          
            myGLView.topForm = this;
            this.panel1.Controls.Add(myGLView);
            this.ResumeLayout(false);
            // Called by hand so that XGData gets the panel size before any real Resize event
            // fires.
            panel1_Resize(null, null);
       }

        /// <summary>
        /// The view's mouse Y flip and its centre cross both read these statics, so they must
        /// follow the panel size.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            XGData.screen_widht = this.panel1.Size.Width;
            XGData.screen_height = this.panel1.Size.Height;
        }

        private void cms_view_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Only a right click opens the menu, placed at the click point relative to the list box.
        /// </summary>
        private void lb_action_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                cms_action.Show(lb_action, e.X, e.Y);
            }
        }

        private void lb_frame_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                cms_frame.Show(lb_frame, e.X, e.Y);
            }
        }

        public void update_lb_action()
        {
            animation.update_lb(lb_action);
        }

        public void update_lb_frame()
        {
            // The list items are the dictionary keys, so the selected text is the lookup key for
            // animation.actions.
            string str_action = lb_action.SelectedItem as string;
            XAction action = animation.actions[str_action];
            action.update_lb(lb_frame);
        }

        public void update_view()
        {
            // The frame is found in two steps: the action by the selected action name, then the
            // frame by the selected frame name in that action.
            string str_action = lb_action.SelectedItem as string;
            XAction action = animation.actions[str_action];
            XFrame frame = action.frames[lb_frame.SelectedItem as string];

            //
            myGLView.xevent = frame;
            // The same frame draws the view and handles its mouse events, and initDispalyer then
            // gives it this GL control.
            myGLView.displayer = frame;
            //
            myGLView.initDispalyer();
        }

        private void 添加ActionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringInput si = new StringInput();
            si.ShowDialog(this);
            if (si.DialogResult == DialogResult.OK)
            {
                XAction action = new XAction();
                action.name = si.strText;
                bool ret = animation.add(action.name,action);
                if(!ret)
                {
                    MessageBox.Show("Name exist!");
                    si.Dispose();
                    return;
                }
            }
            si.Dispose();
            // This runs whether or not the dialog was confirmed. Setting the last index selects
            // the new entry and raises SelectedIndexChanged, which refills the frame list.
            update_lb_action();
            lb_action.SelectedIndex = lb_action.Items.Count - 1;
        }

        private void 添加frameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str_action = lb_action.SelectedItem as string;
            // The menu can open with no action selected; then there is nothing to add a frame to.
            if (str_action == null)
                return;
            XAction action = animation.actions[str_action];
            StringInput si = new StringInput();
            si.ShowDialog(this);
            if (si.DialogResult == DialogResult.OK)
            {
                XFrame frame = new XFrame();
                frame.name = si.strText;
                bool ret = action.add(frame.name, frame);
                if (!ret)
                {
                    MessageBox.Show("Name exist!");
                    si.Dispose();
                    return;
                }
            }
            si.Dispose();
            update_lb_frame();
            lb_frame.SelectedIndex = lb_frame.Items.Count - 1;

        }

        private void lb_action_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_lb_frame();
            // The refill has already dropped the frame selection, so this -1 raises no
            // SelectedIndexChanged and update_view is not reached.
            lb_frame.SelectedIndex = -1;

        }

        private void lb_frame_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_view();
        }

        public void show_cms_view(Control con, int x, int y)
        {
            cms_view.Show(con, x, y);
        }

        private void 添加ModuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // cms_data.frame is set only when a right click in the view lands on no module, so a
            // module is added only to that frame.
            if (cms_data.frame != null)
            {
                ImageDisplayer id = new ImageDisplayer();
                id.ShowDialog(this);
                if (id.DialogResult == DialogResult.OK)
                {
                    XModule m = new XModule();
                    m.init("Image/" + id.ImageName + ".png", 0, 0, id.FrameRect.X, id.FrameRect.Y, id.FrameRect.Width, id.FrameRect.Height);
                    // The new module shares the frame's GL control, and cms_data is cleared only
                    // after a successful add.
                    m.ogb = this.cms_data.frame.ogb;
                    cms_data.frame.add(m);
                    cms_data.clear();


                }
                id.Dispose();
            }
            

        }
        /// <summary>
        /// rb_move starts checked, so optation.none is returned only if neither radio button is
        /// checked.
        /// </summary>
        public optation getCruOperation()
        {
            if (rb_move.Checked)
            {
                return optation.transform;
            }
            else if (rb_roate.Checked)
            {
                return optation.roatation;
            }
            return optation.none;
        }


    }
}
