namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class ObjectExtend
    {
        /// <summary>
        /// ToString that gives an empty string for null.
        /// </summary>
        public static string IPD_SafeToString(this object _object)
        {
            return _object == null ? string.Empty : _object.ToString();
        }
    }
}
