using System;

namespace IpdDataObject {
// ReSharper disable InconsistentNaming
	/// <summary>
	/// Interface de DataPrimitif<T> et DataObjectBase
	/// </summary>
	public interface IData : IComparable, ICloneable {
		/// <summary>
		/// Type de la donnée
		/// </summary>
		Type Type { get; }

		/// <summary>
		/// La donnée IsNull ?
		/// </summary>
		bool IsNull { get; set; }

		/// <summary>
		/// La donnée est elle modifiée ?
		/// </summary>
		bool WasChanged { get; set; }

		/// <summary>
		/// Value de la donnée
		/// </summary>
		object ValueObject { get; set; }

		/// <summary>
		/// Affecte a null
		/// </summary>
		void SetToNull();

		/// <summary>
		/// Reset de l'object (null pour les objets/valeur nulle pour les primitifs)
		/// </summary>
		void Reset();
	}
    /// <summary>
    /// Interface de DataObjectBase
    /// </summary>
    public interface IDataObject {
        /// <summary>
        /// Retourne un object [Object/String/Value] pour l'insertion dans la Db
        /// </summary>
        /// <returns></returns>
        object GetValueFromDBMethod();
    }

	/// <summary>
	/// Interface de Data
	/// </summary>
	public interface IDataObjectCompliant : IDataObjectDB{
		/// <summary>
		/// This repeats IData's null and changed flags for types that are not IData.
		/// </summary>
		bool IsNull { get; set; }
		bool WasChanged { get; set; }
		String ToString();
	}

	/// <summary>
	/// ToDBMethod and FromDBMethod convert a value to and from its database form.
	/// </summary>
	public interface IDataObjectDB {
		object ToDBMethod();
		void FromDBMethod(object _Value);
	}
}
