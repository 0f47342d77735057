/*
 * Renderer choice for SetVideoRenderer, numbered implicitly so GDI is 0 and Direct2D is 1.
 */
namespace CVClientControlLib
{
    public enum VideoRendererOption
    {
        RendererGdi,
        RendererDirect2D
    }
}
