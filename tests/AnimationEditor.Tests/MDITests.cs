/*
 * Checks the main window: that the program's entry point opens an MDI with the project tree docked
 * on its left under a Project caption, that a new project names the tree's root and a second one
 * is refused, and that each new editor becomes an MDI child tied to its own node.
 */
using System.Reflection;
using System.Windows.Forms;
using Crownwood.Magic.Docking;
using Xunit;

namespace AnimationEditor.Tests
{
    public class MDITests
    {
        [Fact]
        public void Start_OpensMDI_WithTheProjectPanelDocked()
        {
            Form shown = null;
            WindowContent docked = null;
            Control dockedOn = null;
            // A Windows Forms timer ticks on the message loop the entry point runs, so the tick
            // fires once the form is up; it stops first to run only once.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                timer.Stop();
                // The form opened last is taken as the one the entry point showed.
                shown = Application.OpenForms[Application.OpenForms.Count - 1];
                docked = (WindowContent)UI.Get<TreeView>(shown, "tv_project").Parent;
                dockedOn = docked.Parent;
                // Closing the form lets the blocking Invoke below return, so the asserts run
                // afterwards.
                shown.Close();
            };
            timer.Start();
            typeof(MDI).Assembly.EntryPoint.Invoke(null, null);

            Assert.IsType<MDI>(shown);
            Assert.Same(shown, dockedOn);
            Assert.Equal(DockStyle.Left, docked.Dock);
            Assert.Equal("Project", docked.Caption.Text);
        }

        [Fact]
        public void NewProject_ShowsItsNameAsTheRoot()
        {
            using (MDI mdi = new MDI())
            {
                mdi.Show();
                UI.Click(mdi, "newToolStripMenuItem1", UI.Type("walk"));

                TreeView tree = UI.Get<TreeView>(mdi, "tv_project");
                Assert.Single(tree.Nodes);
                Assert.Equal("walk", tree.Nodes[0].Text);
            }
        }

        [Fact]
        public void NewProject_CancelMakesNone_NoEditorOpensWithout_AndASecondOneIsRefused()
        {
            using (MDI mdi = new MDI())
            {
                mdi.Show();
                TreeView tree = UI.Get<TreeView>(mdi, "tv_project");
                // With no project yet, a new editor is refused and no MDI child opens.
                UI.Click(mdi, "newToolStripMenuItem");
                Assert.Empty(mdi.MdiChildren);
                // Cancelling the name prompt must leave the tree empty.
                UI.Click(mdi, "newToolStripMenuItem1", UI.Cancel);
                Assert.Empty(tree.Nodes);

                UI.Click(mdi, "newToolStripMenuItem1", UI.Type("walk"));
                string[] said = { null };
                // The second project's prompt gets no name; said[0] catches the refusal message.
                UI.Click(mdi, "newToolStripMenuItem1", UI.Read(said));

                Assert.Equal("There is a project exist", said[0]);
                Assert.Single(tree.Nodes);
                Assert.Equal("walk", tree.Nodes[0].Text);
            }
        }

        [Fact]
        public void NewEditor_TwiceOpensTwoChildren_EachWithItsNode()
        {
            MDI mdi;
            AnimationEditor first = UI.Editor(out mdi);
            UI.Click(mdi, "newToolStripMenuItem");

            Assert.Equal(2, mdi.MdiChildren.Length);
            Assert.Same(first, mdi.MdiChildren[0]);
            TreeNodeCollection nodes = UI.Get<TreeView>(mdi, "tv_project").Nodes[0].Nodes;
            Assert.Equal(2, nodes.Count);
            // Each project node's Tag is the editor child it was made for, in opening order.
            Assert.Same(mdi.MdiChildren[0], nodes[0].Tag);
            Assert.Same(mdi.MdiChildren[1], nodes[1].Tag);
            Assert.NotEqual(nodes[0].Text, nodes[1].Text);
            mdi.Close();
        }
    }
}
