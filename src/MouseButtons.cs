/*
 * Mouse button codes with explicit values: left is 1 and right is 2.
 */
namespace CVClientControlLib
{
    public enum MouseButtons
    {
        CVV_MB_LEFT = 1,
        CVV_MB_RIGHT = 2
    }
}
