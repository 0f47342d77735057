/*
 * Lens profile identifiers numbered by position, so IVLP_B8 is 8, IVLP_B7 is 9 and the IVLP_END
 * sentinel is 20.
 */
namespace CVClientControlLib
{
    public enum ImmerVisionLensProfile
    {
        IVLP_NONE,
        IVLP_A0,
        IVLP_A1,
        IVLP_A8,
        IVLP_BO,
        IVLP_B4,
        IVLP_B5,
        IVLP_B6,
        IVLP_B8,
        IVLP_B7,
        IVLP_B9,
        IVLP_C1,
        IVLP_C3,
        IVLP_C4,
        IVLP_C7,
        IVLP_C8,
        IVLP_C9,
        IVLP_C2,
        IVLP_D1,
        IVLP_D4,
        IVLP_END
    }
}
