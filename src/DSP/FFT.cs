/*
 * An in-place radix-2 FFT over interleaved real and imaginary pairs: a buffer of n doubles holds
 * n / 2 complex points, n / 2 a power of two. isign 1 is the forward transform and -1 the inverse,
 * which is not scaled; normalize_fft scales a forward result by the number of points, so that the
 * inverse gives back the signal.
 */
using System;

namespace QuaviNor.DSP
{
    public class FFT
    {
        public void four1(double[] data, int isign)
        {
            int n = data.Length;
            int i, j, m;
            for (i = 0, j = 0; i < n; i += 2)
            {
                if (j > i)
                {
                    double t = data[j]; data[j] = data[i]; data[i] = t;
                    t = data[j + 1]; data[j + 1] = data[i + 1]; data[i + 1] = t;
                }
                for (m = n / 2; m >= 2 && j >= m; m /= 2)
                {
                    j -= m;
                }
                j += m;
            }
            for (int step = 2; step < n; step *= 2)
            {
                double theta = -isign * 2 * Math.PI / step;
                for (m = 0; m < step; m += 2)
                {
                    double wr = Math.Cos(theta * m / 2), wi = Math.Sin(theta * m / 2);
                    for (i = m; i < n; i += step * 2)
                    {
                        j = i + step;
                        double tr = wr * data[j] - wi * data[j + 1];
                        double ti = wr * data[j + 1] + wi * data[j];
                        data[j] = data[i] - tr;
                        data[j + 1] = data[i + 1] - ti;
                        data[i] += tr;
                        data[i + 1] += ti;
                    }
                }
            }
        }

        public void normalize_fft(double[] data, int n)
        {
            for (int i = 0; i < n; i++)
            {
                data[i] /= n / 2;
            }
        }
    }
}
