/*
 * Binds two functions of the native QuaviNorSound.dll: SetLOWPASS takes one integer, and VR takes
 * two byte buffers, a size and a flag.
 */
using System;
using System.Runtime.InteropServices;

namespace QuaviNor
{
    public sealed class YVR
    {
        private const String dll = "QuaviNorSound.dll";

        [DllImport(dll, EntryPoint = "SetLOWPASS")]
        public static extern void SetLOWPASS(int lowpass);

        [DllImport(dll, EntryPoint = "VR")]
        public static extern void VR(byte[] buffer, int size, byte[] buffer2, int flag);
    }


}
