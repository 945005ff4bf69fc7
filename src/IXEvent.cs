/*
 * Mouse-event contract for editor objects; only the mouse-down handler reports a result, as a
 * bool.
 */
using System.Windows.Forms;

namespace AnimationEditor
{
    public interface IXEvent
    {
        bool OnMouseDown(object sender, MouseEventArgs e);

        void OnMouseUp(object sender, MouseEventArgs e);

        void OnMouseMove(object sender, MouseEventArgs e);

    }
}
