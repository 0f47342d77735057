/*
 * View mode for SetViewOption and GetViewOption: stretch to fit is 0 and letterbox is 1.
 */
namespace CVClientControlLib
{
    public enum ViewOptions
    {
        VIEW_STRETCH_TO_FIT,
        VIEW_LETTERBOX
    }
}
