/*
 * Handler signature taking the sender and an IGqVideoEvents_OnInNoEvent argument.
 */
#pragma warning disable 1591

namespace AxGq_Video {
    public delegate void IGqVideoEvents_OnInNoEventHandler(object sender, IGqVideoEvents_OnInNoEvent e);
}

#pragma warning restore 1591
