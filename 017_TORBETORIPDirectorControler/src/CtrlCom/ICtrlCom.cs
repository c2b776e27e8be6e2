/*
 * Declares a disposable component with a separate Init step.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlCom {
    internal interface ICtrlCom : IDisposable {

        void Init();
    }
}
