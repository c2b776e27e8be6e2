using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Names and describes a controller method for readers that list the members of a contract.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class InfraMethodInfoAttribute : Attribute
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Names and describes a controller event for readers that list the members of a contract.
    /// </summary>
    [AttributeUsage(AttributeTargets.Event, AllowMultiple = false, Inherited = true)]
    public sealed class InfraEventInfoAttribute : Attribute
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
