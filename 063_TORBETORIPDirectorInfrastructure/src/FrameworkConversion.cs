/*
 * Translates between the short FrameworkPrefix values and the FrameworkList names in both
 * directions, with each switch pairing eight prefixes with eight names, for example DA with
 * DataAccess and Gfx with GraphicsLayer. A value that no case matches falls back to the
 * Infrastructure pair. TypeManagement relies on GetPrefixFromName to know how many leading
 * characters to cut from an interface name when it derives the class name.
 */
namespace TORBETOR.IPDirector.Infrastructure
{
    /// <summary>
    /// Class containing frameworks.
    /// </summary>
    public class FrameworkConversion
    {
        /// <summary>
        /// function to convert framework prefix to framework name.
        /// </summary>
        /// <param name="_prefix">Prefix</param>
        /// <returns>Framework name</returns>
        public static FrameworkList GetNameFromPrefix(FrameworkPrefix _prefix)
        {
            // Fallback result: a prefix value not listed below, such as an integer cast to the
            // enum, yields Infrastructure.
            FrameworkList retVal = FrameworkList.Infrastructure;

            switch(_prefix)
            {
                case FrameworkPrefix.App:    retVal = FrameworkList.Application; break;
                case FrameworkPrefix.Ctrl:   retVal = FrameworkList.Controler;   break;
                case FrameworkPrefix.DA:     retVal = FrameworkList.DataAccess;  break;
                case FrameworkPrefix.Gfx:    retVal = FrameworkList.GraphicsLayer; break;
                case FrameworkPrefix.Infra:  retVal = FrameworkList.Infrastructure; break;
                case FrameworkPrefix.Logic:  retVal = FrameworkList.Logic; break;
                case FrameworkPrefix.Srv:    retVal = FrameworkList.Service; break;
                case FrameworkPrefix.View:   retVal = FrameworkList.View; break;
            }

            return retVal;
        }

        /// <summary>
        /// function to convert framework name to framework prefix.
        /// </summary>  
        /// <param name="_name">Framework name</param>
        /// <returns>Prefix</returns>
        public static FrameworkPrefix GetPrefixFromName(FrameworkList _name)
        {
            // Same fallback as GetNameFromPrefix: an unmatched name yields Infra, whose text
            // length of 5 then drives the prefix cut in TypeManagement.
            FrameworkPrefix retVal = FrameworkPrefix.Infra;

            // These pairs mirror those in GetNameFromPrefix, so turning a listed name into its
            // prefix and back gives the same name; a new enum member needs a case in both
            // switches.
            switch (_name)
            {
                case FrameworkList.Application:    retVal = FrameworkPrefix.App;     break;
                case FrameworkList.Controler:      retVal = FrameworkPrefix.Ctrl;    break;
                case FrameworkList.DataAccess:     retVal = FrameworkPrefix.DA;      break;
                case FrameworkList.GraphicsLayer:  retVal = FrameworkPrefix.Gfx;     break;
                case FrameworkList.Infrastructure: retVal = FrameworkPrefix.Infra;   break;
                case FrameworkList.Logic:          retVal = FrameworkPrefix.Logic;   break;
                case FrameworkList.Service:        retVal = FrameworkPrefix.Srv;     break;
                case FrameworkList.View:           retVal = FrameworkPrefix.View;    break;
            }

            return retVal;
        }
    }
}
