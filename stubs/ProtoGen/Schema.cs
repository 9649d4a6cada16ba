// Stand-in for protobuf-csharp-port's code generator, part 1: reads the proto2 subset the protocol schemas use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ProtoGen
{
    public enum Label
    {
        Optional,
        Required,
        Repeated
    }

    public sealed class FieldDef
    {
        public Label Label;
        public string TypeName;
        public string Name;
        public int Number;
        public bool Packed;
        public string Default;
        public int Line;
    }

    public sealed class MessageDef
    {
        public string Name;
        public string Package;
        public string File;
        public List<FieldDef> Fields = new List<FieldDef>();
    }

    public sealed class EnumDef
    {
        public string Name;
        public string Package;
        public string File;
        public List<KeyValuePair<string, int>> Values = new List<KeyValuePair<string, int>>();
    }

    public sealed class ProtoFile
    {
        public string Path;
        public string Package = "";
        public List<MessageDef> Messages = new List<MessageDef>();
        public List<EnumDef> Enums = new List<EnumDef>();
    }

    /// <summary>
    /// Parses one .proto file: package, import, option, message (fields only) and enum.
    /// </summary>
    public sealed class Parser
    {
        private readonly List<string> tokens = new List<string>();
        private readonly List<int> lines = new List<int>();
        private readonly string path;
        private int pos;

        public Parser(string path, string text)
        {
            this.path = path;
            Tokenize(text);
        }

        private void Tokenize(string text)
        {
            int line = 1;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '\n')
                {
                    line++;
                    i++;
                }
                else if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '/' && i + 1 < text.Length && text[i + 1] == '/')
                {
                    while (i < text.Length && text[i] != '\n')
                    {
                        i++;
                    }
                }
                else if (c == '/' && i + 1 < text.Length && text[i + 1] == '*')
                {
                    int end = text.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? text.Length : end + 2;
                    for (int k = i; k < end; k++)
                    {
                        if (text[k] == '\n')
                        {
                            line++;
                        }
                    }
                    i = end;
                }
                else if (c == '"' || c == '\'')
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append('"');
                    i++;
                    while (i < text.Length && text[i] != c)
                    {
                        if (text[i] == '\\' && i + 1 < text.Length)
                        {
                            sb.Append(text[i]);
                            i++;
                        }
                        sb.Append(text[i]);
                        i++;
                    }
                    i++;
                    sb.Append('"');
                    Add(sb.ToString(), line);
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '-' || c == '+')
                {
                    int start = i;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.' || ((text[i] == '-' || text[i] == '+') && i == start)))
                    {
                        i++;
                    }
                    Add(text.Substring(start, i - start), line);
                }
                else
                {
                    Add(c.ToString(), line);
                    i++;
                }
            }
        }

        private void Add(string token, int line)
        {
            tokens.Add(token);
            lines.Add(line);
        }

        private Exception Error(string message)
        {
            int line = pos < lines.Count ? lines[pos] : (lines.Count > 0 ? lines[lines.Count - 1] : 0);
            return new FormatException(path + "(" + line + "): " + message);
        }

        private string Peek()
        {
            return pos < tokens.Count ? tokens[pos] : null;
        }

        private string Next()
        {
            if (pos >= tokens.Count)
            {
                throw Error("unexpected end of file");
            }
            return tokens[pos++];
        }

        private void Expect(string token)
        {
            string t = Next();
            if (t != token)
            {
                pos--;
                throw Error("expected '" + token + "' but found '" + t + "'");
            }
        }

        private void SkipStatement()
        {
            while (Next() != ";")
            {
            }
        }

        public ProtoFile Parse()
        {
            ProtoFile file = new ProtoFile();
            file.Path = path;
            while (Peek() != null)
            {
                string t = Next();
                switch (t)
                {
                    case ";":
                        break;
                    case "syntax":
                    case "import":
                    case "option":
                        SkipStatement();
                        break;
                    case "package":
                        file.Package = Next();
                        Expect(";");
                        break;
                    case "message":
                        file.Messages.Add(ParseMessage(file));
                        break;
                    case "enum":
                        file.Enums.Add(ParseEnum(file));
                        break;
                    default:
                        pos--;
                        throw Error("unexpected '" + t + "'");
                }
            }
            return file;
        }

        private MessageDef ParseMessage(ProtoFile file)
        {
            MessageDef message = new MessageDef();
            message.Name = Next();
            message.Package = file.Package;
            message.File = path;
            Expect("{");
            while (true)
            {
                string t = Next();
                if (t == "}")
                {
                    break;
                }
                if (t == ";")
                {
                    continue;
                }
                if (t == "option" || t == "reserved" || t == "extensions")
                {
                    SkipStatement();
                    continue;
                }
                if (t == "message" || t == "enum" || t == "oneof" || t == "extend" || t == "group")
                {
                    pos--;
                    throw Error("'" + t + "' inside a message is not supported: declare it at file level");
                }
                FieldDef field = new FieldDef();
                field.Line = lines[pos - 1];
                if (t == "optional")
                {
                    field.Label = Label.Optional;
                }
                else if (t == "required")
                {
                    field.Label = Label.Required;
                }
                else if (t == "repeated")
                {
                    field.Label = Label.Repeated;
                }
                else
                {
                    pos--;
                    throw Error("expected optional, required or repeated but found '" + t + "'");
                }
                field.TypeName = Next();
                field.Name = Next();
                Expect("=");
                string number = Next();
                if (!int.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out field.Number) || field.Number < 1)
                {
                    pos--;
                    throw Error("bad field number '" + number + "'");
                }
                if (Peek() == "[")
                {
                    Next();
                    while (true)
                    {
                        string option = Next();
                        Expect("=");
                        string value = Next();
                        if (option == "packed")
                        {
                            field.Packed = value == "true";
                        }
                        else if (option == "default")
                        {
                            field.Default = value;
                        }
                        string sep = Next();
                        if (sep == "]")
                        {
                            break;
                        }
                        if (sep != ",")
                        {
                            pos--;
                            throw Error("expected ',' or ']'");
                        }
                    }
                }
                Expect(";");
                message.Fields.Add(field);
            }
            return message;
        }

        private EnumDef ParseEnum(ProtoFile file)
        {
            EnumDef def = new EnumDef();
            def.Name = Next();
            def.Package = file.Package;
            def.File = path;
            Expect("{");
            while (true)
            {
                string t = Next();
                if (t == "}")
                {
                    break;
                }
                if (t == ";")
                {
                    continue;
                }
                if (t == "option" || t == "reserved")
                {
                    SkipStatement();
                    continue;
                }
                Expect("=");
                string number = Next();
                int value;
                if (!int.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                {
                    pos--;
                    throw Error("bad enum value '" + number + "'");
                }
                if (Peek() == "[")
                {
                    while (Next() != "]")
                    {
                    }
                }
                Expect(";");
                def.Values.Add(new KeyValuePair<string, int>(t, value));
            }
            if (def.Values.Count == 0)
            {
                throw Error("enum " + def.Name + " has no values");
            }
            return def;
        }
    }
}
