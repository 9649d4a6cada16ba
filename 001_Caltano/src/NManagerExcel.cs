/*
 * Rewrites a text data file in place. It renames numbered Orb and Key tags to plain ones, blanks
 * lines holding listed null or empty elements, and removes the markup that starts a record named
 * ditto. ProcessData runs the steps in order: read the whole file, transform the text, then delete
 * the file and write the result back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;

public static class NManagerExcel
{
    /// <summary>
    /// Numbered tags fold to one form, so "&lt;Orb3&gt;Fire&lt;/Orb3&gt;" becomes
    /// "&lt;Orb&gt;Fire&lt;/Orb&gt;".
    /// </summary>
    private static Dictionary<string, string> filter = new Dictionary<string, string>
        {
            {"<Orb1>", "<Orb>" },
            {"<Orb2>", "<Orb>"},
            {"<Orb3>", "<Orb>"},
            {"<Orb4>", "<Orb>"},
            
            {"</Orb1>", "</Orb>"},
            {"</Orb2>", "</Orb>"},
            {"</Orb3>", "</Orb>"},
            {"</Orb4>", "</Orb>"},

            {"<Key1>", "<Key>"},
            {"</Key1>", "</Key>"},

            {"<Key2>", "<Key>"},
            {"</Key2>", "</Key>"}
        };

    /// <summary>
    /// Keys are regex patterns. Each match removes one record's closing tag plus the next ditto
    /// record's opening and name lines, so the ditto record's fields join the record before it.
    /// </summary>
    private static Dictionary<string, string> regexs = new Dictionary<string, string>
            {
                {"\t</Bolt>\n\n\t<Bolt>\n\n\t\t<BoltName>ditto</BoltName>", string.Empty},
                {"\t</Buff>\n\n\t<Buff>\n\n\t\t<BuffName>ditto</BuffName>", string.Empty},
                {"\t</Ring>\n\n\t<Ring>\n\n\t\t<RingName>ditto</RingName>", string.Empty},
            };

    /// <summary>
    /// A line containing any of these is emptied but still written as a blank line.
    /// </summary>
    private static List<string> rm = new List<string>()
            {
                "<Orb>Null</Orb>",
                "<CreatureSize>Null</CreatureSize>",
                "<CreatureAttack>Null</CreatureAttack>",
                "<AttackMode>Null</AttackMode>",
                "<MoveMode>Null</MoveMode>",
                "<SelectMode>Null</SelectMode>",

                "<Actions/>",
                "<AttackFormular/>",
                "<DefenceFormular/>",
            };

    public static void ProcessData(string path)
    {
        string result = Read(path);
        result = ReadProcess(result);
        Write(path, result);
    }

    private static string ReadProcess(string longStr)
    {
        string result = string.Empty;
        // Each '\r' becomes '\n', so a CRLF file yields a blank line after every line. That gives
        // the "\n\n" that the ditto patterns expect.
        foreach (string lineStr in longStr.Replace('\r', '\n').Split('\n'))
        {
            string current = lineStr;
            foreach (var kvp in filter)
            {
                if (current.Contains(kvp.Key))
                {
                    current = current.Replace(kvp.Key, kvp.Value);
                }
            }

            foreach (string s in rm)
            {
                if (current.Contains(s)) current = string.Empty;
            }

            // Every line gets '\n' appended, so the output has one more trailing newline than the
            // input.
            result += current + "\n";
        }

        foreach (var kvp in regexs)
        {
            result = Regex.Replace(result, kvp.Key, kvp.Value);
        }

        return result;
    }

    private static string Read(string path)
    {
        FileStream fs = new FileStream(path, FileMode.Open);
        StreamReader r = new StreamReader(fs);
        string temp = r.ReadToEnd();
        r.Close();
        return temp;
    }

    private static void Write(string path, string longStr)
    {
        // The old file is deleted first so that CreateNew can succeed.
        File.Delete(path);
        FileStream fs = new FileStream(path, FileMode.CreateNew);
        StreamWriter w = new StreamWriter(fs);
        w.Write(longStr);
        w.Close();
    }

    private static void ReadXML(string path)
    {
    }


}
