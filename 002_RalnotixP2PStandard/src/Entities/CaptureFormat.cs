/*
 * Lists capture image formats: BMP, plain JPEG and three further JPEG variants.
 */
namespace Ralnotix.P2P.Standard.Entities
{
    public enum CaptureFormat
    {
        BMP,
        JPEG,
        JPEG_70,
        JPEG_50,
        JPEG_30,
    }
}
