/*
 * Contract for objects that take an OpenGLBase in init and draw themselves.
 */
namespace AnimationEditor
{
    public interface IOpenglDisplay
    {
        void init(OpenGLBase ogb);

        void draw();

    }
}
