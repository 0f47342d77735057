/*
 * Overlay placement for SetClientCameraOverlay and local recording, with -1 meaning none and 0 the
 * centre.
 */
namespace CVClientControlLib
{
    public enum VideoOverlayPosition
    {
        PositionNone = -1,
        PositionCenter = 0,
        PositionTopLeft = 1,
        PositionTopRight = 2,
        PositionBottomLeft = 3,
        PositionBottomRight = 4
    }
}
