/*
 * Links a COM object to the __UserControl1 event interface. The constructor stores the object as a
 * connection-point container, and Init then looks up the matching connection point and starts an
 * empty list of sink helpers.
 */
namespace PIC_20108017 {
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    using System;

    internal sealed partial class __UserControl1_EventProvider : global::PIC_20108017.__UserControl1_Event, IDisposable {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init() {
            IConnectionPoint pCP = null;
            // The event interface's GUID selects which connection point FindConnectionPoint
            // returns.
            Guid eventInterfaceId = typeof(__UserControl1).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public __UserControl1_EventProvider(object RCWThis) {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = ((IConnectionPointContainer)(RCWThis));
        }

        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
}
