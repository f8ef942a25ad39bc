/*
 * Handler signature taking the sender and an IGqVideoEvents_SerialReadEvent argument.
 */
#pragma warning disable 1591

namespace AxGq_Video {
    public delegate void IGqVideoEvents_SerialReadEventHandler(object sender, IGqVideoEvents_SerialReadEvent e);
}

#pragma warning restore 1591
