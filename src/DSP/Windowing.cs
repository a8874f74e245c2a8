/*
 * Window functions applied in place over a whole buffer before a transform.
 */
using System;

namespace QuaviNor.DSP
{
    public enum WindowType
    {
        Hamming
    }

    public class Windowing
    {
        private WindowType windowType;

        public void setWindowType(WindowType windowType)
        {
            this.windowType = windowType;
        }

        public void apply(double[] data)
        {
            int n = data.Length;
            for (int i = 0; i < n; i++)
            {
                data[i] *= 0.54 - 0.46 * Math.Cos(2 * Math.PI * i / (n - 1));
            }
        }
    }
}
