using static RenlaNix.CUtilities;

namespace RenlaNix
{
    /// <summary>
    /// Objet générique pour le passage de paramètres
    /// </summary>
    public class CExchangeObject
    {
        /// <summary>
        /// Every setter is private, so these values can only be set from inside this class.
        /// </summary>
        public uint uiKeyword { private set; get; }

        public ExchangeObjectType type { private set; get; }     // type d'objet
        public object param { private set; get; }   // objet
        public object param2 { private set; get; }
        public int subId { private set; get; }
    }
}
