// Stand-in for the part of AxHost that does not run here: on Windows, AxHost hands the created
// control to AxGqVideo through GetOcx (AttachInterfaces stores it) and advises the wrapper's event
// multicaster on the control's connection point (ConnectionPointCookie in CreateSink). Mono's AxHost
// implements neither, so Attach does both for a GqVideoStandIn.
using System;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using AxGq_Video;
using Gq_Video;

namespace Stubs.GqVideo
{
    public static class GqVideoHost
    {
        /// <summary>Returns the multicaster's cookie on the control's connection point.</summary>
        public static int Attach(AxGqVideo host, GqVideoStandIn control)
        {
            typeof(AxGqVideo).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(host, control);
            Guid events = typeof(IGqVideoEvents).GUID;
            IConnectionPoint point;
            control.FindConnectionPoint(ref events, out point);
            int cookie;
            point.Advise(new AxGqVideoEventMulticaster(host), out cookie);
            return cookie;
        }
    }
}
