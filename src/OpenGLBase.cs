/*
 * OpenGL control that shows one displayer and passes mouse and key input on to it. A 10 ms timer
 * keeps invalidating the control so that it redraws all the time. Each redraw clears the buffers,
 * draws the displayer, then draws a cross at the centre of the view. Mouse coordinates are flipped
 * so that Y counts up from the bottom before they reach xevent. Public wrappers around GL and
 * image calls are named so that they can be registered with a Lua VM, whose draw and key functions
 * are called once a script has set them.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AnimationEditor
{
    public class OpenGLBase : CsGL.OpenGL.OpenGLControl
    {
        public OpenGLBase()
        {
            // The timer is only set up here; init starts it once the GL context exists.
            Timer_GLupdate.Tick += new System.EventHandler(this.Timer_GLupdate_Tick);
            Timer_GLupdate.Interval = 10;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpenGLBase_KeyDown);
        }
        private Timer Timer_GLupdate = new System.Windows.Forms.Timer();
        //------------------------------------------------
        private XBoneAnimation boneAnimation;
        NLua.Lua luaVm = null;
        public AnimationEditor topForm;
        private NLua.LuaFunction fun_draw = null;
        private NLua.LuaFunction fun_init = null;
        private NLua.LuaFunction fun_keyDown = null;
        /// <summary>
        /// displayer and xevent are set from outside, often to the same frame, and null skips
        /// drawing and mouse handling.
        /// </summary>
        public IOpenglDisplay displayer = null;
        // for operate
        public IXEvent xevent = null;

        //-------------------------------------------------
        public void draw()
        {
            // fun_draw stays null unless a script sets it, so calling it before that throws.
            fun_draw.Call();
        }
        //-------------------------------------------------
       
        private void Timer_GLupdate_Tick(object sender, EventArgs e)
        {
            // Invalidate asks for a repaint, so the frame redraws about every 10 ms.
            this.Invalidate();
        }

        private void OpenGLBase_KeyDown(object sender, KeyEventArgs e)
        {
            int key = (int)e.KeyCode;
            // The key code is passed to the script as an int, once a script has set fun_keyDown.
            if (fun_keyDown != null)
                fun_keyDown.Call(key);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The viewport follows the control's pixel size, while the projection maps the visible
            // area to 0..1 on both axes whatever the size.
            CsGL.OpenGL.OpenGL.glViewport(0, 0, Bounds.Width, Bounds.Height);
            CsGL.OpenGL.OpenGL.glMatrixMode(CsGL.OpenGL.OpenGL.GL_PROJECTION);
            CsGL.OpenGL.OpenGL.glLoadIdentity();

          
            CsGL.OpenGL.GLU.gluOrtho2D(0, 1.0f, 0, 1.0f);

            CsGL.OpenGL.OpenGL.glMatrixMode(CsGL.OpenGL.OpenGL.GL_MODELVIEW);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
        }

        /// <summary>
        /// The base context is set up first, so all GL state calls here and in init act on that
        /// context.
        /// </summary>
        protected override void InitGLContext()
        {
            
            base.InitGLContext();
            CsGL.OpenGL.OpenGL.glEnable(CsGL.OpenGL.OpenGL.GL_DEPTH_TEST);
            CsGL.OpenGL.OpenGL.glMatrixMode(CsGL.OpenGL.OpenGL.GL_PROJECTION);
            CsGL.OpenGL.OpenGL.glLoadIdentity();
            CsGL.OpenGL.GLU.gluOrtho2D(0, 1.0f, 0, 1.0f);
            
            CsGL.OpenGL.OpenGL.glMatrixMode(CsGL.OpenGL.OpenGL.GL_MODELVIEW);
            CsGL.OpenGL.OpenGL.glLoadIdentity();
            CsGL.OpenGL.OpenGL.glShadeModel(CsGL.OpenGL.OpenGL.GL_SMOOTH);
            this.init();
        }

        private void init()
        {
            CsGL.OpenGL.OpenGL.glClearColor(1f, 1f, 1f, 1f);
            // The texture manager gets this control before any texture is requested, so the
            // textures it creates are bound to it.
            XTextureMrg.getInstance().setOpenglContext(this);
            // The timer starts last, so redraws never run before the GL state is ready.
            Timer_GLupdate.Start();
        }
        public void initDispalyer()
        {
            if (displayer != null)
            displayer.init(this);
        }

        private void initOpengGL()
        {
            // Height 1 keeps the aspect division from dividing by zero. For example, a 589 by 462
            // view gives an aspect of about 1.275.
            if (Height == 0)
            {
                Height = 1;
            }
            CsGL.OpenGL.OpenGL.glViewport(0, 0, Width, Height);
            CsGL.OpenGL.OpenGL.glMatrixMode(CsGL.OpenGL.OpenGL.GL_PROJECTION);
            CsGL.OpenGL.OpenGL.glLoadIdentity();
            CsGL.OpenGL.GLU.gluPerspective(45.0f, (float)Width / (float)Height, 0.1f, 100.0f);
            CsGL.OpenGL.OpenGL.glMatrixMode(CsGL.OpenGL.OpenGL.GL_MODELVIEW);
            CsGL.OpenGL.OpenGL.glLoadIdentity();
        }

        #region 内部鼠标事件
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (xevent != null)
            {
                // WinForms Y counts down from the top; subtracting from the panel height stored in
                // XGData makes it count up from the bottom. The view fills panel1, so with a
                // height of 462 a click at Y 100 arrives as 362.
                MouseEventArgs mouseArgsNew = new MouseEventArgs(e.Button, e.Clicks, e.X, (XGData.screen_height - e.Y), e.Delta);
                xevent.OnMouseDown(this, mouseArgsNew);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (xevent != null)
            {
                MouseEventArgs mouseArgsNew = new MouseEventArgs(e.Button, e.Clicks, e.X, (XGData.screen_height - e.Y), e.Delta);
                xevent.OnMouseMove(this, mouseArgsNew);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (xevent != null)
            {
                MouseEventArgs mouseArgsNew = new MouseEventArgs(e.Button, e.Clicks, e.X, (XGData.screen_height - e.Y), e.Delta);
                xevent.OnMouseUp(this, mouseArgsNew);
            }
        }
        #endregion

        #region 画图方法
        public override void glDraw()
        {
            // Colour and depth are both cleared because depth testing was turned on in
            // InitGLContext.
            CsGL.OpenGL.OpenGL.glClear(CsGL.OpenGL.OpenGL.GL_COLOR_BUFFER_BIT | CsGL.OpenGL.OpenGL.GL_DEPTH_BUFFER_BIT);

            if(displayer != null)
            displayer.draw();
            // The cross is drawn after the displayer on every frame, at half the stored width and
            // half the stored height, with the height passed as the third argument.
            OpenglHelp.drawCross(XGData.screen_widht / 2, XGData.screen_height / 2, XGData.screen_height);
        }

        #endregion

        #region 注册函数
        /// <summary>
        /// Exposes public methods to Lua by name through reflection; GetMethod finds only public
        /// methods, so each wrapper below must stay public and must not be overloaded.
        /// </summary>
        private void registerFunction()
        {
            luaVm.RegisterFunction("glLoadIdentity", this, this.GetType().GetMethod("glLoadIdentity"));
            luaVm.RegisterFunction("glBegin", this, this.GetType().GetMethod("glBegin"));
            luaVm.RegisterFunction("glTranslatef", this, this.GetType().GetMethod("glTranslatef"));
            luaVm.RegisterFunction("glEnd", this, this.GetType().GetMethod("glEnd"));
            luaVm.RegisterFunction("glColor3f", this, this.GetType().GetMethod("glColor3f"));
            luaVm.RegisterFunction("glVertex3f", this, this.GetType().GetMethod("glVertex3f"));
            luaVm.RegisterFunction("MyCSPrint", this, this.GetType().GetMethod("MyCSPrint"));
            luaVm.RegisterFunction("LoadTexture", this, this.GetType().GetMethod("LoadTexture"));
            luaVm.RegisterFunction("glTexCoord2f", this, this.GetType().GetMethod("glTexCoord2f"));
            luaVm.RegisterFunction("glBindTexture", this, this.GetType().GetMethod("glBindTexture"));
            luaVm.RegisterFunction("glEnable", this, this.GetType().GetMethod("glEnable"));
            luaVm.RegisterFunction("glDisable", this, this.GetType().GetMethod("glDisable"));
            luaVm.RegisterFunction("getImageWdith", this, this.GetType().GetMethod("getImageWdith"));
            luaVm.RegisterFunction("getImageHeight", this, this.GetType().GetMethod("getImageHeight"));
            luaVm.RegisterFunction("glRotatef", this, this.GetType().GetMethod("glRotatef"));
            luaVm.RegisterFunction("glMatrixMode", this, this.GetType().GetMethod("glMatrixMode"));
            // This registers the name "glTranslatef" a second time, bound to glTranslatef1, which
            // makes the same GL call.
            luaVm.RegisterFunction("glTranslatef", this, this.GetType().GetMethod("glTranslatef1"));
            luaVm.RegisterFunction("glPushMatrix", this, this.GetType().GetMethod("glPushMatrix"));
            luaVm.RegisterFunction("glPopMatrix", this, this.GetType().GetMethod("glPopMatrix"));

        }
        public void glLoadIdentity()
        {
            CsGL.OpenGL.OpenGL.glLoadIdentity();
        }
        //opengl
        public void glTranslatef1(float x, float y, float z)
        {
            CsGL.OpenGL.OpenGL.glTranslatef(x, y, z);
        }


        //opengl
        public void glBegin(uint mode)
        {
            CsGL.OpenGL.OpenGL.glBegin(mode);
        }

        public void glEnd()
        {
            CsGL.OpenGL.OpenGL.glEnd();
        }


        //opengl
        public void glColor3f(float x, float y, float z)
        {
            CsGL.OpenGL.OpenGL.glColor3f(x, y, z);
        }


        //opengl 
        public void glVertex3f(float x, float y, float z)
        {
            CsGL.OpenGL.OpenGL.glVertex3f(x, y, z);
        }

        public void glTexCoord2f(float x, float y)
        {
            CsGL.OpenGL.OpenGL.glTexCoord2f(x, y);
        }
        public void glRotatef(float angle, float x, float y, float z)
        {
            CsGL.OpenGL.OpenGL.glRotatef(angle, x, y, z);
        }

        public void glBindTexture(uint target, uint texture)
        {
            CsGL.OpenGL.OpenGL.glBindTexture(target, texture);
        }
        public void glEnable(uint cap)
        {
            CsGL.OpenGL.OpenGL.glEnable(cap);
        }
        public void glDisable(uint cap)
        {
            CsGL.OpenGL.OpenGL.glDisable(cap);
        }
        public void glMatrixMode(uint mode)
        {
            CsGL.OpenGL.OpenGL.glMatrixMode(mode);
        }



        /// <summary>
        /// Loads the whole bitmap only to read its size.
        /// </summary>
        public int getImageWdith(string fileName)
        {
            using (System.Drawing.Bitmap btm = new System.Drawing.Bitmap(fileName))
                return btm.Width;
        }
        /// <summary>
        /// Like the width reader, this opens the whole image just to read its size.
        /// </summary>
        public int getImageHeight(string fileName)
        {
            using (System.Drawing.Bitmap btm = new System.Drawing.Bitmap(fileName))
                return btm.Height;
        }
        public void glTranslatef(float x, float y, float z)
        {
            CsGL.OpenGL.OpenGL.glTranslatef(x, y, z);
        }
        //
        public void glPushMatrix()
        {
            CsGL.OpenGL.OpenGL.glPushMatrix();
        }
        public void glPopMatrix()
        {
            CsGL.OpenGL.OpenGL.glPopMatrix();
        }

        /// <summary>
        /// Gives back the new texture id as an int, and writes the image size through the ref
        /// parameters. The texture stays bound when the method returns.
        /// </summary>
        public int LoadTexture(string fileName,ref int width,ref int  height)
        {
            uint[] texArray = new uint[1];

            
            CsGL.OpenGL.OpenGL.glEnable(CsGL.OpenGL.OpenGL.GL_TEXTURE_2D);
            CsGL.OpenGL.GL.glGenTextures(1, texArray);                                    //创建1个纹理对象，并返回id
            CsGL.OpenGL.OpenGL.glBindTexture(CsGL.OpenGL.OpenGL.GL_TEXTURE_2D, texArray[0]);                        //创建第一个纹理对象

            // Row 0 of the upload is the image's top row, which GL places at texture coordinate t
            // = 0.
            System.Drawing.Bitmap bmp1 = new System.Drawing.Bitmap(fileName);
            width = bmp1.Width;
           height = bmp1.Height;
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, bmp1.Width, bmp1.Height);    //表示位图数据的矩形

            System.Drawing.Imaging.BitmapData bmpdata = bmp1.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // 32bpp rows take four bytes per pixel, so a 100-pixel-wide row is 400 bytes and the
            // alignment of 4 needs no padding.
            CsGL.OpenGL.OpenGL.glPixelStorei(CsGL.OpenGL.OpenGL.GL_UNPACK_ALIGNMENT, 4);   //像素的存储模式(字节对齐)
            CsGL.OpenGL.GL.glTexParameteri(CsGL.OpenGL.OpenGL.GL_TEXTURE_2D, CsGL.OpenGL.OpenGL.GL_TEXTURE_MIN_FILTER, CsGL.OpenGL.OpenGL.GL_LINEAR);   //纹理缩小过滤器(线性过滤)
            CsGL.OpenGL.GL.glTexParameteri(CsGL.OpenGL.OpenGL.GL_TEXTURE_2D, CsGL.OpenGL.OpenGL.GL_TEXTURE_MAG_FILTER, CsGL.OpenGL.OpenGL.GL_LINEAR);   //纹理放大过滤器(线性过滤)


            CsGL.OpenGL.GL.glTexParameteri(CsGL.OpenGL.OpenGL.GL_TEXTURE_2D, CsGL.OpenGL.OpenGL.GL_TEXTURE_WRAP_S, CsGL.OpenGL.OpenGL.GL_CLAMP_TO_EDGE);    //控制纹理坐标S  超过1的部分 不重复  边缘
            CsGL.OpenGL.GL.glTexParameteri(CsGL.OpenGL.OpenGL.GL_TEXTURE_2D, CsGL.OpenGL.OpenGL.GL_TEXTURE_WRAP_T, CsGL.OpenGL.OpenGL.GL_CLAMP_TO_EDGE);    //控制纹理坐标T
            // The GDI+ buffer holds B, G, R, A bytes, so it is uploaded as GL_BGRA, before
            // UnlockBits releases the pointer.
            CsGL.OpenGL.GL.glTexImage2D(CsGL.OpenGL.OpenGL.GL_TEXTURE_2D, 0, CsGL.OpenGL.OpenGL.GL_RGBA, bmp1.Width, bmp1.Height, 0, CsGL.OpenGL.OpenGL.GL_BGRA, CsGL.OpenGL.OpenGL.GL_UNSIGNED_BYTE, bmpdata.Scan0);
            bmp1.UnlockBits(bmpdata);
            bmp1.Dispose();

            return (int)texArray[0];
        }
        public void MyCSPrint(String str)
        {
            // Lets Lua scripts print to the console through MyCSPrint.
            Console.WriteLine(str);
        }
        #endregion
        
    }
}
