/*
 * Two-state marker: VALID is 0 and TOBEDELETED is 1.
 */
namespace MetadataManager {

    public enum TOBEDELETED {
        VALID, TOBEDELETED
    }

}
