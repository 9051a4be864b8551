/*
 * Stream kinds numbered from ERR at zero up to NONE at nine.
 */
namespace Ralnotix.P2P.Standard.Entities
{
    public enum StreamType 
    {
        ERR = 0, MAIN, EXTRA_1, EXTRA_2, EXTRA_3, SNAPSHOT, OBJECT, AUTO, PREVIEW, NONE
    }
}
