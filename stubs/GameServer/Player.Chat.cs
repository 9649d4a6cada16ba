// Stand-in for the chat service the game's chat plugin reaches (the LeanCloud chat cloud), on the HTTP port under
// /chat/ (stubs/Sdk/LeanCloud.cs is the plugin's stand-in): the conversations with the chat clients in them, and each
// client's lines waiting for it. A line sent to a conversation waits for each of its other members.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

public partial class Player
{
    private partial class World
    {
        public readonly Dictionary<string, HashSet<string>> ChatMembers = new Dictionary<string, HashSet<string>>();
        public readonly Dictionary<string, List<string>> ChatWaiting = new Dictionary<string, List<string>>();
    }

    /// <summary>
    /// A page of the chat service: a client enters, leaves or sends to a conversation (room), signs out, or fetches
    /// the lines waiting for it, one a line ("entry json", the plugin's receive entry and the line).
    /// </summary>
    public string Chat(string page, NameValueCollection query)
    {
        World world = m_world;
        lock (world)
        {
            string client = query["client"], room = query["room"];
            HashSet<string> members = null;
            if (room != null && !world.ChatMembers.TryGetValue(room, out members))
            {
                members = world.ChatMembers[room] = new HashSet<string>();
            }
            if (page == "enter")
            {
                members.Add(client);
                Console.WriteLine("GameServer: chat " + client + " enters " + room);
            }
            else if (page == "leave")
            {
                members.Remove(client);
                Console.WriteLine("GameServer: chat " + client + " leaves " + room);
            }
            else if (page == "logout")
            {
                foreach (HashSet<string> inRoom in world.ChatMembers.Values) inRoom.Remove(client);
            }
            else if (page == "send")
            {
                var to = new List<string>();
                foreach (string member in members)
                {
                    if (member == client) continue;
                    if (!world.ChatWaiting.ContainsKey(member)) world.ChatWaiting[member] = new List<string>();
                    world.ChatWaiting[member].Add(query["entry"] + " " + query["line"]);
                    to.Add(member);
                }
                Console.WriteLine("GameServer: chat line in " + room + " from " + client + " to " + (to.Count == 0 ? "no one" : string.Join(",", to)));
            }
            else if (page == "lines")
            {
                List<string> waiting;
                if (!world.ChatWaiting.TryGetValue(client, out waiting)) return string.Empty;
                world.ChatWaiting.Remove(client);
                return string.Join("\n", waiting);
            }
            else
            {
                return null;
            }
            return "ok";
        }
    }
}
