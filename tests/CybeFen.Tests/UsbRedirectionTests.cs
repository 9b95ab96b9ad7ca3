using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

public unsafe class UsbRedirectionTests
{
    private static uint UsbState(string host)
    {
        return Native.ThroughSdk(host, client =>
        {
            dsdk.CUSBRedirection.iterator it;
            dsdk.CUSBRedirection redirection;
            Module1.EnumerateUsbRedirections(&it, (dsdk.IClient*)client, false);
            Module1.DereferenceUsbRedirection(&it, &redirection);
            uint state = Module1.GetUsbRedirectionState(&redirection);
            Module1.DestroyUsbRedirection(&redirection);
            Module1.DestroyUsbRedirectionIterator(&it);
            return state;
        });
    }

    [Fact]
    public void TheComputerReadsTheWholeImageAndWritesItBack()
    {
        string host = IPAddress.Loopback.ToString();
        string image = Path.GetTempFileName();
        byte[] disk = new byte[7 * 512];
        new Random(3).NextBytes(disk);
        File.WriteAllBytes(image, disk);
        int session = Native.Open(host);

        fixed (byte* path = Native.Text(image))
        {
            Assert.Equal(0, Module1.dash_usbredirect_open(session, (sbyte*)path));
            Assert.True(Module1.dash_usbredirect_open(session, (sbyte*)path) < 0);
        }
        for (int wait = 0; wait < 200 && new FileInfo(image).Length < 2 * disk.Length; wait++)
        {
            Thread.Sleep(50);
        }
        byte[] served = File.ReadAllBytes(image);
        Assert.Equal(disk.Concat(disk), served);
        Assert.Equal(2u, UsbState(host));
        string socket = "/proc/self/fd/" + *(uint*)((byte*)Module1.GetOpenClient(session) + 24);
        Assert.True(File.Exists(socket));

        Assert.Equal(0, Module1.Java_com_garlavo_dash_DashJni_dashUsbredirectclose(null, null, session));

        Assert.False(File.Exists(socket));
        Assert.Equal(3u, UsbState(host));
        byte* client = (byte*)Module1.GetOpenClient(session);
        Assert.Equal(0, *(int*)(client + 12));
        Assert.Equal(0, *(int*)(client + 28));
        Module1.dash_close(session);
        Assert.True(Module1.Java_com_garlavo_dash_DashJni_dashUsbredirectclose(null, null, session) < 0);
        File.Delete(image);
    }

    // ReadData on one end of a loopback connection; the test writes the computer's side.
    private sealed class RedirectionStream : IDisposable
    {
        internal readonly Socket Computer;
        internal readonly Socket Console;
        internal readonly byte* Info;
        internal readonly string Image = Path.GetTempFileName();

        internal RedirectionStream()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Computer = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            Computer.Connect((IPEndPoint)listener.LocalEndpoint);
            Console = listener.AcceptSocket();
            listener.Stop();
            Module1.SetReceiveTimeout((uint)Console.Handle.ToInt32());
            Info = (byte*)Module1.@new((uint)sizeof(_USBInfo));
            for (int i = 0; i < sizeof(_USBInfo); i++)
            {
                Info[i] = 0;
            }
            *(int*)(Info + 32) = 4096;
            *(int*)(Info + 36) = (int)Module1.@new(4096u);
            *(int*)(Info + 128) = 1;
            *(int*)(Info + 164) = 16;
            byte[] path = Native.Text(Image);
            fixed (byte* text = path)
            {
                Buffer.MemoryCopy(text, Info + 168, 260, path.Length);
            }
            File.WriteAllBytes(Image, new byte[16]);
        }

        internal int State => *(int*)(Info + 128);
        internal int Received => *(int*)(Info + 160);
        internal int Expected => *(int*)(Info + 164);

        internal void Read()
        {
            Module1.ReadData((uint)Console.Handle.ToInt32(), (_USBInfo*)Info);
        }

        internal static byte[] Header(byte op, uint offset, uint chunk, uint count)
        {
            return new byte[] { op, 1, 0, 0 }.Concat(BitConverter.GetBytes(offset))
                .Concat(BitConverter.GetBytes(chunk)).Concat(BitConverter.GetBytes(count)).ToArray();
        }

        public void Dispose()
        {
            Computer.Close();
            Console.Close();
            Module1.delete((void*)*(int*)(Info + 36));
            Module1.delete(Info);
            File.Delete(Image);
        }
    }

    [Fact]
    public void ReadDataWaitsForAHeaderThatArrivesInPieces()
    {
        using (RedirectionStream stream = new RedirectionStream())
        {
            byte[] header = RedirectionStream.Header(2, 0, 512, 3);
            stream.Computer.Send(header, 0, 10, SocketFlags.None);

            stream.Read();

            Assert.Equal(1, stream.State);
            Assert.Equal(10, stream.Received);
            stream.Computer.Send(header, 10, 6, SocketFlags.None);

            stream.Read();

            Assert.Equal(2, stream.State);
            Assert.Equal(3, *(int*)(stream.Info + 156));
            Assert.Equal(512, *(int*)(stream.Info + 136));
        }
    }

    [Fact]
    public void WriteDataGivesUpWhenTheComputerResetsTheStream()
    {
        using (RedirectionStream stream = new RedirectionStream())
        {
            stream.Computer.Send(RedirectionStream.Header(2, 0, 512, 3));
            stream.Read();
            stream.Computer.LingerState = new LingerOption(true, 0);
            stream.Computer.Close();
            Thread write = new Thread(() => Module1.WriteData((uint)stream.Console.Handle.ToInt32(), (_USBInfo*)stream.Info));
            write.IsBackground = true;

            write.Start();

            Assert.True(write.Join(5000));
            Assert.Equal(2, stream.State);
            Assert.Equal(3, *(int*)(stream.Info + 156));
        }
    }

    [Fact]
    public void ReadDataWritesAPayloadIntoTheImageAndAwaitsTheNextHeader()
    {
        using (RedirectionStream stream = new RedirectionStream())
        {
            byte[] payload = { 1, 2, 3, 4, 5, 6, 7, 8 };
            stream.Computer.Send(RedirectionStream.Header(3, 4, 4, 2));
            stream.Read();
            Assert.Equal(3, stream.State);
            Assert.Equal(8, stream.Expected);
            stream.Computer.Send(payload);

            stream.Read();

            Assert.Equal(1, stream.State);
            Assert.Equal(16, stream.Expected);
            Assert.Equal(0, stream.Received);
            Assert.Equal(new byte[4].Concat(payload).Concat(new byte[4]), File.ReadAllBytes(stream.Image));
        }
    }
}
