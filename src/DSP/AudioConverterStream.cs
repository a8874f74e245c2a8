/*
 * Declares AudioConverterStream, an internal class in the DSP namespace with no members.
 */
namespace QuaviNor.DSP
{
    class AudioConverterStream
    {
    }
}
