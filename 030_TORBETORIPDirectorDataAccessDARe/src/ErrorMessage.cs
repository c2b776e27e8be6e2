/*
 * Holds one error message's key code, text and category, plus flags for whether it goes to the
 * taskbar, a popup, the logfile or the OSD, whether it is broadcast and whether a retry is
 * allowed. Clone copies all nine values into a new instance.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DARessourceStringManagement
{
  class ErrorMessage : IDAErrorMessage, TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement.IInfraErrorMessage, ICloneable
  {
    public int KeyCode { get; set; }
    public string Text{ get; set; }
    public int Category{ get; set; }
    public bool InTaskBar{ get; set; }
    public bool InPopup{ get; set; }
    public bool InLogfile{ get; set; }
    public bool WithOSD{ get; set; }
    public bool BroadCastError { get; set; }
    public bool CanRetry { get; set; }

    /// <summary>
    /// The arguments come in a different order from the properties: broadcast and retry come right
    /// after the text, then category, then the logfile, popup, taskbar and OSD flags.
    /// </summary>
    public ErrorMessage(int _KeyCode, string _Text, bool _BroadCastError, bool _CanRetry, int _Category, bool _InLogfile, bool _InPopup, bool _InTaskBar, bool _WithOSD)
    {
      KeyCode = _KeyCode;
      Text = _Text;
      Category = _Category;
      InTaskBar = _InTaskBar;
      InPopup = _InPopup;
      InLogfile = _InLogfile;
      WithOSD = _WithOSD;
      BroadCastError = _BroadCastError;
      CanRetry = _CanRetry;
    }

    #region ICloneable Members

    // Creates a new Clone
    public object Clone()
    {
      ErrorMessage lciRet = null;

      try
      {
        lciRet = new ErrorMessage(KeyCode, Text, BroadCastError, CanRetry, Category, InLogfile, InPopup, InTaskBar, WithOSD);
      }
      catch (Exception e)
      {
        // If construction throws, the exception is logged under "RessourceManager" and Clone
        // returns null, so callers must handle a null result.
        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException("RessourceManager", e);
      }

      return lciRet;
    }

    #endregion
  }
}
