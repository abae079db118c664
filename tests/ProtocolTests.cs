/*
 * One SocketModel per sample message is encoded into a single byte stream, which is then decoded
 * twice, fed in 5-byte pieces and in one piece. Each frame must come back in order with its header
 * and a body whose JSON matches the sample's.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using GameProtocol;
using GameProtocol.dto;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void EveryDtoCrossesTheWireIntact_InFramesSplitOrJoined()
    {
        object[] messages =
        {
            new AccountInfoDTO { account = "acc", password = "pw" },
            new BattleDTO("alice", true),
            new BattleRoomDTO("bob", 900, true, 1),
            new BetAllCountDTO(3, 300),
            new BetObjectDTO(2, 200),
            new GamblingDTO(2, new[] { 1, 2, 3 }, new[] { 4, 5 }),
            new HeadDTO(3, new byte[] { 7, 8 }),
            new LotteryResultDTO(10, 1, 2, new List<int> { 1, 2 }, new List<int> { 3 }),
            new LuckyDrawDTO(true, 0, 50, 2),
            new ReliefDTO(true, 100, 1),
            new SignInDTO(3, true, 30),
            new UserDTO(7, "abc", 4),
            new List<BattleRoomDTO> { new BattleRoomDTO("a", 1, false, 0) },
            "bob",
            false,
            null,
        };
        // A sample of every type in the dto namespace is required: a new DTO type without one
        // makes the counts differ. The list, string, bool and null samples fall outside that
        // namespace.
        int dtoTypes = typeof(UserDTO).Assembly.GetTypes().Count(t => t.Namespace == "GameProtocol.dto");
        Assert.Equal(dtoTypes, messages.Count(m => m != null && m.GetType().Namespace == "GameProtocol.dto"));
        List<byte> wire = new List<byte>();
        for (int i = 0; i < messages.Length; i++)
        {
            // The area carries the sample's index so the order of the decoded frames can be
            // checked.
            wire.AddRange(MessageEncoding.encode(new SocketModel(Protocol.TYPE_HALL, i, HallProtocol.BATTLE_CREQ, messages[i])));
        }
        // Fields are included so the comparison also covers DTOs that keep their data in public
        // fields.
        JsonSerializerOptions fields = new JsonSerializerOptions { IncludeFields = true };
        // Five-byte pieces split frames across reads; the whole stream at once joins several
        // frames in one buffer.
        foreach (int piece in new[] { 5, wire.Count })
        {
            List<byte> cache = new List<byte>();
            List<SocketModel> received = new List<SocketModel>();
            for (int at = 0; at < wire.Count; at += piece)
            {
                cache.AddRange(wire.Skip(at).Take(piece));
                SocketModel model;
                // The loop keeps decoding until decode returns null, which happens when the cache
                // holds no whole frame.
                while ((model = MessageEncoding.decode(cache)) != null)
                {
                    received.Add(model);
                }
            }
            Assert.Equal(messages.Length, received.Count);
            // Every byte must have been consumed by the decoded frames.
            Assert.Empty(cache);
            for (int i = 0; i < messages.Length; i++)
            {
                Assert.Equal(new object[] { Protocol.TYPE_HALL, i, HallProtocol.BATTLE_CREQ }, new object[] { received[i].type, received[i].area, received[i].command });
                // A null message must come back as null.
                Assert.Equal(messages[i]?.GetType(), received[i].message?.GetType());
                Assert.Equal(JsonSerializer.Serialize(messages[i], fields), JsonSerializer.Serialize(received[i].message, fields));
            }
        }
    }
}
