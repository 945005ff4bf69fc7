/*
 * Main MDI window of the editor. A project must be created first through the menu's "new" item,
 * which asks for a name with a StringInput dialog and makes that name the project tree's single
 * root node. After that, the tree's right-click menu opens AnimationEditor child windows; each one
 * is registered in childForms under its title and gets a node under the root. The constructor
 * docks the project tree on the left through a DockingManager, and hide requests on docked content
 * are refused.
 */
using System;
using System.Windows.Forms;
using Crownwood.Magic.Docking;
namespace AnimationEditor
{
    public partial class MDI : Form
    {

        /// <summary>
        /// child form name=form
        /// </summary>
        public System.Collections.Hashtable childForms = new System.Collections.Hashtable();
        private AnimationEditorProject project = null;
        public MDI()
        {
            // The controls must exist before initDock hands tv_project to the docking manager.
            InitializeComponent();
            initDock();
        }
        /// <summary>
        /// new 一个动画编辑器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //设置之前有的是normal状态。设置所有的mdichild是normal状态，因为使用maximum状态，menu会被隐藏最后一个
            setUnActiveFormNormal();
            // Editors hang under the project's root node, so none opens before a project exists.
            if (project == null)
                return;

            Form childForm = new AnimationEditor();
            // Keyed by Text, so each editor is numbered before it is registered.
            childForm.Text += childForms.Count + 1;
            childForms.Add(childForm.Text,childForm);
            childForm.MdiParent = this;
            childForm.Show();
            // The node keeps the form in Tag and shows the same title that serves as the
            // childForms key.
            TreeNode node = new TreeNode();
            node.Tag = childForm;
            node.Text = childForm.Text;
            // The project root node that the project "new" handler creates.
            tv_project.Nodes[0].Nodes.Add(node);            
        }

        /// <summary>
        /// Only the right button opens the tree's context menu, at the click point in the tree's
        /// own coordinates.
        /// </summary>
        private void tv_project_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                cms_tv.Show(sender as Control, e.X, e.Y);
            }
        }

        private void setUnActiveFormNormal()
        {
            foreach (Form childForm in MdiChildren)
            {
                childForm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// 动态库管理器
        /// </summary>
        private static DockingManager dockmanager;
        /// <summary>
        /// Wraps tv_project in a docking Content titled "Project" with no close button, sized
        /// 130x49 both when docked and when auto-hidden, docks it left and subscribes the handler
        /// that refuses hiding.
        /// </summary>
        public void initDock()
        {
            dockmanager = new DockingManager(this, Crownwood.Magic.Common.VisualStyle.Plain);
            dockmanager.BackColor = System.Drawing.Color.FromName("Control");
            Content conProjectTree = dockmanager.Contents.Add(tv_project, "Project");
            conProjectTree.CloseButton = false;
            conProjectTree.DisplaySize = new System.Drawing.Size(new System.Drawing.Point(130, 49));
            conProjectTree.AutoHideSize = new System.Drawing.Size(new System.Drawing.Point(130, 49));
            dockmanager.AddContentWithState(conProjectTree, State.DockLeft);
            dockmanager.ContentHiding += new DockingManager.ContentHidingHandler(dockmanager_ContentHiding);
            dockmanager.AddContentToWindowContent(conProjectTree, conProjectTree.ParentWindowContent);
            
        }

        /// <summary>
        /// Cancelling every hide request keeps the project tree, the only content added, on screen.
        /// </summary>
        private void dockmanager_ContentHiding(Content c, System.ComponentModel.CancelEventArgs cea)
        {
            cea.Cancel = true;
        }

        private void newToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Only one project is allowed per window, so a second request only shows a message.
            if (project != null)
            {
                MessageBox.Show("There is a project exist");
            }
            else
            {
                StringInput sinput = new StringInput();
                sinput.ShowDialog(this);
                // On any result but OK nothing changes, so project stays null and editors still
                // cannot be opened.
                if (sinput.DialogResult == DialogResult.OK)
                {
                    string name = sinput.strText;
                    project = new AnimationEditorProject(name);
                    // Clearing first makes the new name node Nodes[0], the parent that
                    // newToolStripMenuItem_Click adds editors under.
                    tv_project.Nodes.Clear();
                    tv_project.Nodes.Add(name);

                }
                // ShowDialog does not dispose the form, so it is disposed here after its text has
                // been read.
                sinput.Dispose();

            }

        }

    }
}
