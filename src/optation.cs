/*
 * Current mouse operation, choosing whether XModule drags, rotates or does nothing.
 */
namespace AnimationEditor
{
    public enum optation
    {
        none,
        transform,
        roatation,
    }
}
