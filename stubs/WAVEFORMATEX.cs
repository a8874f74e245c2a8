/*
 * Stand-in for the Windows WAVEFORMATEX structure that the Windows Media reader fills: the
 * format of a PCM stream.
 */
using System.Runtime.InteropServices;

namespace QuaviNor
{
    [StructLayout(LayoutKind.Sequential)]
    public struct WAVEFORMATEX
    {
        public ushort wFormatTag;
        public ushort nChannels;
        public uint nSamplesPerSec;
        public uint nAvgBytesPerSec;
        public ushort nBlockAlign;
        public ushort wBitsPerSample;
        public ushort cbSize;
    }
}
