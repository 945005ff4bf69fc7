/*
 * Wraps one OpenGL texture loaded through an OpenGLBase context and draws a sub-rectangle of it as
 * a quad. Source pixels are divided by the stored texture size to give texture coordinates, and
 * destination pixels by the given screen size to give vertex positions.
 */
using CsGL.OpenGL;
namespace AnimationEditor
{
    public class XTexture2D
    {
        public int texture;
        public string texture_name;
        public int height;//图片高度和纹理高度一样
        public int width;//纹理宽度会大于图片

        public XTexture2D(string fileName,OpenGLBase glcontext)
        {
            // LoadTexture fills width and height by reference, and draw divides by them.
            texture = glcontext.LoadTexture(fileName,ref width,ref height);
            texture_name = fileName;
        }

        public void draw(float destX, float destY, float srcX, float srcY, float w, float h,float s_width,float s_height)
        {

            // Texturing is enabled only for this quad and disabled afterwards, so later untextured
            // drawing is unaffected.
            GL.glEnable(GL.GL_TEXTURE_2D);

            GL.glBindTexture(GL.GL_TEXTURE_2D, (uint)texture);
            GL.glColor3f(1.0f, 1.0f, 1.0f);//进入打开纹理，然后设置颜色为白色
            GL.glBegin(GL.GL_QUADS);
            // destY is paired with texture row srcY+h and destY+h with srcY, so the rows are
            // mapped in reverse order. On a 256-wide texture, srcX 64 and w 32 span s from 0.25 to
            // 0.375.
            GL.glTexCoord2f(srcX / width, (srcY + h) / height);
            GL.glVertex3f(destX / s_width, destY / s_height, 0);//纹理顶点对应
            GL.glTexCoord2f((srcX + w) / width, (srcY + h) / height);
            GL.glVertex3f((destX + w) / s_width, destY / s_height, 0);

            GL.glTexCoord2f((srcX + w) / width, (srcY) / height);
            GL.glVertex3f((destX + w) / s_width, (destY + h) / s_height, 0);

            GL.glTexCoord2f(srcX / width, (srcY) / height);
            GL.glVertex3f(destX / s_width, (destY + h) / s_height, 0);
            GL.glEnd();
            GL.glDisable(GL.GL_TEXTURE_2D);
        }
    }

}
