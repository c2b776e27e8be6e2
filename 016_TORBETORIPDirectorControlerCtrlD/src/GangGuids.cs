/*
 * Pairs one gang Guid with the list of clip Guids tied to it, mainly so the pair can be shown as
 * text. The list is stored by reference, so changes the caller makes to it later also show up
 * here.
 */
using System;
using System.Collections.Generic;
using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class GangGuids : ICtrlGangGuids
    {
        /// <summary>
        /// Gang
        /// </summary>
        public Guid Gang { get; protected set; }

        /// <summary>
        /// Clip associated to the gang
        /// </summary>
        public List<Guid> Clips { get; protected set; }

        public GangGuids(Guid _gang, List<Guid> _clips)
        {
            this.Gang = _gang;
            this.Clips = _clips;
        }

        public override string ToString()
        {
            // With gang g and clips a and b this gives "Gang: g / Clips: a b". A null Clips list
            // makes String.Join throw, and the object's default text is returned instead.
            try
            {
                return string.Format(@"Gang: {0} / Clips: {1}",
                    this.Gang,
                    String.Join(" ", this.Clips));
            }
            catch
            {
                return base.ToString();
            }
        }
    }
}
