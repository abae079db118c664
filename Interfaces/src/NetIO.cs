/*
 * Opens one TCP connection in the constructor, on first use of Instance, with the static Host and
 * Port, so changing those later has no effect. The receive callback adds incoming bytes to cache,
 * cuts whole frames out with MessageEncoding.decode and queues them. Read hands the frames out one
 * at a time under the same lock. write encodes and sends on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// The connection to the game server. Frames are sent at once; what arrives is queued on the
/// socket's thread and taken off on the main thread by the pump in GameStart.
/// </summary>
public class NetIO : Singleton<NetIO>
{
    /// <summary>
    /// 服务器地址的设置，默认本机
    /// </summary>
    public static string Host = "127.0.0.1";
    public static int Port = 6650;

    private Socket socket;
    private byte[] readBuff = new byte[4096];
    private List<byte> cache = new List<byte>();
    private Queue<SocketModel> messages = new Queue<SocketModel>();

    public NetIO()
    {
        try
        {
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // On failure the error is only logged and no receive is begun, so Read keeps returning
            // null.
            socket.Connect(Host, Port);
            socket.BeginReceive(readBuff, 0, readBuff.Length, SocketFlags.None, ReceiveCallBack, null);
        }
        catch (Exception e)
        {
            Debug.LogError("连接服务器失败 " + Host + ":" + Port + " " + e.Message);
        }
    }

    private void ReceiveCallBack(IAsyncResult ar)
    {
        try
        {
            int length = socket.EndReceive(ar);
            // Zero bytes means the server closed the connection; returning without BeginReceive
            // ends reading for good.
            if (length == 0)
            {
                return;
            }
            // One receive may hold part of a frame or several frames, so decoding loops until it
            // returns null and any leftover bytes wait in cache.
            cache.AddRange(new ArraySegment<byte>(readBuff, 0, length));
            SocketModel model;
            while ((model = MessageEncoding.decode(cache)) != null)
            {
                // This callback runs off the main thread while Read runs on it, so both sides lock
                // the queue.
                lock (messages)
                {
                    messages.Enqueue(model);
                }
            }
            socket.BeginReceive(readBuff, 0, readBuff.Length, SocketFlags.None, ReceiveCallBack, null);
        }
        catch (Exception e)
        {
            Debug.LogError("与服务器断开 " + e.Message);
        }
    }

    /// <summary>
    /// 取出一条收到的消息，没有则为 null
    /// </summary>
    public SocketModel Read()
    {
        lock (messages)
        {
            return messages.Count > 0 ? messages.Dequeue() : null;
        }
    }

    public void write(byte type, int area, int command, object message)
    {
        try
        {
            socket.Send(MessageEncoding.encode(new SocketModel(type, area, command, message)));
        }
        catch (Exception e)
        {
            Debug.LogError("发送失败 " + e.Message);
        }
    }
}
