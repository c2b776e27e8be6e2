/*
 * Groups shared constants: standard codes 1, 2 and 4, which are distinct bits, plus frame counts.
 */
using System;

namespace LorviDor.TimeCodeEdit
{
    class Constants
    {
        public const Byte Std_Pal = 1;
        public const Byte Std_Ntsc = 2;
        public const Byte Std_Ntsc_Drop = 4;

        const Int32 cintLastFrame = 24;
        public const Int32 cintPALFrame = 50;
        public const Int32 cintNSTCFrame = 60;
    }
}
