/*
 * Holds a complex number as two public doubles and derives its squared magnitude (Norm) and its
 * magnitude (Abs, the square root of Norm).
 */
using System;

namespace CalvaVik.SetupSystem.SS05000.Algorithm
{
    public struct Complex
    {
        public double Real;

        public double Imaginary;

        public double Norm
        {
            get
            {
                // For 3 + 4i this gives 25, so Abs gives 5.
                double result = (this.Real * this.Real) + (this.Imaginary * this.Imaginary);
                return result;
            }
        }

        public double Abs
        {
            get
            {
                double result = Math.Sqrt(this.Norm);
                return result;
            }
        }
    }
}
