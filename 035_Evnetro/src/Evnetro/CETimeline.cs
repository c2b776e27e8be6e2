/*
 * Builds a bounded record of one timeline entry: name, description, class, playlist file, video
 * format, duration and creation date. The parameterless constructor fills neutral defaults. The
 * second constructor copies the values from the single playlist entry of an EVSEDL object. Text
 * fields are trimmed and cut to fixed maximum lengths. The video format code is remapped, and
 * duration and date are parsed, falling back to defaults when parsing fails.
 */
using System;
using RenlaNix;

using Log.CLog;
using CLog = Log.CLog;

/// <summary>
/// Evnetro Namespace
/// </summary>
namespace Evnetro
{
   /// <summary>
   /// Object to manage data for CleanEdit 
   /// </summary>
   public class CeTimeline
   {
      #region CONSTANTS ------------------------------------------------------

      // Caracter lentgh.
      private const int CE_TL_MAX_NAME = 24;
      /// <summary>
      /// Maximum kept lengths, in characters, of description, class and playlist file text; longer
      /// trimmed values are cut with Substring.
      /// </summary>
      private const int CE_TL_MAX_DESC = 256;
      private const int CE_TL_MAX_CLASS = 256;
      private const int CE_TL_MAX_PLSTFILE = 256;
      #endregion

      #region ATTRIBUTES -----------------------------------------------------

      // CE Timeline name.
      private string m_name;

      // CE Timeline description.
      private string m_description;

      // CE Timeline video format.
      private byte m_videoFormat;

      // CE Timeline duration.
      private int m_duration;

      // CE Timeline Class.
      private string m_class;

      // CE Timeline creation date.
      private DateTime m_creationDate;

      // CE Timeline playlist file.
      private string m_plstFile;
      #endregion

      #region PROPERTIES get/set ---------------------------------------------

      public string Name { get { return m_name; } set { m_name = value; } }

      public string Description { get { return m_description; } set { m_description = value; } }

      public byte VideoFormat { get { return m_videoFormat; } set { m_videoFormat = value; } }

      public int Duration { get { return m_duration; } set { m_duration = value; } }

      public string TLClass { get { return m_class; } set { m_class = value; } }

      public DateTime CreationDate { get { return m_creationDate; } set { m_creationDate = value; } }

      public string PlstFile { get { return m_plstFile; } set { m_plstFile = value; } }
      #endregion

      /// <summary>
      /// Logging category passed to every CLog call from this class.
      /// </summary>
      private int m_LogType = 52;
      #region CONSTRUCTORS / DESTRUCTOR --------------------------------------

      /// <summary>
      /// Create new object.
      /// </summary>
      public CeTimeline()
      {
         // Defaults: empty strings, duration 0, video format 1 and DateTime.MinValue as creation
         // date, since new DateTime() is the minimum value.
         try
         {
            m_class = "";
            m_creationDate = new DateTime();
            m_description = "";
            m_duration = 0;
            m_name = "";
            m_plstFile = "";
            m_videoFormat = 1;
         }
         catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
      }

      /// <summary>
      /// Create new object with information from EVSE dl.
      /// </summary>
      public CeTimeline(EVSEDL _source)
      {
         try
         {
            // Only a source with exactly one non-null PlstFile entry is copied; otherwise the
            // string fields stay null and the video format stays 0, because this constructor sets
            // no defaults.
            if (_source != null && _source.PlstFile != null && _source.PlstFile.Length == 1 && _source.PlstFile[0] != null)
            {
               // Each text is trimmed before the length check, so padding never counts toward the
               // limit; a 30-character name keeps only its first 24 characters.
               m_name = _source.PlstFile[0].Name.Trim();
               if (m_name.Length > CE_TL_MAX_NAME) m_name = m_name.Substring(0, CE_TL_MAX_NAME);
               m_description = _source.PlstFile[0].Description.Trim();
               if (m_description.Length > CE_TL_MAX_DESC) m_description = m_description.Substring(0, CE_TL_MAX_DESC);
               m_class = _source.PlstFile[0].Class.Trim();
               if (m_class.Length > CE_TL_MAX_CLASS) m_class = m_class.Substring(0, CE_TL_MAX_CLASS);
               m_plstFile = _source.PlstFile[0].Value.Trim();
               if (m_plstFile.Length > CE_TL_MAX_PLSTFILE) m_plstFile = m_plstFile.Substring(0, CE_TL_MAX_PLSTFILE);

               // Source video format text maps "3" to 1, "4" to 4 and "5" to 2; any other value
               // leaves the field at 0.
               if (_source.PlstFile[0].VideoFormat.Trim() == "3")
               {
                  m_videoFormat = 1;
               }
               else if(_source.PlstFile[0].VideoFormat.Trim() == "4")
               {
                  m_videoFormat = 4;
               }
               else if (_source.PlstFile[0].VideoFormat.Trim() == "5")
               {
                  m_videoFormat = 2;
               }

               try 
               {
                  // A duration that cannot be converted is logged and replaced by 0, without
                  // abandoning the rest of the copy.
                  m_duration = Convert.ToInt32(_source.PlstFile[0].Duration);
               }
               catch 
               {
                  CLog.Log.AddException(m_LogType, "Failed to convert CleanEdit duration : " + _source.PlstFile[0].Duration);
                  m_duration = 0;
               }
               try 
               {
                  // An unparsable creation date is logged and replaced by the current time, not by
                  // the MinValue used in the parameterless constructor.
                  m_creationDate = Convert.ToDateTime(_source.PlstFile[0].CreationDate);
               }
               catch 
               {
                  CLog.Log.AddException(m_LogType, "Failed to convert CleanEdit creation date : " + _source.PlstFile[0].CreationDate);
                  m_creationDate = DateTime.Now;
               }
            }
         }
         catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
      }
      #endregion
   }
}
