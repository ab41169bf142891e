/*
 * Roof beam kinds as powers-of-two flags, so Hip | Valley gives 6.
 */
using System;

namespace BrinoLix.ElementUtils
{
    [Flags]
    public enum RoofBeamType
    {
        Undefined = 0,
        Rafter = 1,
        Hip = 2,
        Valley = 4,
        Ridge = 8,
        Trimer = 16,
        Girder = 32,
        Sleeper = 64,

    }
}
