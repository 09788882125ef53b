/*
 * Computes a forward discrete Fourier transform of any length by recursive mixed-radix steps,
 * without padding. DFT works on a copy of the input and a scratch buffer of the same size. Each
 * calcFFT level splits count into its smallest factor t and s = count / t, writes twiddled partial
 * sums into the other buffer and recurses on each block with the buffers' roles swapped. It then
 * interleaves the results back.
 */
using System;
using System.Linq;

namespace CalvaVik.SetupSystem.SS05000.Algorithm
{
    /// <summary>
    /// Mixed Radix FFT
    /// </summary>
    public class CooleyTukeyMixedRadixFFT : ICalcComplexDFT
    {
        public Complex[] DFT(Complex[] sourceData)
        {
            double theta = -2.0 * Math.PI / sourceData.Length;

            Complex[] srcData = sourceData.ToArray();
            Complex[] calcBuff = new Complex[sourceData.Length];
            calcFFT(theta, srcData, calcBuff, 0, srcData.Length);

            return srcData;
        }

        private void calcFFT(double theta, Complex[] srcData, Complex[] calcBuff, int pos, int count)
        {
            // Length 0 or 1 is its own transform, so empty input returns an empty array.
            if (count <= 1) return;

            // Finds the smallest factor: 12 gives t = 2 and s = 6, while a prime such as 7 gives t
            // = 7 and s = 1, which is a direct O(n²) sum.
            int t = 2;
            for (; t * t <= count; t++)
            {
                if (count % t == 0) break;
            }

            if (count % t != 0) t = count;

            int s = count / t; 

            //Numerical calculation of V(p,q)
            for (int q = 0; q < s; q++)
            {
                for (int p = 0; p < t; p++)
                {
                    double re = srcData[pos + q].Real;
                    double im = srcData[pos + q].Imaginary;

                    
                    // r already steps in multiples of s, so it sums the t inputs spaced s apart;
                    // the factor after the loop is the twiddle for q.
                    for (int r = s; r < count; r += s)
                    {
                        double cos_theta = Math.Cos(theta * p * r);
                        double sin_theta = Math.Sin(theta * p * r);

                        double re2 = srcData[pos + r + q].Real;
                        double im2 = srcData[pos + r + q].Imaginary;

                        re += cos_theta * re2 - sin_theta * im2;
                        im += cos_theta * im2 + sin_theta * re2;
                    }

                    double cos_theta2 = Math.Cos(theta * p * q);
                    double sin_theta2 = Math.Sin(theta * p * q);

                    calcBuff[pos + p * s + q].Real = re * cos_theta2 - im * sin_theta2;
                    calcBuff[pos + p * s + q].Imaginary = im * cos_theta2 + re * sin_theta2;
                }
            } 

            for (int p = 0; p < t; p++)
            {
                int offset = pos + p * s;

                //recursion
                calcFFT(theta * t, calcBuff, srcData, offset, s);
            }

            //DFT permutation
            for (int q = 0; q < s; q++)
            {
                for (int p = 0; p < t; p++)
                {
                    // With t = 2 and s = 3, output slot pos+1 takes calcBuff[pos+3] and slot pos+3
                    // takes calcBuff[pos+4].
                    srcData[pos + t * q + p] = calcBuff[pos + s * p + q];
                }
            }

        }
    }
}
