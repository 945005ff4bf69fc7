// Stand-in for the CsGL.OpenGL library, which no registry serves: an OpenGLControl that renders
// off-screen with Mesa's OSMesa (libOSMesa.so.8 from Debian's libosmesa6) and paints the result
// with GDI+, and the GL and GLU calls that AnimationEditor makes. Only the called members are here.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CsGL.OpenGL
{
    public class OpenGLControl : UserControl
    {
        const string Lib = "libOSMesa.so.8";
        const uint OSMESA_BGRA = 0x1;
        const int OSMESA_Y_UP = 0x11;

        [DllImport(Lib)] static extern IntPtr OSMesaCreateContextExt(uint format, int depthBits, int stencilBits, int accumBits, IntPtr sharelist);
        [DllImport(Lib)] static extern byte OSMesaMakeCurrent(IntPtr ctx, IntPtr buffer, uint type, int width, int height);
        [DllImport(Lib)] static extern void OSMesaPixelStore(int pname, int value);

        // Every context shares textures and lists with the first one, so cached textures draw in
        // every view.
        static IntPtr firstContext = IntPtr.Zero;
        IntPtr context = IntPtr.Zero;
        IntPtr buffer = IntPtr.Zero;
        Size bufferSize;

        protected virtual void InitGLContext()
        {
        }

        public virtual void glDraw()
        {
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Size size = ClientSize;
            if (size.Width <= 0 || size.Height <= 0)
                return;
            bool first = context == IntPtr.Zero;
            if (first)
            {
                context = OSMesaCreateContextExt(OSMESA_BGRA, 16, 0, 0, firstContext);
                if (firstContext == IntPtr.Zero)
                    firstContext = context;
            }
            IntPtr old = IntPtr.Zero;
            if (size != bufferSize)
            {
                old = buffer;
                buffer = Marshal.AllocHGlobal(size.Width * size.Height * 4);
                bufferSize = size;
            }
            OSMesaMakeCurrent(context, buffer, GL.GL_UNSIGNED_BYTE, size.Width, size.Height);
            if (old != IntPtr.Zero)
                Marshal.FreeHGlobal(old);
            OSMesaPixelStore(OSMESA_Y_UP, 0);
            GL.glViewport(0, 0, size.Width, size.Height);
            if (first)
                InitGLContext();
            glDraw();
            GL.glFinish();
            using (Bitmap bmp = new Bitmap(size.Width, size.Height, size.Width * 4, PixelFormat.Format32bppArgb, buffer))
                e.Graphics.DrawImageUnscaled(bmp, 0, 0);
        }
    }

    public class GL
    {
        const string Lib = "libOSMesa.so.8";

        public const uint GL_LINES = 0x0001;
        public const uint GL_QUADS = 0x0007;
        public const uint GL_DEPTH_BUFFER_BIT = 0x00000100;
        public const uint GL_COLOR_BUFFER_BIT = 0x00004000;
        public const uint GL_DEPTH_TEST = 0x0B71;
        public const uint GL_UNPACK_ALIGNMENT = 0x0CF5;
        public const uint GL_TEXTURE_2D = 0x0DE1;
        public const uint GL_UNSIGNED_BYTE = 0x1401;
        public const uint GL_SMOOTH = 0x1D01;
        public const uint GL_MODELVIEW = 0x1700;
        public const uint GL_PROJECTION = 0x1701;
        public const uint GL_RGBA = 0x1908;
        public const uint GL_LINEAR = 0x2601;
        public const uint GL_TEXTURE_MAG_FILTER = 0x2800;
        public const uint GL_TEXTURE_MIN_FILTER = 0x2801;
        public const uint GL_TEXTURE_WRAP_S = 0x2802;
        public const uint GL_TEXTURE_WRAP_T = 0x2803;
        public const uint GL_BGRA = 0x80E1;
        public const uint GL_CLAMP_TO_EDGE = 0x812F;

        [DllImport(Lib)] public static extern void glBegin(uint mode);
        [DllImport(Lib)] public static extern void glEnd();
        [DllImport(Lib)] public static extern void glBindTexture(uint target, uint texture);
        [DllImport(Lib)] public static extern void glClear(uint mask);
        [DllImport(Lib)] public static extern void glClearColor(float red, float green, float blue, float alpha);
        [DllImport(Lib)] public static extern void glColor3f(float red, float green, float blue);
        [DllImport(Lib)] public static extern void glEnable(uint cap);
        [DllImport(Lib)] public static extern void glDisable(uint cap);
        [DllImport(Lib)] public static extern void glFinish();
        [DllImport(Lib)] public static extern void glFrustum(double left, double right, double bottom, double top, double zNear, double zFar);
        [DllImport(Lib)] public static extern void glGenTextures(int n, uint[] textures);
        [DllImport(Lib)] public static extern void glLoadIdentity();
        [DllImport(Lib)] public static extern void glMatrixMode(uint mode);
        [DllImport(Lib)] public static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);
        [DllImport(Lib)] public static extern void glPixelStorei(uint pname, int param);
        [DllImport(Lib)] public static extern void glPushMatrix();
        [DllImport(Lib)] public static extern void glPopMatrix();
        [DllImport(Lib)] public static extern void glRotatef(float angle, float x, float y, float z);
        [DllImport(Lib)] public static extern void glShadeModel(uint mode);
        [DllImport(Lib)] public static extern void glTexCoord2f(float s, float t);
        [DllImport(Lib)] public static extern void glTexImage2D(uint target, int level, uint internalformat, int width, int height, int border, uint format, uint type, IntPtr pixels);
        [DllImport(Lib)] public static extern void glTexParameteri(uint target, uint pname, uint param);
        [DllImport(Lib)] public static extern void glTranslatef(float x, float y, float z);
        [DllImport(Lib)] public static extern void glVertex3f(float x, float y, float z);
        [DllImport(Lib)] public static extern void glViewport(int x, int y, int width, int height);
    }

    public class OpenGL : GL
    {
    }

    public class GLU
    {
        public static void gluOrtho2D(double left, double right, double bottom, double top)
        {
            GL.glOrtho(left, right, bottom, top, -1, 1);
        }

        public static void gluPerspective(double fovy, double aspect, double zNear, double zFar)
        {
            double h = Math.Tan(fovy * Math.PI / 360) * zNear;
            GL.glFrustum(-h * aspect, h * aspect, -h, h, zNear, zFar);
        }
    }
}
