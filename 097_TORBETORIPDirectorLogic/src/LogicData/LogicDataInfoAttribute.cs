using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Identifies a logic data contract: its name, its version and its number (the comment above
    /// each use repeats name and number, e.g. G4_LOGIC_TARGET - 1011).
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    internal sealed class LogicDataInfoAttribute : Attribute
    {
        public string Name { get; private set; }
        public string Version { get; private set; }
        public int ID { get; private set; }

        public LogicDataInfoAttribute(string _name, string _version, int _id)
        {
            Name = _name;
            Version = _version;
            ID = _id;
        }
    }
}
