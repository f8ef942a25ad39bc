/*
 * Tests the COM interop layer of the Gq_Video control with GqVideoStandIn as the control.
 * EventProviderTests drives IGqVideoEvents_EventProvider directly: each added handler registers
 * one sink on the control, and removing the handler or disposing the provider takes sinks off.
 * AxGqVideoTests attach an AxGqVideo wrapper to a GqVideoStandIn through GqVideoHost.Attach. They
 * then check that property sets and commands land in the control's recorded state, and that events
 * the control raises arrive as Windows Forms events with the wrapper as sender. A reflection fact
 * checks that DispIds agree across AxGqVideo, IGqVideo and GqVideoClass.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxGq_Video;
using Gq_Video;
using Stubs.GqVideo;
using Xunit;

namespace Tests
{
    public class EventProviderTests
    {
        [Fact]
        public void EachHandlerGetsItsOwnSinkUntilRemovedOrDisposed()
        {
            var control = new GqVideoStandIn();
            var provider = new IGqVideoEvents_EventProvider(control);
            IGqVideoEvents_Event events = provider;
            string plate = null, card = null;
            // The handler joins all four arguments, so one string shows each value arrived in
            // order: 1, "粤B12345", 2 and 3 give "1粤B1234523".
            Gq_Video.IGqVideoEvents_OnInNoEventHandler onIn = (channel, no, colour, type) => plate = channel + no + colour + type;
            events.OnInNo += onIn;
            events.SerialRead += (reader, no) => card = reader + no;
            // key is passed by ref, so the 13 assigned here flows back to the control and is
            // returned by KeyPress.
            events.OnKeyPress += (ref short key) => key = 13;
            // Three handlers on three different events give three sinks.
            Assert.Equal(3, control.Sinks.Count);

            control.PlateIn(1, "粤B12345", 2, 3);
            Assert.Equal("1粤B1234523", plate);
            // A plate event leaves the SerialRead handler untouched.
            Assert.Null(card);
            Assert.Equal(13, control.KeyPress(65));

            // Removing the same delegate instance that was added, kept in onIn, removes just its
            // sink and leaves the other two.
            events.OnInNo -= onIn;
            Assert.Equal(2, control.Sinks.Count);
            plate = null;
            control.PlateIn(1, "粤B00000", 0, 0);
            Assert.Null(plate);
            control.CardRead(4, "0012345678");
            Assert.Equal("40012345678", card);

            // Disposing the provider takes off every sink that is still registered.
            provider.Dispose();
            Assert.Empty(control.Sinks);
        }
    }

    public class AxGqVideoTests
    {
        /// <summary>
        /// Exposes the protected AxHost steps AttachInterfaces, CreateSink and DetachSink so they
        /// can run with no control behind the wrapper.
        /// </summary>
        class HostedAxGqVideo : AxGqVideo
        {
            public void CreateAndTearDown()
            {
                AttachInterfaces();
                CreateSink();
                DetachSink();
            }
        }

        static AxGqVideo Attached(GqVideoStandIn control)
        {
            var ax = new AxGqVideo();
            GqVideoHost.Attach(ax, control);
            return ax;
        }

        static int DispIdOf(MemberInfo member) => member.GetCustomAttribute<DispIdAttribute>().Value;

        [Fact]
        public void TheWrapperInterfaceAndClassAgreeOnEveryDispId()
        {
            // Only properties declared on AxGqVideo itself are checked. A name starting with "Ctl"
            // is matched to the interface property without that prefix, so CtlVisible is compared
            // with Visible.
            foreach (PropertyInfo p in typeof(AxGqVideo).GetProperties().Where(p => p.DeclaringType == typeof(AxGqVideo)))
                Assert.Equal(DispIdOf(p), DispIdOf(typeof(IGqVideo).GetProperty(p.Name.StartsWith("Ctl") ? p.Name.Substring(3) : p.Name)));
            // Special-name methods such as property accessors are skipped, since the properties
            // themselves are compared. Single requires exactly one member of the same name on
            // GqVideoClass.
            foreach (MemberInfo m in typeof(IGqVideo).GetMembers().Where(m => !(m is MethodInfo method && method.IsSpecialName)))
                Assert.Equal(DispIdOf(m), DispIdOf(typeof(GqVideoClass).GetMember(m.Name).Single()));
        }

        [Fact]
        public void NewGqVideoCreatesTheCoClassThroughCom()
        {
            // There is no COM here, so creation gets as far as CoCreateInstance in ole32.
            Assert.Throws<DllNotFoundException>(() => new GqVideo());
        }

        [Fact]
        public void BeforeAControlIsAttachedCallsThrowAndEnabledIsTheHosts()
        {
            var ax = new HostedAxGqVideo();
            ax.CreateAndTearDown();
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.OpenDelay(1));
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.OpenTime);
            // Enabled keeps working with no control attached, unlike OpenDelay and OpenTime.
            Assert.True(ax.Enabled);
            ax.Enabled = false;
            Assert.False(ax.Enabled);
        }

        [Fact]
        public void PropertiesGoToTheControl()
        {
            var control = new GqVideoStandIn { Active = true };
            AxGqVideo ax = Attached(control);
            ax.CtlVisible = false;
            ax.Caption = "入口";
            ax.OpenTime = 7;
            ax.PrintScale = TxPrintScale.poPrintToFit;
            Assert.False(control.Visible);
            Assert.Equal("入口", ax.Caption);
            Assert.Equal(7, control.OpenTime);
            Assert.Equal(TxPrintScale.poPrintToFit, ax.PrintScale);
            Assert.True(ax.Active);
        }

        [Fact]
        public void CommandsReachTheDevices()
        {
            var control = new GqVideoStandIn { OpenTime = 5 };
            AxGqVideo ax = Attached(control);
            Assert.Equal(2, ax.VideoIni("127.0.0.1", "127.0.0.2", "", null));

            // Buses are kept per channel and keyed by plate. A second ModifyBus adds another
            // plate, DeleteOneBus returns 0 once the plate is gone, and DeleteAllBus returns 0
            // once the channel is empty.
            Assert.Equal(1, ax.ModifyBus(1, "粤B12345", "2027-01-01", true));
            Assert.Equal(1, ax.ModifyBus(1, "粤B67890", "2027-06-30", false));
            Assert.Equal(1, ax.DeleteOneBus(1, "粤B12345"));
            Assert.Equal(0, ax.DeleteOneBus(1, "粤B12345"));
            Assert.Equal(("2027-06-30", false), control.Buses[1]["粤B67890"]);
            Assert.Equal(1, ax.DeleteAllBus(1));
            Assert.Equal(0, ax.DeleteAllBus(1));

            // LED 2 stores the four text lines and the four colours as they were given.
            Assert.Equal(1, ax.LedDisplay(2, "粤B12345", "欢迎光临", "", "", 1, 2, 0, 0));
            Assert.Equal(new[] { "粤B12345", "欢迎光临", "", "" }, control.Leds[2].Lines);
            Assert.Equal(new ushort[] { 1, 2, 0, 0 }, control.Leds[2].Colours);

            // Two openings are counted. With OpenTime 5 on the control, the open-until time lands
            // more than four seconds ahead.
            ax.OpenDelay(3);
            Assert.Equal(1, ax.OpenDelay(3));
            Assert.Equal(2, control.GateOpenings[3]);
            Assert.True(control.GateOpenUntil[3] > DateTime.Now.AddSeconds(4));

            // A length of 3 sends only the first three characters of "AB12", as their ASCII bytes.
            Assert.Equal(1, ax.Send485(4, "AB12", 3));
            Assert.Equal(new byte[] { 0x41, 0x42, 0x31 }, control.Sent485[4].Single());

            string first = Path.GetTempFileName(), second = Path.GetTempFileName();
            // Channel 0 already yields a file that starts with the JPEG start marker. Channel 2
            // has nothing to save until LoadPicture, after which it saves the same bytes.
            Assert.True(ax.SavePicture(0, first));
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(first).Take(2));
            Assert.False(ax.SavePicture(2, second));
            File.WriteAllBytes(first, new byte[] { 1, 2, 3 });
            ax.LoadPicture(2, first);
            Assert.True(ax.SavePicture(2, second));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(second));
            // ClearPicture empties channel 2, and VideoDisconn leaves channel 0 with nothing to
            // save.
            ax.ClearPicture(2);
            ax.VideoDisconn(0);
            Assert.False(ax.SavePicture(2, second));
            Assert.False(ax.SavePicture(0, second));
        }

        [Fact]
        public void DeviceEventsReachTheFormsHandlers()
        {
            var control = new GqVideoStandIn();
            AxGqVideo ax = Attached(control);
            IGqVideoEvents_OnInNoEvent entry = null;
            IGqVideoEvents_OnOutNoEvent exit = null;
            IGqVideoEvents_SerialReadEvent card = null;
            object clicked = null;
            ax.OnInNo += (sender, e) => entry = e;
            ax.OnOutNo += (sender, e) => exit = e;
            ax.SerialRead += (sender, e) => card = e;
            ax.OnKeyPress += (sender, e) => e.key = 27;
            ax.OnClick += (sender, e) => clicked = sender;

            // PlateIn's arguments arrive in the event as uChnId, strNo, nColor and nType.
            control.PlateIn(1, "粤B12345", 2, 1);
            control.PlateOut(2, "粤B67890", 1, 0);
            control.CardRead(3, "0012345678");
            control.Raise(sink => sink.OnClick());

            Assert.Equal((byte)1, entry.uChnId);
            Assert.Equal("粤B12345", entry.strNo);
            Assert.Equal((byte)2, entry.nColor);
            Assert.Equal((byte)1, entry.nType);
            Assert.Equal("粤B67890", exit.strNo);
            Assert.Equal((byte)2, exit.uChnId);
            Assert.Equal("0012345678", card.strCardNo);
            Assert.Equal((byte)3, card.serNo);
            // The Forms handler's 27 flows back through the ref key to the control.
            Assert.Equal(27, control.KeyPress(65));
            Assert.Same(ax, clicked);
            // After ClearWait(1), the control's WaitingPlates is empty.
            ax.ClearWait(1);
            Assert.Empty(control.WaitingPlates);
        }
    }
}
