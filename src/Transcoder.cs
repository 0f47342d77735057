/*
 * Decoder choices for SetTranscoders: -1 means none, with explicit values 0 and 1.
 */
namespace CVClientControlLib
{
    public enum Transcoder
    {
        TranscoderNone = -1,
        TranscoderIpp = 0,
        TranscoderFfmpeg = 1
    }
}
