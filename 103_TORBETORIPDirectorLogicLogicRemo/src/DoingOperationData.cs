namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using System;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

    /// <summary>
    /// Implementation of class DoingOperationData
    /// </summary>
    public class DoingOperationData : ILogicDoingOperationData
    {
        /// <summary>
        /// Gets or sets a value indicating whether operation is in progress
        /// </summary>
        public bool OperationInProgress { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether automode is engaged
        /// </summary>
        public bool Automode { get; set; }

        /// <summary>
        /// Gets or sets the Value
        /// </summary>
        public Int32 Value { get; set; }

        /// <summary>
        /// Gets or sets the Max Value
        /// </summary>
        public Int32 MaxValue { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DoingOperationData"/> class.
        /// No automode, min max values by default
        /// </summary>
        /// <param name="_operationInProgress">Operation started</param>
        /// <param name="_automode">auto mode</param>
        /// <param name="_value">current value</param>
        /// <param name="_maxValue">maximum value</param>
        public DoingOperationData(bool _operationInProgress, bool _automode = false, Int32 _value = 0, Int32 _maxValue = 0)
        {
            // With the defaults this reports no automode and a value of 0 out of a maximum of 0.
            // Nothing checks that Value lies between 0 and MaxValue.
            OperationInProgress = _operationInProgress;
            Automode = _automode;
            Value = _value;
            MaxValue = _maxValue;
        }

        /// <summary>
        /// Compares this instance with another object
        /// </summary>
        /// <param name="obj">object</param>
        /// <returns>true if identical</returns>
        public override bool Equals(object obj)
        {
            // 'as' gives null both for a null argument and for an object of another type, so both
            // of those take the fallback below.
            DoingOperationData other = obj as DoingOperationData;
            if (other != null)
            {
                // Two progress reports are equal only when all four fields match exactly,
                // including the current and maximum values.
                return (OperationInProgress.Equals(other.OperationInProgress)) &&
                    (Automode.Equals(other.Automode)) &&
                    (Value.Equals(other.Value)) &&
                    (MaxValue.Equals(other.MaxValue));
            }

            // This is reached only when obj is not a DoingOperationData, so it falls back to the
            // default reference comparison and returns false.
            return base.Equals(obj);
        }
    }
}
