// Stand-in for the game server (Photon Cloud) and the local Wi-Fi peers (servers and other machines,
// not rebuilt). In-process: a room list of (name, players, max players). A message to named peers goes
// to those other machines: it is recorded in sent as (peer, obj, method, param) and does not reach this
// scene. A message to all peers reaches this scene too, as GameObject.Find(obj).SendMessage(method,
// param). Arrive plays a message coming in from another peer, for tests and drivers.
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

    /// <summary>The messages sent to named peers: (peer, obj, method, param).</summary>
    public static readonly List<string[]> sent = new List<string[]>();

    static Network() { Host.Resetting += rooms.Clear; Host.Resetting += sent.Clear; }

    public static void SendTo(string[] peers, string obj, string method, string param)
    {
        foreach (string peer in peers) sent.Add(new[] { peer, obj, method, param });
    }

    public static void SendToAll(string obj, string method, string param)
    {
        Arrive(obj, method, param);
    }

    /// <summary>A message arriving from another peer.</summary>
    public static void Arrive(string obj, string method, string param)
    {
        GameObject go = GameObject.Find(obj);
        if (go != null) go.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
    }
}
