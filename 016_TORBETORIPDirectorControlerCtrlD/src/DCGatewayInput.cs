/*
 * Holds a control-side copy of a gateway input, made of an ID, a name and a one-byte index, and
 * converts it to and from the logic layer. Set copies from another control object. From reads the
 * Value of each logic field. To and Clone each build a new object through a factory. Every
 * conversion catches and logs its own exceptions, so a failure leaves a partly filled object
 * instead of throwing.
 */
using System;
using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Control representation of a DCGatewayInput
    /// </summary>
    internal class DCGatewayInput : DataBase<ILogicDCGatewayInput>, ICtrlDCGatewayInputInternal
    {
        public int GatewayID { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Index
        /// </summary>
        public byte Index { get; set; }

        /// <summary>
        /// Starts Name as an empty string and Index as 0 so that a new input never has a null name;
        /// GatewayID keeps its default of 0.
        /// </summary>
        public DCGatewayInput()
        {
            Name = "";
            Index = 0;
        }

        /// <summary>
        /// Set with the given object
        /// </summary>
        public void Set(ICtrlDCGatewayInput _GatewayInput)
        {
            try
            {
                this.GatewayID = _GatewayInput.GatewayID;
                this.Index = _GatewayInput.Index;
                this.Name = _GatewayInput.Name;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
            }
        }

        #region Override from DataBase


        /// <summary>
        /// Set values with given logic LogicDCGatewayInput
        /// </summary>
        public override void From(ILogicDCGatewayInput _GatewayInput)
        {
            try
            {
                // Each logic field is a wrapper read through Value, so all three are copied only
                // if no read throws; a throw part way through leaves the earlier fields already
                // set.
                this.GatewayID = _GatewayInput.GatewayID.Value;
                this.Index = _GatewayInput.Index.Value;
                this.Name = _GatewayInput.Name.Value;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
            }
        }

        /// <summary>
        /// Get an equivalent logic LogicDCGatewayInput
        /// </summary>
        public override ILogicDCGatewayInput To()
        {
            // Each call creates a fresh logic object, so changing the result never alters this
            // control object, and a later call gives a separate instance.
            ILogicDCGatewayInput retVal = LogicFactory.Instance.CreateILogicDCGatewayInput(TORBETOR_CONST.ASSEMBLY_CTRLDATA);
            try
            {
                retVal.GatewayID.Value = this.GatewayID;
                retVal.Index.Value = this.Index;
                retVal.Name.Value = this.Name;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
            }

            return retVal;
        }

        #endregion

        /// <summary>
        /// Clone this object
        /// </summary>
        public object Clone()
        {
            // The copy comes from the internal factory rather than from a constructor; a failure
            // while filling it is logged and the partly filled copy is still returned.
            ICtrlDCGatewayInput retVal = CtrlFactoryInternal.Instance.CreateICtrlDCGatewayInputInternal(TORBETOR_CONST.ASSEMBLY_CTRLDATA);
            try
            {
                retVal.GatewayID = GatewayID;
                retVal.Index = Index;
                retVal.Name = Name;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, _e);
            }

            return retVal;
        }
    }
}
