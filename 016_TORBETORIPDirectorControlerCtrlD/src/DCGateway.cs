/*
 * Controller-side description of a gateway and its inputs, converted to and from the logic-layer
 * form. Unlike its sibling classes it keeps no logic object. From reads the Value of each logic
 * field and maps the status enum through DirectorsCutEnumConversion. To builds a new logic object
 * from LogicFactory on every call. Set copies from another controller gateway, and Clone makes a
 * copy by feeding To into From on a new instance. Equality looks at ID only.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
  internal class DCGateway : DataBase<ILogicDCGateway>, ICtrlDCGatewayInternal, IEquatable<ILogicDCGateway>
  {
    #region Properties

    /// <summary>
    /// Setters are private, so only Set and From can change ID, Name, IPAddress and Port.
    /// </summary>
    public int ID { get; private set; }

    public string Name { get; private set; }

    public string IPAddress { get; private set; }

    public int Port { get; private set; }

    public CtrlDCGatewayStatus Status { get; set; }

    public List<ICtrlDCGatewayInput> Inputs { get; set; }

    #endregion Properties

    #region Methods

    public DCGateway()
    {
      // Creating the list here lets From call Inputs.Clear without a null check on the first
      // refresh.
      Inputs = new List<ICtrlDCGatewayInput>();
    }

    public void Set(ICtrlDCGateway _gateway)
    {
      try
      {
        ID = _gateway.ID;
        Status = _gateway.Status;
        IPAddress = _gateway.IPAddress;
        Port = _gateway.Port;
        Name = _gateway.Name;
        // This assigns the other gateway's list instance itself. Afterwards both gateways share
        // one Inputs list, and adding or removing inputs through either shows in both.
        Inputs = _gateway.Inputs;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }

    #region IDataBaseInterface

    public override void From(ILogicDCGateway _gateway)
    {
      try
      {
        ID = _gateway.ID.Value;
        Status = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCGatewayStatus(_gateway.Status.Value);
        IPAddress = _gateway.IPAddress.Value;
        Port = _gateway.Port.Value;
        Name = _gateway.Name.Value;
        // The list is emptied and then rebuilt with new input objects. If an input fails partway,
        // the list keeps only the inputs converted before the failure.
        Inputs.Clear();
        foreach (ILogicDCGatewayInput input in _gateway.Inputs)
        {
          ICtrlDCGatewayInputInternal outInput = CtrlFactoryInternal.Instance.CreateICtrlDCGatewayInputInternal(m_LogType);
          outInput.From(input);
          Inputs.Add(outInput);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }

    public override ILogicDCGateway To()
    {
      ILogicDCGateway ret = LogicFactory.Instance.CreateILogicDCGateway(m_LogType);
      try
      {
        ret.ID.Value = ID;
        ret.Status.Value = CtrlStaticInternal.Instance.DirectorsCutEnumConversion.ConvertDCGatewayStatus(Status);
        ret.IPAddress.Value = IPAddress;
        ret.Port.Value = Port;
        ret.Name.Value = Name;
        foreach (ICtrlDCGatewayInput input in Inputs)
        {
          // Each input must implement ICtrlDCGatewayInputInternal; otherwise the cast throws, and
          // the exception is logged with the rest of the inputs left out.
          ret.Inputs.Add(((ICtrlDCGatewayInputInternal)input).To());
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return ret;
    }

    #endregion IDataBaseInterface

    #region IClonable

    public object Clone()
    {
      ICtrlDCGatewayInternal clone = CtrlFactoryInternal.Instance.CreateICtrlDCGatewayInternal(m_LogType);
      try
      {
        // Going through To and then From gives the clone its own newly created input objects
        // instead of sharing this gateway's list.
        clone.From(To());
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return clone;
    }

    #endregion IClonable

    #region IEquatable

    /// <summary>
    /// This is an explicit interface implementation, so it is reached only through an
    /// IEquatable&lt;ILogicDCGateway&gt; reference.
    /// </summary>
    bool IEquatable<ILogicDCGateway>.Equals(ILogicDCGateway other)
    {
      return (ID == other.ID);
    }

    #endregion IEquatable

    #endregion Methods



  }
}
