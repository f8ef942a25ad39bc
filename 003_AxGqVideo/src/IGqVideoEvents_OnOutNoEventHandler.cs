/*
 * Handler signature taking the sender and an IGqVideoEvents_OnOutNoEvent argument.
 */
#pragma warning disable 1591

namespace AxGq_Video {
    public delegate void IGqVideoEvents_OnOutNoEventHandler(object sender, IGqVideoEvents_OnOutNoEvent e);
}

#pragma warning restore 1591
