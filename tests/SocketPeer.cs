using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ProtoBuf;
using UnityEngine;
using com.galbetor.trix.protocol;
using Xunit;

/// <summary>
/// The game's socket server played by the test itself: a loopback listener that Brain's
/// SocketCommunicator connects to, sending and taking length-prefixed Containers; stopped when disposed.
/// </summary>
public sealed class SocketPeer : IDisposable
{
    static readonly CCProtocolSerializer serializer = new CCProtocolSerializer();
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    TcpClient client;
    public NetworkStream Stream;

    public SocketPeer()
    {
        listener.Start();
    }

    /// <summary>Connects as the program does, takes the connection and checks the Auth that comes first on it.</summary>
    public TcpClient Accept(SocketCommunicator communicator, string token)
    {
        communicator.ConnectToServer(token, "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        Assert.True(EngineLoop.RunUntil(listener.Pending, 20));
        client = listener.AcceptTcpClient();
        Stream = client.GetStream();
        Stream.ReadTimeout = 5000;
        Assert.Equal(token, Receive(c => c.authMsg).authToken);
        return client;
    }

    /// <summary>Framed as SocketCommunicator frames it: Base128 length prefix, field 0.</summary>
    public static byte[] Frame(Container container)
    {
        MemoryStream frame = new MemoryStream();
        serializer.SerializeWithLengthPrefix(frame, container, typeof(Container), PrefixStyle.Base128, 0);
        return frame.ToArray();
    }

    public void Send(Container container)
    {
        serializer.SerializeWithLengthPrefix(Stream, container, typeof(Container), PrefixStyle.Base128, 0);
    }

    /// <summary>The next message of the kind the client sent (its keep-alives skipped).</summary>
    public T Receive<T>(Func<Container, T> pick) where T : class
    {
        while (true)
        {
            T found = pick(Next());
            if (found != null) return found;
        }
    }

    public Container Next() => (Container)serializer.DeserializeWithLengthPrefix(Stream, null, typeof(Container), PrefixStyle.Base128, 0);

    public void Dispose()
    {
        client?.Close();
        listener.Stop();
    }
}
