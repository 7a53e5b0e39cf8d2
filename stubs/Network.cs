// Stand-in for the game server (Photon Cloud) and the local Wi-Fi peers (servers and other machines,
// not rebuilt). In-process: a room list of (name, players, max players), and delivery of a message to
// named peers or to every peer as GameObject.Find(obj).SendMessage(method, param). Here every peer is
// this process, so a message reaches this scene once per named peer, and once when sent to all.
using System.Collections.Generic;
using UnityEngine;

public class NetworkRoom
{
    public readonly string name;
    public readonly int playerCount;
    public readonly int maxPlayers;

    public NetworkRoom(string name, int playerCount, int maxPlayers)
    {
        this.name = name;
        this.playerCount = playerCount;
        this.maxPlayers = maxPlayers;
    }
}

public static class Network
{
    /// <summary>The rooms the server lists.</summary>
    public static readonly List<NetworkRoom> rooms = new List<NetworkRoom>();

    static Network() { Host.Resetting += rooms.Clear; }

    public static void SendTo(string[] peers, string obj, string method, string param)
    {
        foreach (string peer in peers) Deliver(obj, method, param);
    }

    public static void SendToAll(string obj, string method, string param)
    {
        Deliver(obj, method, param);
    }

    static void Deliver(string obj, string method, string param)
    {
        GameObject go = GameObject.Find(obj);
        if (go != null) go.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
    }
}
