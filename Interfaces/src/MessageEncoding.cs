using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// The frame codec: a length (int), then type (byte), area (int), command (int) and the message
/// serialized, nothing when the message is null.
/// </summary>
public static class MessageEncoding
{
    public static byte[] encode(SocketModel model)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter bw = new BinaryWriter(ms);
        bw.Write(0);
        bw.Write(model.type);
        bw.Write(model.area);
        bw.Write(model.command);
        if (model.message != null)
        {
            new BinaryFormatter().Serialize(ms, model.message);
        }
        bw.Seek(0, SeekOrigin.Begin);
        bw.Write((int)ms.Length - 4);
        return ms.ToArray();
    }

    /// <summary>
    /// Takes one whole frame off the front of the received bytes; null while it is incomplete.
    /// </summary>
    public static SocketModel decode(List<byte> cache)
    {
        if (cache.Count < 4)
        {
            return null;
        }
        int length = BitConverter.ToInt32(cache.GetRange(0, 4).ToArray(), 0);
        if (cache.Count < length + 4)
        {
            return null;
        }
        BinaryReader br = new BinaryReader(new MemoryStream(cache.GetRange(4, length).ToArray()));
        cache.RemoveRange(0, length + 4);
        SocketModel model = new SocketModel(br.ReadByte(), br.ReadInt32(), br.ReadInt32(), null);
        if (length > 9)
        {
            model.message = new BinaryFormatter().Deserialize(br.BaseStream);
        }
        return model;
    }
}
