/*
 * One animation frame: a list of modules drawn in list order, so later modules end up on top. A
 * mouse down is tested against the modules from last to first. A right click that hits no module
 * opens the view's menu and stores this frame and the click point for adding a module. Mouse up
 * and mouse move events go only to the static current module.
 */
using System.Windows.Forms;
using System.Collections;

namespace AnimationEditor
{
    public class XFrame:IOpenglDisplay,IXEvent
    {
        public XFrame()
        {
        }
        public OpenGLBase ogb;
        public string name;
        public ArrayList moudles = new ArrayList();
        /// <summary>
        /// Static, so a single current module is shared by every frame.
        /// </summary>
        public static XModule curentEventModule = null;
        public void init(OpenGLBase ogb)
        {
            this.ogb = ogb;
        }
        public void draw()
        {
            for (int i = 0; i < moudles.Count;i++ )
            {
                (moudles[i] as XModule).draw();
            }
        }

        public void add(XModule m)
        {
            moudles.Add(m);
        }

        #region IXEvent 成员

        public bool OnMouseDown(object sender, MouseEventArgs e)
        {
            bool b = false;
            XPoint p = new XPoint(e.X, e.Y);
            for (int i = moudles.Count - 1; i >= 0; i-- )
            {
                // Only the topmost module under the point, the last one in the list, gets the
                // down event.
                if (CommonHelp.IsPointInRect(p, (moudles[i] as XModule).dest,(moudles[i] as XModule).width,(moudles[i] as XModule).height))
                {
                    (moudles[i] as XModule).OnMouseDown(this, e);
                    b = true;
                    break;
                }
            }
            if (!b)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // e.Y already counts up from the bottom, so subtracting it again gives the
                    // control's top-down Y. With a height of 462, a click at Y 100 arrives as 362,
                    // and the menu opens at 100. This needs ogb to have been set through init
                    // first.
                    ogb.topForm.show_cms_view(ogb,e.X,XGData.screen_height-e.Y);
                    ogb.topForm.cms_data.frame = this;
                    ogb.topForm.cms_data.x = e.X;
                    ogb.topForm.cms_data.y = (XGData.screen_height-e.Y);
                }
            }
            return true;
        }

        public void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (curentEventModule != null)
            {
                curentEventModule.OnMouseUp(this, e);
            }
        }

        public void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (curentEventModule != null)
            {
                curentEventModule.OnMouseMove(this, e);
            }
        }

        #endregion
    }
}
