/*
 * One trie node holding its character, a child list, a faliNode link that starts null, and an end
 * flag that starts false.
 */
using System.Collections.Generic;

public class TrieNode
{
    public List<TrieNode> childNodes;
    public char nodeChar;
    public TrieNode faliNode;
    public bool isEnd;
    public TrieNode()
    {
        childNodes = new List<TrieNode>();
        faliNode = null;
        isEnd = false;
    }
}
