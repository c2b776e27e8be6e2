/*
 * Holds a clip id and a job id as a plain mutable pair, with properties that read and write
 * private fields without checks.
 */
namespace XFileManager
{
   internal class StatusHistorytag
    {
       /// <summary>
       /// Both ids stay zero until a caller sets them.
       /// </summary>
       private int m_clipId;
       private int m_jobId;
       public int ClipId
       {
           get
           {
               return m_clipId;
           }
           set
           {
               m_clipId = value;
           }
       }
       public int JobId
       {
           get
           {
               return m_jobId;
           }
           set
           {
               m_jobId = value;
           }
       }
        
    }
}
