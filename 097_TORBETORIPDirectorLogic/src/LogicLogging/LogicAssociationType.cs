/*
 * Association kinds with fixed integer values; no member has the value 5.
 */
namespace TORBETOR.IPDirector.Logic.LogicLogging {
	internal enum LogicAssociationType {
		ALL_CLIPS = 0,
		LOG = 1,
		LOGSHEET = 2,
		CLIP = 3,
		KW_BY_LOG = 4,
		KW_BY_CLIP = 6,
		LOGSHEET_COVERAGE = 7,
	}
}
