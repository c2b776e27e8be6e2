/*
 * Holds one static character that is shared through the class name.
 */
using System;

namespace Remote_Installer
{
    class ClassBouBoule
    {
        public ClassBouBoule()
        {
        }

        public static Char BouBoule = '●';
    }
}
