// The game's banned-word filter: an Aho-Corasick automaton over TrieNode.
using System.Collections.Generic;

public class NTrie
{
    private TrieNode m_pRoot = new TrieNode();
    // Length of the word that ends at each node (its depth in the trie).
    private Dictionary<TrieNode, int> m_pDepth = new Dictionary<TrieNode, int>();
    /// <summary>
    /// Any added word clears this, so SearchAC rebuilds every fail link before its next search.
    /// </summary>
    private bool m_bFailBuilt = false;

    public NTrie()
    {
        InitTrieNode();
    }

    // Empties the word list.
    public void InitTrieNode()
    {
        m_pRoot = new TrieNode();
        m_pDepth.Clear();
        m_pDepth[m_pRoot] = 0;
        m_bFailBuilt = false;
    }

    public void AddTrieNode(string word)
    {
        TrieNode node = m_pRoot;
        for (int i = 0; i < word.Length; i++)
        {
            TrieNode child = Child(node, word[i]);
            if (child == null)
            {
                child = new TrieNode();
                child.nodeChar = word[i];
                node.childNodes.Add(child);
                // Depth is recorded only when a node is created. A shared prefix node keeps its
                // first depth, which is its length anyway.
                m_pDepth[child] = i + 1;
            }
            node = child;
        }
        // Adding the same word again changes nothing, because the path already exists and is
        // already marked.
        node.isEnd = true;
        m_bFailBuilt = false;
    }

    // Every listed word that occurs in text, each once, in the order they are first found.
    public List<string> SearchAC(string text)
    {
        if (!m_bFailBuilt)
        {
            BuildFail();
        }
        List<string> found = new List<string>();
        TrieNode node = m_pRoot;
        for (int i = 0; i < text.Length; i++)
        {
            TrieNode next = Child(node, text[i]);
            // On a mismatch, the search follows fail links to shorter suffixes until a child
            // matches or root is reached. With no match it restarts from root.
            while (next == null && node != m_pRoot)
            {
                node = node.faliNode;
                next = Child(node, text[i]);
            }
            node = next ?? m_pRoot;
            // Walks the fail chain so that shorter words ending at the same character are found
            // too, e.g. "he" inside a match of "she".
            for (TrieNode end = node; end != m_pRoot; end = end.faliNode)
            {
                if (end.isEnd)
                {
                    int length = m_pDepth[end];
                    // The word ends at i and its length comes from the node's depth; e.g. i = 5
                    // and length 3 give the start 3.
                    string word = text.Substring(i - length + 1, length);
                    if (!found.Contains(word))
                    {
                        found.Add(word);
                    }
                }
            }
        }
        return found;
    }

    /// <summary>
    /// Linear scan of the children with exact, case-sensitive character comparison.
    /// </summary>
    private static TrieNode Child(TrieNode node, char c)
    {
        for (int i = 0; i < node.childNodes.Count; i++)
        {
            if (node.childNodes[i].nodeChar == c)
            {
                return node.childNodes[i];
            }
        }
        return null;
    }

    // Breadth first: a node's fail link is the longest proper suffix of its word that is a prefix
    // in the trie.
    private void BuildFail()
    {
        Queue<TrieNode> queue = new Queue<TrieNode>();
        // Root links to itself, so the fail-link walks in SearchAC and below stop there.
        m_pRoot.faliNode = m_pRoot;
        for (int i = 0; i < m_pRoot.childNodes.Count; i++)
        {
            m_pRoot.childNodes[i].faliNode = m_pRoot;
            queue.Enqueue(m_pRoot.childNodes[i]);
        }
        while (queue.Count > 0)
        {
            TrieNode node = queue.Dequeue();
            for (int i = 0; i < node.childNodes.Count; i++)
            {
                TrieNode child = node.childNodes[i];
                TrieNode fail = node.faliNode;
                TrieNode target = Child(fail, child.nodeChar);
                while (target == null && fail != m_pRoot)
                {
                    fail = fail.faliNode;
                    target = Child(fail, child.nodeChar);
                }
                // Falls back to root when no suffix of the node's word is a prefix in the trie.
                child.faliNode = (target != null && target != child) ? target : m_pRoot;
                // Breadth-first order sets a parent's fail link before its children read it.
                queue.Enqueue(child);
            }
        }
        m_bFailBuilt = true;
    }
}
