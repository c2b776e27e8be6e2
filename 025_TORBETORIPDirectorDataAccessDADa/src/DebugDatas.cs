/*
 * Holds four unsigned 16-bit debug measures, the average and worst values and their deltas.
 * Equality, the hash and the ordering are all built on comparing those four fields.
 */
#region using

using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

  #region DebugDatas class

  /// <summary>
  /// </summary>
  internal class DebugDatas : IDADebugDatas
  {
    #region Private attributs

    ushort m_Average;
    ushort m_Worst;
    ushort m_DeltaAverage;
    ushort m_DeltaWorst;

    #endregion


    #region Public accessors

    public ushort Average 
    {
      get { return m_Average; }
      set { m_Average = value; }
    }

    public ushort Worst
    {
      get { return m_Worst; }
      set { m_Worst = value; }
    }

    public ushort DeltaAverage
    {
      get { return m_DeltaAverage; }
      set { m_DeltaAverage = value; }
    }

    public ushort DeltaWorst
    {
      get { return m_DeltaWorst; }
      set { m_DeltaWorst = value; }
    }

    #endregion


    #region IComparable Methods

    /// <summary>
    /// This gives no real ordering: it returns 0 when Equals holds and -1 otherwise, so two
    /// different values each compare as less than the other.
    /// </summary>
    public int CompareTo(object obj)
    {
      if (this.Equals(obj))
        return 0;

      return -1;
    }

    #endregion IComparable Methods

    #region public override Methods Methods

    /// <summary>
		/// Override Object.Equals
		/// </summary>
		/// <param name="other"></param>
		/// <returns>bool</returns>
    public override bool Equals(object other)
    {
      // The object must be the concrete DebugDatas type and all four fields must match. Null, or
      // any other implementation of the interface, is unequal.
      if( other is DebugDatas &&
          m_Average == ((IDADebugDatas)other).Average &&
          m_Worst == ((IDADebugDatas)other).Worst &&
          m_DeltaAverage == ((IDADebugDatas)other).DeltaAverage &&
          m_DeltaWorst == ((IDADebugDatas)other).DeltaWorst)

        return true;

      return false;
    }

    public override int GetHashCode()
    {
			// Each ushort is cast to byte, which keeps only its low 8 bits, so 1 and 257 feed the
			// same byte. Equal objects still get equal hashes.
			return (new byte[] { (byte)m_Average, (byte)m_Worst, 
                          (byte)m_DeltaAverage, (byte)m_DeltaWorst } ).IPD_ToInt32();
    }

    #endregion

    #region IEquatable

    /// <summary>
    /// Forwards to the object overload, so both Equals paths apply one rule.
    /// </summary>
    public bool Equals(IDADebugDatas other)
    {
      return Equals((object)other);
    }

    #endregion IEquatable
  }//DebugDatas

  #endregion DebugDatas class

}//TORBETOR.IPDirector.DataAccess.DADataObject
