// Stand-in for the game's server, which is not part of this project and is not rebuilt: a
// console program on loopback that keeps everything in memory and answers the client's requests
// with the client's own frames (SocketModel, MessageEncoding). Argument: the port (NetIO's by
// default).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameProtocol;
using GameProtocol.dto;

public static class Program
{
    const int StartCoin = 1000;
    const int Stake = 100;

    class Player
    {
        public Socket socket;
        public string name;
        public bool inLobby, isBanker, entered;
        public Player rival;
        public int coin = StartCoin, winCount, bet = -1;
    }

    static List<Player> players = new List<Player>();

    public static void Main(string[] args)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : NetIO.Port);
        listener.Start();
        Console.WriteLine("game server stand-in listening on " + listener.LocalEndpoint);
        while (true)
        {
            Player player = new Player { socket = listener.AcceptSocket() };
            new Thread(() => Serve(player)) { IsBackground = true }.Start();
        }
    }

    static void Serve(Player player)
    {
        lock (players)
        {
            players.Add(player);
        }
        List<byte> cache = new List<byte>();
        byte[] buffer = new byte[4096];
        try
        {
            int length;
            while ((length = player.socket.Receive(buffer)) > 0)
            {
                cache.AddRange(new ArraySegment<byte>(buffer, 0, length));
                SocketModel model;
                while ((model = MessageEncoding.decode(cache)) != null)
                {
                    lock (players)
                    {
                        Handle(player, model);
                    }
                }
            }
        }
        catch (Exception e)
        {
            Console.WriteLine((player.name ?? "?") + " dropped: " + e.Message);
        }
        lock (players)
        {
            LeaveLobby(player);
            ExitBattle(player);
            players.Remove(player);
        }
    }

    static void Send(Player player, byte type, int command, object message = null)
    {
        if (player != null)
        {
            try
            {
                player.socket.Send(MessageEncoding.encode(new SocketModel(type, 0, command, message)));
            }
            catch (SocketException)
            {
            }
        }
    }

    static UserDTO User(Player player)
    {
        return new UserDTO(players.IndexOf(player), player.name, player.winCount);
    }

    static IEnumerable<Player> Lobby(Player except)
    {
        return players.Where(p => p.inLobby && p != except).ToList();
    }

    static void LeaveLobby(Player player)
    {
        if (player.inLobby)
        {
            player.inLobby = false;
            foreach (Player other in Lobby(player))
            {
                Send(other, Protocol.TYPE_HALL, HallProtocol.LEAVE_SRES, User(player));
            }
        }
    }

    static void ExitBattle(Player player)
    {
        Send(player.rival, Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_EXIT_OTHE_SRESR);
        if (player.rival != null)
        {
            player.rival.rival = null;
        }
        player.rival = null;
        player.entered = false;
    }

    /// <summary>
    /// Both seats, the challenger's first.
    /// </summary>
    static List<BattleRoomDTO> Seats(Player player)
    {
        return new[] { player, player.rival }.OrderBy(p => !p.isBanker)
            .Select(p => new BattleRoomDTO(p.name, p.coin, p.isBanker, p.bet)).ToList();
    }

    static void Handle(Player player, SocketModel model)
    {
        Console.WriteLine((player.name ?? "?") + ": " + model.type + "," + model.area + "," + model.command + " " + model.message);
        Player rival = player.rival;
        switch (model.type * 100 + model.command)
        {
            case Protocol.TYPE_LOGIN * 100 + LoginProtocol.LOGIN_CREQ:
                string name = ((UserDTO)model.message).name;
                bool online = players.Any(p => p.name == name);
                if (!online)
                {
                    player.name = name;
                }
                Send(player, Protocol.TYPE_LOGIN, LoginProtocol.LOGIN_SRES, online ? -1 : 0);
                break;
            case Protocol.TYPE_HALL * 100 + HallProtocol.ENTER_ALL_CREQ:
                Send(player, Protocol.TYPE_HALL, HallProtocol.ENTER_ALL_SRES, Lobby(player).Select(User).ToList());
                foreach (Player other in Lobby(player))
                {
                    Send(other, Protocol.TYPE_HALL, HallProtocol.ENTER_SINGLE_SRES, User(player));
                }
                player.inLobby = true;
                break;
            case Protocol.TYPE_HALL * 100 + HallProtocol.LEAVE_CREQ:
                LeaveLobby(player);
                break;
            case Protocol.TYPE_HALL * 100 + HallProtocol.BATTLE_CREQ:
                Player challenged = Lobby(player).FirstOrDefault(p => p.name == (string)model.message);
                if (challenged == null)
                {
                    Send(player, Protocol.TYPE_HALL, HallProtocol.BATTLE_ESRES);
                }
                Send(challenged, Protocol.TYPE_HALL, HallProtocol.BATTLE_CONFIRM_SRES, player.name);
                break;
            case Protocol.TYPE_HALL * 100 + HallProtocol.BATTLE_CONFIRM_CREQ:
                BattleDTO answer = (BattleDTO)model.message;
                Player challenger = Lobby(player).FirstOrDefault(p => p.name == answer.userName);
                if (challenger == null || !answer.isAccept)
                {
                    Send(challenger, Protocol.TYPE_HALL, HallProtocol.BATTLE_ESRES);
                    break;
                }
                challenger.rival = player;
                player.rival = challenger;
                challenger.isBanker = true;
                player.isBanker = false;
                foreach (Player p in new[] { challenger, player })
                {
                    LeaveLobby(p);
                    p.bet = -1;
                    Send(p, Protocol.TYPE_HALL, HallProtocol.BATTLE_GAMESTART_SRES);
                }
                break;
            case Protocol.TYPE_BATTLEGAME * 100 + BattleProtocol.BATTLE_ENTER_CREQ:
                player.entered = true;
                if (rival != null && rival.entered)
                {
                    Send(player, Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_ENTER_SRES, Seats(player));
                    Send(rival, Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_ENTER_SRES, Seats(player));
                }
                break;
            case Protocol.TYPE_BATTLEGAME * 100 + BattleProtocol.BATTLE_BET_CREQ:
                if (rival == null)
                {
                    break;
                }
                player.bet = (bool)model.message ? 1 : 0;
                Send(rival, Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_BET_SRES);
                if (rival.bet >= 0)
                {
                    // The challenger wins when both chose the same face, the accepter otherwise.
                    bool bankerWins = player.bet == rival.bet;
                    Player winner = player.isBanker == bankerWins ? player : rival;
                    Player loser = winner == player ? rival : player;
                    winner.coin += Stake;
                    loser.coin -= Stake;
                    winner.winCount++;
                    List<BattleRoomDTO> seats = Seats(player);
                    player.bet = rival.bet = -1;
                    Send(player, Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_BET_RESULT, seats);
                    Send(rival, Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_BET_RESULT, seats);
                }
                break;
            case Protocol.TYPE_BATTLEGAME * 100 + BattleProtocol.BATTLE_BET_CONTINUE_CREQ:
                Send(rival, Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_BET_CONTINUE_SRES);
                break;
            case Protocol.TYPE_BATTLEGAME * 100 + BattleProtocol.BATTLE_EXIT_CREQ:
                Send(player, Protocol.TYPE_BATTLEGAME, BattleProtocol.BATTLE_EXIT_SRES);
                ExitBattle(player);
                break;
        }
    }
}
