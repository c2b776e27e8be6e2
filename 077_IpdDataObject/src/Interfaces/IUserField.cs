/*
 * Exposes a user field's ID and name as DataPrimitif values.
 */
using System;

namespace IpdDataObject.Interfaces {
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	public interface IUserField
	{
		DataPrimitif<Int32> ID { get; }
		DataPrimitif<String> FieldName { get; }
	}
}
