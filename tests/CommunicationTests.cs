using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    // CommunicationSetting is static: the tests that change it run one at a time.
    [Collection("Communication")]
    public class CommunicationTests
    {
        /// <summary>
        /// Turns space-separated hex pairs into bytes, so "02 31" gives 0x02 and 0x31.
        /// </summary>
        private static byte[] Hex(string text)
        {
            return text.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray();
        }

        private static CommunicationResult Check(string frame, byte axis = 1)
        {
            // The expected axis is passed as its ASCII hex digit: axis 1 becomes '1' (0x31), the
            // byte that follows STX.
            return Packet.CheckRecvComplete(Hex(frame), new ArrayList(), (byte)axis.ToString("X")[0]);
        }

        [Fact]
        public void CommandFramesEndWithBccAndSafetyCodesCarryCrc16()
        {
            // The last byte is the BCC, the XOR of every byte after STX up to and including ETX:
            // 31^30^30^30^31^03 = 33.
            Assert.Equal("02 31 30 30 30 31 03 33",
                BitConverter.ToString(Packet.MakeCommand(1, "01")).Replace('-', ' '));
            // 1C is a safety code: CRC-16/KERMIT of axis, ctrl and service ("1001C001" -> 8144) goes before ETX.
            Assert.Equal("02 31 30 30 31 43 30 30 31 38 31 34 34 03 78",
                BitConverter.ToString(Packet.MakeCommand(1, "1C001")).Replace('-', ' '));
            // 123456789 is the usual check string for CRC parameter sets, so this value fixes
            // which variant Calc computes.
            Assert.Equal(0x2189, Crc16.Calc(Encoding.ASCII.GetBytes("123456789")));
        }

        [Fact]
        public void RepliesAreCheckedForLengthBccAxisCtrlCodeAndCrc()
        {
            // The same XOR rule gives 3B here; changing only that byte to 3C yields CheckSumError.
            Assert.Equal(CommunicationResult.Success, Check("02 31 38 30 30 31 03 3B"));
            Assert.Equal(CommunicationResult.CheckSumError, Check("02 31 38 30 30 31 03 3C"));
            // The next three replies carry a correct BCC, so each error comes from the axis,
            // control code or service code named beside it.
            Assert.Equal(CommunicationResult.ReceiveDataError, Check("02 32 38 30 30 31 03 38"));   // axis 2 answers
            Assert.Equal(CommunicationResult.ReceiveDataError, Check("02 31 30 30 30 31 03 33"));   // ctrl 00: our own command
            Assert.Equal(CommunicationResult.ReceiveDataError, Check("02 31 38 30 37 37 03 3A"));   // unknown code 77
            Assert.Equal(CommunicationResult.ReceiveDataError, Check("02 31 38 30 30 01 31 03 0B")); // control byte inside
            // With only the axis digit between STX and ETX, the frame is too short to hold a
            // control code and fails as a format error.
            Assert.Equal(CommunicationResult.FormatError, Check("02 31 03 32"));
            // Control code 80 with service 0F02 is a well-formed frame, yet the result is
            // ServiceResponseError.
            Assert.Equal(CommunicationResult.ServiceResponseError, Check("02 31 38 30 30 46 30 32 03 4E"));

            // Safety reply: the CRC covers ctrl 80 too, and the service handed on leaves it out.
            byte[] safety = Hex("02 31 38 30 31 43 30 30 31 35 46 41 38 03 73");
            var frame = new List<byte>();
            Assert.Equal(CommunicationResult.Success, Packet.CheckRecvComplete(safety, (uint)safety.Length, frame, 1));
            Assert.Equal("1C001", Encoding.ASCII.GetString(Packet.GetCommandServise(frame.ToArray())));
            // Only the last CRC digit changes, from 38 to 39, and the BCC is adjusted from 73 to
            // 72 to match, so the CheckSumError comes from the CRC.
            Assert.Equal(CommunicationResult.CheckSumError, Check("02 31 38 30 31 43 30 30 31 35 46 41 39 03 72"));
        }

        [Fact]
        public void ReplySplitOverReadsCompletesOnTheLastPiece()
        {
            // Noise before STX is skipped; bytes past recvLen in the reused buffer are not read.
            byte[] first = Hex("FF 02 31 38 30 38 31 30 30 03 03 03");
            byte[] rest = Hex("36 34 30 30 30 30 03 31");
            var frame = new List<byte>();
            // A partial frame returns None and leaves its bytes in frame; the second piece
            // completes it, and the XOR of everything after STX through ETX is the final 31.
            Assert.Equal(CommunicationResult.None, Packet.CheckRecvComplete(first, 9, frame, 1));
            Assert.Equal(CommunicationResult.Success, Packet.CheckRecvComplete(rest, (uint)rest.Length, frame, 1));
            Assert.Equal("8100640000", Encoding.ASCII.GetString(Packet.GetCommandServise(frame.ToArray())));

            var serial = new ArrayList();
            // The ArrayList overload takes no length argument, so it is given only the first nine
            // bytes.
            Assert.Equal(CommunicationResult.None, Packet.CheckRecvComplete(first.Take(9).ToArray(), serial, (byte)'1'));
            Assert.Equal(CommunicationResult.Success, Packet.CheckRecvComplete(rest, serial, (byte)'1'));
        }

        [Fact]
        public void ReadAndWriteRoundTripOverTcpToTheAmplifier()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                var manager = new CommunicationThreadManager();
                try
                {
                    // ConnectAxis returns the amplifier's identification as ASCII bytes.
                    byte[] id = manager.ConnectAxis("127.0.0.1", amp.Port.ToString(), 1);
                    Assert.Equal("00960001", Encoding.ASCII.GetString(id));
                    Assert.True(manager.IsOnlineAxis(1));

                    CommunicationThreadManager.MemoryWrittenEventArgs written = null;
                    manager.MemoryWritten += (sender, e) => written = e;
                    var write = new RequestProcess(1);
                    // Two 2-byte writes go out in one request; 01F4 is 500, and FF38 is −200 when
                    // read as signed.
                    write.SendService.Add(AddressParameterWriteService.CreateSendServiceString("001000", 2, "01F4"));
                    write.SendService.Add(AddressParameterWriteService.CreateSendServiceString("001002", 2, "FF38"));
                    manager.EntryRequestProcess(write);
                    Assert.Equal(CommunicationResult.Success, write.Result);
                    // The MemoryWritten event reports the written areas, so the second address,
                    // 0x1002, must be covered.
                    Assert.True(written.IsAreaWritten(0x1002, 1));

                    var read = new RequestProcess(1);
                    read.SendService.Add(AddressParameterReadService.CreateSendServiceString(0x1000, 2, 2));
                    manager.EntryRequestProcess(read);
                    Assert.Equal(CommunicationResult.Success, read.Result);
                    Assert.Equal(new[] { "01F4", "FF38" }, AddressParameterReadService.ParseRecieveValue(2, read.RecvService[0]));
                    // The read asks for two 2-byte values from 0x1000 and must return both hex
                    // strings; FF38 as a signed value with two decimal places is −200 / 100 =
                    // −2.00.
                    Assert.Equal(-2.00m, ConvertUtil.ToNumber(AddressParameterReadService.ParseRecieveValue(2, read.RecvService[0])[1], 2, true));

                    // An unknown code gets the 0F error reply: reported, but the axis stays connected.
                    var unknown = new RequestProcess(1);
                    unknown.SendService.Add("8A");
                    manager.EntryRequestProcess(unknown);
                    Assert.Equal(CommunicationResult.ServiceResponseError, unknown.Result);
                    // Bytes 4 to 7 of the error packet are the service, after STX, the axis digit
                    // and the two control digits.
                    Assert.Equal("0F02", Encoding.ASCII.GetString(unknown.ErrorPacket, 4, 4));
                    Assert.True(manager.IsOnlineAxis(1));

                    manager.DisconnectAxis(1);
                    Assert.False(manager.IsOnlineAxis(1));
                }
                finally
                {
                    manager.Dispose();
                }
            }
        }

        [Fact]
        public void UsbListIsEmptyWhereWinUsbIsMissing()
        {
            // The connect check of FunctionManager lists USB amplifiers first; without setupapi.dll that list is empty.
            var manager = new CommunicationThreadManager();
            // Calling twice checks that the empty result repeats, not only on the first call.
            Assert.Empty(manager.GetUsbAmplifiers(true));
            Assert.Empty(manager.GetUsbAmplifiers(true));
        }

        [Fact]
        public void ARequestOverAUsbLinkWhoseThreadNeverStartedReturnsWithoutAResult()
        {
            // ArbitraryCommunicator goes on when its USB device does not open, so the link's thread never starts.
            Type usb = typeof(CommunicationThreadManager).Assembly.GetType("CalvaVik.SetupSystem.SS00050.UsbThread");
            // UsbThread is internal, so it is created by reflection with a device path that does
            // not open.
            using (var link = (IDisposable)Activator.CreateInstance(usb, @"\\?\usb#none", 1, 2))
            {
                usb.GetMethod("AddAxis").Invoke(link, new object[] { (byte)1 });
                var request = new RequestProcess(1);
                request.SendService.Add(SS00051.Service.MakeNopServiceString());
                // The request runs on a background thread so a hang cannot block the test run;
                // Join must return within 5000 ms, and the request must come back with Result
                // still None.
                var caller = new Thread(() => usb.GetMethod("EntryRequestProcess").Invoke(link, new object[] { request })) { IsBackground = true };
                caller.Start();
                Assert.True(caller.Join(5000));
                Assert.Equal(CommunicationResult.None, request.Result);
            }
        }

        [Fact]
        public void SilentAxisTimesOutAndIsNotConnected()
        {
            // The amplifier holds axis 1 only and stays silent for axis 2.
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                var manager = new CommunicationThreadManager();
                int savedTimeout = manager.NETWORK_RECEIVE_TIMEOUT;
                // A 300 ms timeout makes the silent axis fail quickly; the elapsed time must be at
                // least that long, so the connect waited out the timeout rather than failing at
                // once.
                manager.NETWORK_RECEIVE_TIMEOUT = 300;
                try
                {
                    var started = DateTime.Now;
                    Assert.Throws<SetupApplicationException>(() => manager.ConnectAxis("127.0.0.1", amp.Port.ToString(), 2));
                    Assert.True(DateTime.Now - started >= TimeSpan.FromMilliseconds(300));
                    Assert.False(manager.IsOnlineAxis(2));
                }
                finally
                {
                    manager.NETWORK_RECEIVE_TIMEOUT = savedTimeout;
                    manager.Dispose();
                }
            }
        }

        [Fact]
        public void ConnectingAConnectedAxisAgainIsRefusedWithAMessageAndTheAxisStaysUsable()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                var manager = new CommunicationThreadManager();
                try
                {
                    manager.ConnectAxis("127.0.0.1", amp.Port.ToString(), 1);
                    // The second connect throws, yet the first link must stay online and still
                    // complete a read.
                    Assert.Throws<SetupApplicationException>(() => manager.ConnectAxis("127.0.0.1", amp.Port.ToString(), 1));
                    Assert.True(manager.IsOnlineAxis(1));
                    var read = new RequestProcess(1);
                    read.SendService.Add(AddressParameterReadService.CreateSendServiceString(0x1000, 2, 1));
                    manager.EntryRequestProcess(read);
                    Assert.Equal(CommunicationResult.Success, read.Result);
                }
                finally
                {
                    manager.Dispose();
                }
            }
        }
    }
}
