/*
 * A textured bone in a hierarchy. Each bone has a position relative to its parent, a source
 * rectangle in a texture, a joint offset and a rotation in degrees, and draw renders it and its
 * children by nesting OpenGL modelview transforms. Mouse input enters at a root's OnMouseDown,
 * which makes coordinates local by each bone's position and offers the press to children from last
 * to first. The first bone whose rectangle contains the press claims it and is stored in the
 * static curMouseDownBone, and later move and up calls go to that bone through its summed
 * position. Depending on the operation the owning form reports, dragging moves the bone or turns
 * it about its joint; a right press opens the view's context menu instead.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using CsGL.OpenGL;
namespace AnimationEditor
{
    /// <summary>
    /// 一个骨骼
    /// </summary>
    public class XBone:IXEvent
    {
        /// <summary>
        /// Set by init from the shared texture manager; draw reads it whenever visable is true, so
        /// init must run before the first visible draw.
        /// </summary>
        private XTexture2D texture;
        
        #region data
        /// <summary>
        /// 骨骼的位置
        /// </summary>
        public float x, y;
        /// <summary>
        /// Joint offset from the bone's position: the pivot for rotation in transform and the
        /// origin of the angle in opt_roatation.
        /// </summary>
        public float jonitX,jointY;
        /// <summary>
        /// Source rectangle inside the texture, in pixels; width and height also bound the hit test
        /// in OnMouseDown.
        /// </summary>
        public float srcX, srcY, width, height;
        /// <summary>
        /// In degrees, passed straight to glRotatef about the z axis.
        /// </summary>
        public float rotation;
        public bool visable = true;
        /// <summary>
        /// True only between a press and a release in rotation mode, and it makes draw show the
        /// joint cross and the direction line.
        /// </summary>
        public bool opRoate = false;
        #endregion

        #region 骨骼的属性
        public string name;
        /// <summary>
        /// 用于绘制
        /// </summary>
        public OpenGLBase openglContext;
        /// <summary>
        /// Its topForm supplies the current operation, the context menu and the shared menu data,
        /// so the mouse handlers need it set.
        /// </summary>
        public OpenGLBase topView;
        #endregion

        #region 骨骼层次，有父子关系
        /// <summary>
        /// Holds XBone items, which are drawn and hit-tested from the last one to the first.
        /// </summary>
        public ArrayList children = new ArrayList();
        public XBone parent = null;
        #endregion



        #region treeNode
        private TreeNode _treeNode = null;
        #endregion
        #region 鼠标事件
        /// <summary>
        /// Private events, wired to the MXBone_ handlers in the constructor; the public OnMouse
        /// methods raise them on the bone that claimed the press.
        /// </summary>
        private event MouseEventHandler MBone_MouseDown;
        private event MouseEventHandler MBone_MouseMove;
        private event MouseEventHandler MBone_MouseUp;
        /// <summary>
        /// 用于进行平移时候的参考点
        /// </summary>
        private Point startPt = new Point();
        #endregion

        /// <summary>
        /// 正在被掠过的骨骼，将收到所有的事件
        /// </summary>
        public static XBone curMouseDownBone=null;
        public XBone()
        {
            MBone_MouseDown += new MouseEventHandler(MXBone_MouseDown);
            MBone_MouseMove += new MouseEventHandler(MXBone_MouseMove);
            MBone_MouseUp += new MouseEventHandler(MXBone_MouseUp);
        }
        /// <summary>
        /// Creates the node on first read and refreshes Text and Tag on every read, so a changed
        /// name shows up the next time the property is read.
        /// </summary>
        public TreeNode treeNode
        {
            get
            {
                if (_treeNode == null)
                {
                    _treeNode = new TreeNode();
                }
                _treeNode.Text = name;
                _treeNode.Tag = this;
                return _treeNode;
            }
            set
            {
                _treeNode = value;
            }
        }
        /// <summary>
        /// 一定要注意设置一下父串。
        /// </summary>
        /// <param name="bone"></param>
        public void addBone(XBone bone)
        {
            // Keeps the bone graph and the tree nodes in step: parent is set for the position
            // helpers, and the child's node goes under this bone's node.
            bone.parent = this;
            treeNode.Nodes.Add(bone.treeNode);
            children.Add(bone);
        }
        /// <summary>
        /// 最低限度初始化
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        /// <param name="sx"></param>
        /// <param name="sy"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void init(string fileName, float dx, float dy, float sx, float sy, float width,float height)
        {
            // dx,dy become the bone's position and sx,sy the top-left corner of its source
            // rectangle.
            texture = XTextureMrg.getInstance().getTexture(fileName);
            this.width = width;
            this.height = height;
             x = dx;
             y = dy;
            srcX = sx;
             srcY = sy;
        }
        /// <summary>
        /// 绘制一个骨骼，子骨骼进行层次绘制
        /// </summary>
        public void draw()
        {

            // The guides are drawn before the matrix push, in screen pixels. With rotation 90, for
            // example, the 100-pixel line runs from the joint to the joint plus (0, 100).
            if (opRoate)
            {
                //画个十字
                OpenglHelp.drawCross(x+jonitX, jointY+y, 120);
                //旋转的话，跟随着当前骨骼
                OpenglHelp.drawLine(x + jonitX, jointY + y,x+jonitX+100*(float)Math.Cos(rotation/180f*Math.PI), y+jointY+100*(float)Math.Sin(rotation/180f*Math.PI));
            }
            // Push and pop bracket this bone's transform, so children drawn inside inherit it and
            // siblings do not.
            GL.glMatrixMode(GL.GL_MODELVIEW);
            GL.glPushMatrix();
            transform();
            //画孩子
            for (int i = children.Count - 1; i >= 0; i--)
            {
                // Children are drawn before this bone's own quad, so the quad is drawn after them.
                XBone bone = children[i] as XBone;
                bone.draw();
            }

            if (visable)
            {
                // The quad goes at 0,0 because transform has already moved the origin to x,y, and
                // its size is divided by the screen size to match.
                texture.draw(0, 0, srcX, srcY, width, height, XGData.screen_widht, XGData.screen_height);       
            }
            GL.glPopMatrix();
        }
        /// <summary>
        /// 用于子骨骼
        /// </summary>
        private void transform()
        {
            //  旋转点，和控制点不重合的情况：

            #region 平移到旋转点，然后旋转，然后再移回去，然后做真正的移动
           GL.glTranslatef((x + jonitX) / XGData.screen_widht, (y + jointY) / XGData.screen_height, 0);//x,y  屏幕大小归一化
           // Rotation is about the joint: move to x+jonitX, rotate, move back, then move by x,y,
           // all in screen-normalized units (on a 480-high screen, y=240 becomes 0.5).
           GL.glRotatef(rotation, 0, 0, 1);
           GL.glTranslatef(-(x + jonitX) / XGData.screen_widht, -(jointY + y) / XGData.screen_height, 0);

           // This last move places the bone, and children inherit it, so a child's x,y are offsets
           // from its parent.
           GL.glTranslatef(x / XGData.screen_widht, y / XGData.screen_height, 0);
            #endregion
        }


        /// <summary>
        /// 注意，这里的规则是，整个xbone对象，都是在父容器中的一块区域，
        /// 首先向下传递消息，如果不能处理，再像上传递。
        /// 而且，底下的元素优先绘制.
        /// 一个完整的分块应由绘图区决定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public virtual bool OnMouseDown(object sender, MouseEventArgs e)
        {
            bool r = false;
            //设置好转换之后的坐标
            MouseEventArgs newargs = new MouseEventArgs(e.Button, e.Clicks, e.X - (int)x, e.Y-(int)y, e.Delta);
            // Each level subtracts its own position, which matches the nesting of translations in
            // draw; rotation plays no part in the hit test.
            if (children.Count > 0)
            {
                // The first child that claims the press ends the search, so at most one bone
                // receives it.
                for (int i = children.Count - 1; i >= 0; i--)
                {//应该反向访问
                    XBone bone = children[i] as XBone;
                    r = bone.OnMouseDown(bone, newargs);
                    if (r)
                    {
                        return true;
                    }
                }
            }
            if (!r)
            {//没有骨骼处理这个消息
                // The bounds are inclusive: with width 50, local X from 0 through 50 counts as a
                // hit.
                if (newargs.X >= 0 && newargs.Y >= 0 && (newargs.X <= width) && (newargs.Y <= height))
                {
                    if (MBone_MouseDown != null)
                        MBone_MouseDown(this, newargs);
                    //标志自身为正在被处理的对象
                    curMouseDownBone = this;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 只有当先前的骨骼处理了mousedown才会有效
        /// </summary>
        /// <param name="e"></param>
        public virtual void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Acts on whichever bone claimed the press, not on this one, and makes coordinates
            // local by that bone's summed position. curMouseDownBone is cleared afterwards even if
            // no bone held it.
            XBone bone = XBone.curMouseDownBone;
            //必须要有处理mousedown的骨骼才行
            if (bone != null)
            {
                MouseEventArgs newargs = new MouseEventArgs(e.Button, e.Clicks, e.X - bone.getXInParentTopestView(), e.Y - bone.getYInParentTopestView(), e.Delta);
                if (bone.MBone_MouseUp != null)
                {
                    //获得当前坐标系中鼠标的位置
                    bone.MBone_MouseUp(bone, newargs);
                }
            }
            //完成mouse down 置XBone.curMouseDown为空
            XBone.curMouseDownBone = null;
        }

        public virtual void OnMouseMove(object sender, MouseEventArgs e)
        {
            // Moves go only to the claimed bone, so without a claimed press nothing happens.
            XBone bone = XBone.curMouseDownBone;
            if (bone != null)
            {
                                //获得当前坐标系中鼠标的位置
                Console.WriteLine("debug: y = " + getYInParentTopestView());
                MouseEventArgs newargs = new MouseEventArgs(e.Button, e.Clicks, e.X - bone.getXInParentTopestView(), e.Y - bone.getYInParentTopestView(), e.Delta);
                if (bone.MBone_MouseMove != null)
                {
                    bone.MBone_MouseMove(bone, newargs);
                }
            }
        }
        #region private events 私有的事件
        protected virtual void MXBone_MouseDown(object sender, MouseEventArgs e)
        {
            // startPt holds the local press point that transform dragging measures from.
            startPt.X = e.X;
            startPt.Y = e.Y;

            //右键，弹出相应的菜单
            if (e.Button == MouseButtons.Right)
            {
                // The menu point goes back to the view's frame by adding the bone's summed offset
                // and flipping Y against the screen height.
                topView.topForm.show_cms_view(topView, e.X + getXInParentTopestView(), XGData.screen_height - (e.Y + getYInParentTopestView()));
                //将选择传递到菜单里面的数据
                topView.topForm.smData.bone = this;
                return;
            }

            switch (topView.topForm.getCruOperation())
            {
                case optation.roatation:
                    // Rotation mode only raises the guide flag here; the angle changes on moves.
                    opRoate = true;
                    break;
                case optation.transform:
                    startPt.X = e.X;
                    startPt.Y = e.Y;
                    break;
            }
        }
        protected virtual void MXBone_MouseUp(object sender, MouseEventArgs e)
        {
            switch (topView.topForm.getCruOperation())
            {
                case optation.roatation:
                    opRoate = false;
                    break;
                case optation.transform:
                    // The start point is reset to 0,0 once a transform drag ends.
                    startPt.X = 0;
                    startPt.Y = 0;
                    break;
            }
        }
        protected virtual void MXBone_MouseMove(object sender, MouseEventArgs e)
        {
            switch (topView.topForm.getCruOperation())
            {
                case optation.roatation:
                    opt_roatation(e);
                    break;
                case optation.transform:
                    // Moving x also shifts the local origin, so the drag stays incremental. A
                    // press at local 10 that moves to 15 adds 5 to x, and the next event at the
                    // same mouse point reads local 10 again.
                    x = x + e.X - startPt.X;
                    y = y + e.Y - startPt.Y;
                    break;
            }

        }
        /// <summary>
        /// 旋转操作。
        /// </summary>
        /// <param name="e"></param>
        private void opt_roatation(MouseEventArgs e)
        {
            // Mouse angle about the joint, in degrees, in the bone's local frame. If dx=10 and
            // dy=10 the result is 45. If dx=-10 and dy=10 it is 180-45=135. If dx is 0, rotation
            // stays as it was.
            float dx = e.X - jonitX;
            float dy = e.Y - jointY;
            //正值
            if (dx > 0)
            {
                rotation = (float)(180*Math.Atan(dy / dx)) / (float)Math.PI;
            }
            else
            {
                if (dx < 0)
                {
                    rotation = (float)(180 * Math.Atan(dy / -dx)) / (float)Math.PI;
                    rotation = 180 - rotation;
                }
            }
        }
        #endregion

        #region 坐标的转换
        /// <summary>
        /// 用于绘制的时候转换到 OpenGL中
        /// </summary>
        /// <returns></returns>
        public float convertToLTCoor()
        {
            // Flips y from a bottom-up frame to top-down within the parent's height, or the screen
            // height for a root (screen 480, y 100, height 50 gives 330).
            if (parent != null)
            {//parent为父骨骼
                return parent.height - y - height;
            }
            else
            {//这是最被底层的骨骼才有效
                return XGData.screen_height - y - height;
            }
        }
        /// <summary>
        /// 绘图区域检查坐标
        /// </summary>
        /// <param name="sy"></param>
        /// <returns></returns>
        public float convertToLTCoor(int sy)
        {
            if (parent != null)
            {//parent为父骨骼
                return parent.height - y - height;
            }
            else
            {//这是最被底层的骨骼才有效
                return XGData.screen_height - y - height;
            }
        }
        /// <summary>
        /// 用于MDI back的转换。
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        public int convertToGL(int y)
        {
            // Flips y against the screen height; for example 480 - 100 gives 380.
            return XGData.screen_height - y;
        }
        /// <summary>
        /// 得到的是顶层骨骼显示的位置
        /// </summary>
        /// <returns></returns>
        public int getXInParentTopestView()
        {
            // Sums the truncated x values up the parent chain; a root x of 100 and a child x of
            // 20.7 give 120.
            if (parent != null)
            {
                return parent.getXInParentTopestView() + (int)x;
            }
            else
                return (int)x;
        }
        public int getYInParentTopestView()
        {
            if (parent != null)
            {
                return (int)y + parent.getYInParentTopestView();
            }
            else
                return (int)y;
        }
        private int getYInParent()
        {
            return XGData.screen_height - getYInParentTopestView() - (int)height;
        }
        #endregion


    }
}
