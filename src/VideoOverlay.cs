/*
 * Overlay kinds for SetClientCameraOverlay. The values are explicit, so 3 and 5 have no name.
 */
namespace CVClientControlLib
{
    public enum VideoOverlay
    {
        OverlayNone = -1,
        OverlayCameraName = 0,
        OverlayTimestamp = 1,
        OverlayStreamProperties = 2,
        OverlayUser = 4,
        OverlayCount = 6
    }
}
