// Stand-in for the Crownwood.Magic docking library, which no registry serves: a DockingManager
// that docks each content on a side of its form, under a caption with the content's title.
// Only the members that MDI calls are here.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Common
{
    /// <summary>
    /// Imitates the docking library's manager: in this code AddContentWithState always docks a new
    /// captioned panel on the container's left, whatever state it is given, with DisplaySize.Width
    /// as its width, and the panel's close button raises ContentHiding and hides the whole panel
    /// unless a handler sets Cancel.
    /// </summary>
    public enum VisualStyle
    {
        Plain,
    }
}

namespace Crownwood.Magic.Docking
{
    public enum State
    {
        DockLeft,
    }

    public class Content
    {
        public Control Control;
        public string Title;
        public bool CloseButton = true;
        public Size DisplaySize;
        public Size AutoHideSize;
        public WindowContent ParentWindowContent;
    }

    /// <summary>
    /// The docked panel: a caption on top, the contents below it.
    /// </summary>
    public class WindowContent : Panel
    {
        public Label Caption = new Label();

        public WindowContent()
        {
            Caption.Dock = DockStyle.Top;
            Caption.BackColor = SystemColors.ActiveCaption;
            Caption.ForeColor = SystemColors.ActiveCaptionText;
            Controls.Add(Caption);
        }
    }

    public class ContentCollection
    {
        public Content Add(Control control, string title)
        {
            Content c = new Content();
            c.Control = control;
            c.Title = title;
            return c;
        }
    }

    public class DockingManager
    {
        public delegate void ContentHidingHandler(Content c, CancelEventArgs cea);

        public event ContentHidingHandler ContentHiding;
        public ContentCollection Contents = new ContentCollection();
        public Color BackColor;
        ContainerControl container;

        public DockingManager(ContainerControl container, Crownwood.Magic.Common.VisualStyle style)
        {
            this.container = container;
        }

        public void AddContentWithState(Content c, State state)
        {
            WindowContent wc = new WindowContent();
            wc.Dock = DockStyle.Left;
            wc.Width = c.DisplaySize.Width;
            wc.BackColor = BackColor;
            wc.Caption.Text = c.Title;
            if (c.CloseButton)
            {
                Button close = new Button();
                close.Text = "x";
                close.Width = close.Height = wc.Caption.Height;
                close.Dock = DockStyle.Right;
                close.Click += delegate { HideContent(c); };
                wc.Caption.Controls.Add(close);
            }
            container.Controls.Add(wc);
            AddContentToWindowContent(c, wc);
        }

        public void AddContentToWindowContent(Content c, WindowContent wc)
        {
            if (c.ParentWindowContent == wc)
                return;
            c.Control.Dock = DockStyle.Fill;
            wc.Controls.Add(c.Control);
            c.Control.BringToFront();
            c.ParentWindowContent = wc;
        }

        void HideContent(Content c)
        {
            CancelEventArgs cea = new CancelEventArgs();
            if (ContentHiding != null)
                ContentHiding(c, cea);
            if (!cea.Cancel)
                c.ParentWindowContent.Hide();
        }
    }
}
