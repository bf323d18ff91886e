/*
 * Environment values are fixed at 1, 8 and 256 instead of counting up in sequence.
 */
namespace Calviren.Platform.PS5
{
    public enum PlaystationEnvironment
    {
        Development = 1,
        QA = 8,
        Production = 256
    }
}
