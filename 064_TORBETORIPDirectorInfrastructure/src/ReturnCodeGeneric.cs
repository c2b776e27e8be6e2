using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// A ReturnCode with the value that the call returns. Built from the value alone, the code
    /// stays NOT_OK until the caller sets it.
    /// </summary>
    [Serializable]
    public class ReturnCodeGeneric<T>
    {
        public ReturnCode ReturnCode { get; set; }

        public T ReturnValue { get; set; }

        public ReturnCodeGeneric() : this(ReturnCode.NOT_OK) { }

        public ReturnCodeGeneric(T _value) : this(ReturnCode.NOT_OK, _value)
        {
        }

        public ReturnCodeGeneric(ReturnCode _returnCode, T _value = default(T))
        {
            ReturnCode = _returnCode;
            ReturnValue = _value;
        }

        public static implicit operator ReturnCode(ReturnCodeGeneric<T> _this) { return _this == null ? null : _this.ReturnCode; }

        public static implicit operator bool(ReturnCodeGeneric<T> _this)
        {
            return _this != null && _this.ReturnCode == ReturnCode.OK;
        }
    }
}
