// Stand-in for Coding4Fun.Toolkit.Controls' ChatBubbleDirection (Coding4Fun Toolkit for UWP), which no registry here serves.
namespace Coding4Fun.Toolkit.Controls
{
    public enum ChatBubbleDirection
    {
        UpperRight,
        UpperLeft,
        LowerRight,
        LowerLeft
    }
}
