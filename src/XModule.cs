/*
 * A textured rectangle, cut from a texture at src, that draws itself through OpenGL and that the
 * user can drag or rotate with the mouse. Mouse down marks the module as XFrame.curentEventModule
 * and, depending on the top form's current operation, arms rotation or records the drag start;
 * mouse move then updates dest or rotation, and mouse up clears that state. draw shows a rotation
 * guide while rotating, then renders the texture region rotated about the joint. ogb must be
 * assigned before any mouse event, since its topForm is read there.
 */
using CsGL.OpenGL;
using System;
using System.Windows.Forms;

namespace AnimationEditor
{
    public class XModule : IXEvent
    {
        public OpenGLBase ogb;
        public float width;
        public float height;
        public XTexture2D texture;
        public XPoint src = new XPoint();
        public XPoint dest = new XPoint();
        /// <summary>
        /// Joint offset from dest, the pivot for rotation; init puts it at the rectangle's centre.
        /// </summary>
        public float jonitX;
        public float jonitY;
        public bool opRoate = false;
        public float rotation = 0;
        public bool visable = true;
        /// <summary>
        /// Mouse position and dest captured at a transform mouse-down, the base for drag offsets.
        /// </summary>
        System.Drawing.Point startPt = new System.Drawing.Point(0, 0);
        XPoint startPos = new XPoint();

        public XModule()
        {
        }

        /// <summary>
        /// The texture comes from the shared XTextureMrg by file name; dest is where the region
        /// starting at src, width by height in size, is placed.
        /// </summary>
        public void init(string fileName, float destx, float desty, float srcx, float srcy, float width, float height)
        {
            texture = XTextureMrg.getInstance().getTexture(fileName);
            this.src.x = srcx;
            this.src.y = srcy;

            this.dest.x = destx;
            this.dest.y = desty;

            this.width = width;
            this.height = height;
            jonitY = height / 2;
            jonitX = width / 2;
        }

        public bool OnMouseDown(object sender, MouseEventArgs e)
        {
            // Returns true for every operation, including none.
            XFrame.curentEventModule = this;
            switch (ogb.topForm.getCruOperation())
            {
                case optation.roatation:
                    opRoate = true;
                    break;

                case optation.transform:
                    startPt.X = e.X;
                    startPt.Y = e.Y;
                    startPos.x = dest.x;
                    startPos.y = dest.y;
                    Console.WriteLine("start " + startPt.X + "  " + startPt.Y);
                    break;
            }
            return true;
        }


        public void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Leaves rotation mode, zeroes the drag start and releases the module as the current
            // event target.
            opRoate = false;
            startPt.X = 0;
            startPt.Y = 0;
            XFrame.curentEventModule = null;
        }

        public void OnMouseMove(object sender, MouseEventArgs e)
        {
            switch (ogb.topForm.getCruOperation())
            {
                case optation.roatation:
                    opt_roatation(e);
                    break;

                case optation.transform:
                    // Dest moves by the mouse offset since mouse-down: start dest (100,50), press
                    // at (200,200), move to (210,195) gives (110,45).
                    dest.x = startPos.x + e.X - startPt.X;
                    dest.y = startPos.y + e.Y - startPt.Y;
                    Console.WriteLine(dest.x + "  " + dest.y + "  " + e.X + "  " + e.Y);
                    break;
            }
        }


        /// <summary>
        /// Angle in degrees from the joint where the module stands (dest plus joint) to the mouse;
        /// when rota_x is zero the angle is left unchanged, avoiding a divide by zero.
        /// </summary>
        private void opt_roatation(MouseEventArgs e)
        {
            float rota_x = e.X - (dest.x + jonitX);
            float rota_y = e.Y - (dest.y + jonitY);
            // Right of the joint atan gives -90 to 90 degrees; left of it the angle is mirrored
            // into 90 to 270, so a mouse offset (-10,10) gives 180-45 = 135.
            if (rota_x > 0)
            {
                rotation = 180 * (float)Math.Atan(rota_y / rota_x) / (float)Math.PI;
            }
            else if (rota_x < 0)
            {
                rotation = 180 * (float)Math.Atan(rota_y / -rota_x) / (float)Math.PI;
                rotation = 180 - rotation;
            }
        }


        public void draw()
        {
            // The cross and a 100-unit line along the current angle show only while the mouse is
            // held in rotation mode, even when the module is hidden.
            if (opRoate)
            {
                OpenglHelp.drawCross(dest.x + jonitX, jonitY + dest.y, width);
                OpenglHelp.drawLine(dest.x + jonitX, jonitY + dest.y,
                    dest.x + jonitX + 100 * (float)Math.Cos(rotation / 180 * Math.PI),
                    dest.y + jonitY + 100 * (float)Math.Sin(rotation / 180 * Math.PI));
            }
            OpenGL.glMatrixMode(OpenGL.GL_MODELVIEW);
            // Push and pop keep this module's transform from leaking into other drawing.
            OpenGL.glPushMatrix();
            transform();
            if (visable)
            {
                texture.draw(0, 0, src.x, src.y, width, height, XGData.screen_widht, XGData.screen_height);
            }
            OpenGL.glPopMatrix();
        }

        void transform()
        {
            // OpenGL applies these in reverse order: the quad drawn at the origin first moves to
            // dest, then turns about the joint; every position is divided by the screen size
            // before use.
            OpenGL.glTranslatef((dest.x + jonitX) / XGData.screen_widht, (dest.y + jonitY) / XGData.screen_height, 0);
            OpenGL.glRotatef(rotation, 0.0f, 0.0f, 1.0f);
            OpenGL.glTranslatef(-(dest.x + jonitX) / XGData.screen_widht, -(jonitY + dest.y) / XGData.screen_height, 0.0f);
            OpenGL.glTranslatef(dest.x / XGData.screen_widht, dest.y / XGData.screen_height, 0);
        }
    }
}
