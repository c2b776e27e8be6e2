/*
 * A single shared instance with no state. Both Equals overloads return true without looking at the
 * argument, so every IEmpty, and even null, compares equal.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public sealed class Empty : IEmpty, IEquatable<IEmpty>, IEquatable<Empty>
    {
        public static readonly Empty Instance = new Empty();

        private Empty() { }

        #region IEquatable Members

        public bool Equals(IEmpty other)
        {
            return true;
        }

        public bool Equals(Empty other)
        {
            return true;
        }

        #endregion
    }
}
