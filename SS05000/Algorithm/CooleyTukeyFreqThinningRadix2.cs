/*
 * Computes a forward discrete Fourier transform with an in-place radix-2 FFT. DFT works on a
 * zero-padded power-of-two copy, so the caller's array is untouched and the result may be longer
 * than the input. calcFFT first reorders that copy by bit reversal, then runs butterfly stages of
 * width 2, 4, 8 and so on up to the full length. No 1/N scaling is applied.
 */
using System;

namespace CalvaVik.SetupSystem.SS05000.Algorithm
{
    /// <summary>
    /// CooleyTukey algorithm
    /// </summary>
    public class CooleyTukeyFreqThinningRadix2 : ICalcComplexDFT
    {
        public Complex[] DFT(Complex[] sourceData)
        {
            Complex[] dft = makeCopyPowerOfTwo(sourceData);

            // The negative sign gives the forward transform, and the angle step uses the padded
            // length, not the input length.
            double theta = -2.0 * Math.PI / dft.Length;

            calcFFT(theta, dft);

            return dft;
        }

        private Complex[] makeCopyPowerOfTwo(Complex[] sourceData)
        {
            int sourceLen = sourceData.Length;
            int powerOfTwoLen=1;

            // Length 5 becomes 8, and slots 5 to 7 stay zero; empty input gives one zero element.
            while (powerOfTwoLen < sourceLen)
            {
                powerOfTwoLen *= 2;
            }

            Complex[] paddedData = new Complex[powerOfTwoLen];

            sourceData.CopyTo(paddedData, 0);

            return paddedData;
        }

        private void calcFFT(double theta, Complex[] dft)
        {
            //並び変え
            int dftLen = dft.Length;
            int j = 0;

            // Bit-reversal permutation in which j runs as a reversed counter. For length 8 this
            // swaps 1 with 4 and 3 with 6, and the i < j check stops each pair being swapped
            // twice.
            for (int i = 1; i < dftLen - 1; i++)
            {
                int k = dftLen / 2;
                while ((j = j ^ k) < k)
                {
                    k /= 2;
                }

                if (i < j)
                {
                    Complex temp = dft[i];
                    dft[i] = dft[j];
                    dft[j] = temp;
                }
            }

            Complex w;
            w.Real = 0.0;
            w.Imaginary = 0.0;

            for (int d, e = 1; (d = e * 2) <= dftLen; e = d)
            {

                for (int b = 0, n = 0; n < dftLen; n += d)
                {
                    w.Real = Math.Cos(theta * b);
                    w.Imaginary = Math.Sin(theta * b);

                    // Advances b as a bit-reversed block counter, so the first stage of length 8
                    // uses twiddle steps 0, 2, 1, 3.
                    int b2 = dftLen >> 2;

                    while (b2 > (b ^= b2))
                    {
                        b2 >>= 1;
                    }

                    for (int i = n; i < e + n; ++i)
                    {

                        int l = i + e;

                        // Butterfly: the upper element becomes a + c and the lower becomes w(a −
                        // c), with one twiddle per block.
                        Complex t = dft[i];

                        t.Real -= dft[l].Real;
                        t.Imaginary -= dft[l].Imaginary;

                        dft[i].Real += dft[l].Real;
                        dft[i].Imaginary += dft[l].Imaginary;

                        dft[l].Real = w.Real * t.Real - w.Imaginary * t.Imaginary;
                        dft[l].Imaginary = w.Real * t.Imaginary + w.Imaginary * t.Real;
                    }
                }
            }
        }
    }
}
