/*
 * Immutable pair of a resource ID and a fallback text, read by the definition-based GetString;
 * both values are fixed by the constructor.
 */
using System;

namespace JallaDex
{
   [Serializable]
   public class JallaDexDefinition
   {
      public string ID_Rsx
      {
         get { return m_ID_Rsx; }
      }

      public string DefaultString
      {
         get { return m_DefaultString; }
      }

      public JallaDexDefinition(string _ID_Rsx, string _DefaultString)
      {
         m_ID_Rsx = _ID_Rsx;
         m_DefaultString = _DefaultString;
      }

      private string m_ID_Rsx;
      private string m_DefaultString;
   }
}
