// Stand-in for protobuf-csharp-port's code generator, part 3: the command line (ProtoGen --proto DIR --sources FILE --out DIR).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ProtoGen
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string protoDir = null;
            string sourcesFile = null;
            string outDir = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--proto": protoDir = args[i + 1]; break;
                    case "--sources": sourcesFile = args[i + 1]; break;
                    case "--out": outDir = args[i + 1]; break;
                }
            }
            if (protoDir == null || outDir == null)
            {
                Console.Error.WriteLine("usage: ProtoGen --proto DIR [--sources FILE] --out DIR");
                return 2;
            }
            try
            {
                Run(protoDir, sourcesFile, outDir);
                return 0;
            }
            catch (FormatException e)
            {
                // "file(line): error CODE: text" is the form MSBuild lists as a build error.
                int at = e.Message.IndexOf("): ", StringComparison.Ordinal);
                Console.Error.WriteLine(at < 0 ? "ProtoGen: error PG0001: " + e.Message : e.Message.Substring(0, at + 3) + "error PG0001: " + e.Message.Substring(at + 3));
                return 1;
            }
        }

        private static void Run(string protoDir, string sourcesFile, string outDir)
        {
            Generator generator = new Generator();
            string outFull = Path.GetFullPath(outDir);
            if (sourcesFile != null)
            {
                foreach (string path in File.ReadAllLines(sourcesFile).Where(p => p.Length > 0 && !Path.GetFullPath(p).StartsWith(outFull, StringComparison.Ordinal)))
                {
                    foreach (TypeRef type in ScanCSharp(File.ReadAllText(path)))
                    {
                        generator.AddExternal(type);
                    }
                }
            }

            List<ProtoFile> files = new List<ProtoFile>();
            if (Directory.Exists(protoDir))
            {
                foreach (string path in Directory.GetFiles(protoDir, "*.proto").OrderBy(p => p, StringComparer.Ordinal))
                {
                    files.Add(new Parser(path, File.ReadAllText(path)).Parse());
                }
            }
            foreach (ProtoFile file in files)
            {
                foreach (EnumDef def in file.Enums)
                {
                    if (!generator.IsExternal(def.Package, def.Name))
                    {
                        generator.AddSchemaType(new TypeRef { Name = def.Name, Namespace = def.Package, IsEnum = true, FirstEnumValue = def.Values[0].Key });
                    }
                }
                foreach (MessageDef def in file.Messages)
                {
                    if (!generator.IsExternal(def.Package, def.Name))
                    {
                        generator.AddSchemaType(new TypeRef { Name = def.Name, Namespace = def.Package });
                    }
                }
            }

            Directory.CreateDirectory(outDir);
            HashSet<string> written = new HashSet<string>(StringComparer.Ordinal);
            int messages = 0;
            int enums = 0;
            foreach (ProtoFile file in files)
            {
                int m;
                int e;
                string code = generator.GenerateFile(file, out m, out e);
                messages += m;
                enums += e;
                string name = Path.GetFileNameWithoutExtension(file.Path) + ".cs";
                File.WriteAllText(Path.Combine(outDir, name), code);
                written.Add(name);
            }
            File.WriteAllText(Path.Combine(outDir, "ClientProtocol.cs"), Generator.GenerateUmbrella());
            written.Add("ClientProtocol.cs");
            foreach (string stale in Directory.GetFiles(outDir, "*.cs"))
            {
                if (!written.Contains(Path.GetFileName(stale)))
                {
                    File.Delete(stale);
                }
            }
            Console.WriteLine("ProtoGen: " + files.Count + " schema files, " + messages + " messages, " + enums + " enums -> " + outDir);
        }

        private static readonly Regex Comments = new Regex(@"//[^\n]*|/\*.*?\*/", RegexOptions.Singleline);
        private static readonly Regex Namespace = new Regex(@"\bnamespace\s+([\w.]+)");
        private static readonly Regex MessageClass = new Regex(@"\bclass\s+(\w+)\s*:\s*[\w:.]*GeneratedMessageLite\s*<");
        private static readonly Regex EnumDecl = new Regex(@"\benum\s+(\w+)\s*(?::\s*\w+\s*)?\{\s*(\w+)");

        /// <summary>
        /// Finds the messages and enums already written in C# (the commit's files), so schemas can
        /// name them and the generator does not write them twice.
        /// </summary>
        private static IEnumerable<TypeRef> ScanCSharp(string text)
        {
            text = Comments.Replace(text, "");
            Match ns = Namespace.Match(text);
            string nsName = ns.Success ? ns.Groups[1].Value : "";
            foreach (Match match in MessageClass.Matches(text))
            {
                yield return new TypeRef { Name = match.Groups[1].Value, Namespace = nsName };
            }
            foreach (Match match in EnumDecl.Matches(text))
            {
                yield return new TypeRef { Name = match.Groups[1].Value, Namespace = nsName, IsEnum = true, FirstEnumValue = match.Groups[2].Value };
            }
        }
    }
}
