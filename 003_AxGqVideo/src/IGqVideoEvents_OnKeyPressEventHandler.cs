/*
 * Handler signature taking the sender and an IGqVideoEvents_OnKeyPressEvent argument.
 */
#pragma warning disable 1591

namespace AxGq_Video {
    public delegate void IGqVideoEvents_OnKeyPressEventHandler(object sender, IGqVideoEvents_OnKeyPressEvent e);
}

#pragma warning restore 1591
