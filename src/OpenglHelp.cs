using CsGL.OpenGL;

namespace AnimationEditor
{
    /// <summary>
    /// Guide lines over the view. Coordinates are view pixels with y up, divided by the screen
    /// size like the modules and bones are.
    /// </summary>
    class OpenglHelp
    {
        public static void drawCross(float x, float y, float length)
        {
            drawLine(x - length / 2, y, x + length / 2, y);
            drawLine(x, y - length / 2, x, y + length / 2);
        }

        public static void drawLine(float x1, float y1, float x2, float y2)
        {
            GL.glColor3f(1.0f, 0.0f, 0.0f);
            GL.glBegin(GL.GL_LINES);
            GL.glVertex3f(x1 / XGData.screen_widht, y1 / XGData.screen_height, 0);
            GL.glVertex3f(x2 / XGData.screen_widht, y2 / XGData.screen_height, 0);
            GL.glEnd();
        }
    }
}
