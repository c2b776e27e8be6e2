using System;
using System.Collections.Generic;

namespace IpdDataObject {
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	/// <summary>
	/// Interface pour les objets stockés en arbre (nested set)
	/// </summary>
	public interface INestedSet<T> {
		/// <summary>
		/// Left and Right are the nested-set bounds. A node's descendants lie strictly between
		/// them.
		/// </summary>
		DataPrimitif<Int32> ID { get; }
		DataPrimitif<Int32> Left { get; }
		DataPrimitif<Int32> Right { get; }
		DataPrimitif<byte> Level { get; }
		DataPrimitif<Int32> NParentID { get; }
		T Parent { get; set; }
		List<T> Children { get; }
	}
}
