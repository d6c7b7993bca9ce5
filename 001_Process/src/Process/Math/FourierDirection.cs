/*
 * Fourier transform direction whose members carry the values +1 and -1.
 */
using System;

namespace Process.Math
{
    public enum FourierDirection 
    {
        Forward = 1,
        Backward = -1 
    } 
}
