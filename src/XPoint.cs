/*
 * Mutable float 2D point; the parameterless constructor leaves it at the origin.
 */
namespace AnimationEditor
{
    public class XPoint
    {
        public float x;
        public float y;
        public XPoint() { }
        public XPoint(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
