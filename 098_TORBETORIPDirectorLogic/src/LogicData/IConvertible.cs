/*
 * Two-way conversion: To produces a T, and From loads state from one.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface IConvertible<T> where T : class
    {
        T To();
        void From(T _obj);
    }
}
