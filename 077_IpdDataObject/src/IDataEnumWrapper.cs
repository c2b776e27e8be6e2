/*
 * Exposes a wrapped value as a plain object.
 */
namespace IpdDataObject {
	public interface IDataEnumWrapper {
		object ValueObject { get; }
	}
}
