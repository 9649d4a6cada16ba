// Stand-in for Unity's prefab assets: a plain text form of a GameObject tree, read into an inactive template.
//
// One prefab per file: <data folder>/Resources/<path>.prefab.txt, loaded by Resources.Load("<path>").
// Lines are indented with spaces; a line belongs to the nearest less indented line above it.
// Blank lines and lines whose first non-space character is # are ignored.
//
//   GameObject "Name" active=false layer=5 tag="T"   an object (attributes optional); under it, its
//                                                    components and its child objects, in order
//   Component TypeName enabled=false                 a component, type by name or full name from any
//                                                    loaded assembly; "Component Transform" sets the
//                                                    object's own transform (localPosition, localEulerAngles, localScale)
//   member = value                                   under a component: a field (any visibility) or a
//                                                    property with a setter
//
// Values: null; true/false; numbers; "text" (C escapes \" \\ \n \t); enum names (A|B for flags) or numbers;
//   (1, 2, 3) a struct: Vector2/3/4 and Quaternion by x y z w, Color/Color32 by r g b a, Rect by
//   x y width height, any other struct by its public fields in declaration order;
//   [v, v, ...] an array or List; { name = v, name = v } a [Serializable] class;
//   @ the prefab's root object, @Panel/Label an object by path from the root,
//   @Panel/Label:UILabel a component on it by type name (@Panel:UILabel#1 the second one);
//   @"Path With Spaces:UILabel" when a name holds spaces.
// A reference to a GameObject-typed member gives the object; to a component-typed member, the first
// component of that type on the object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Turns a prefab text into an inactive template tree in two passes. First a stack nests the
    /// non-blank, non-comment lines by their indent. Then BuildObject creates each GameObject with
    /// its attributes, child objects and components, with PlayerLoop.s_buildingTemplate raised for
    /// the build, and records each component with its line. Member lines are assigned only once the
    /// whole tree exists and the root is renamed, so an @ reference can reach any object by its
    /// path from the root. Each assigned value that is not a serialized field is also kept in
    /// m_prefabValues. Component types are looked up by name or full name across the loaded
    /// assemblies, and only the types found are cached in s_types.
    /// </summary>
    public static class PrefabText
    {
        private sealed class Line
        {
            public int Indent;
            public string Text;
            public int Number;
            public readonly List<Line> Children = new List<Line>();
        }

        private static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        public static bool IsPrefabText(string text)
        {
            foreach (string raw in text.Split('\n'))
            {
                string t = raw.Trim();
                if (t.Length == 0 || t.StartsWith("#"))
                {
                    continue;
                }
                return t.StartsWith("GameObject ") || t == "GameObject";
            }
            return false;
        }

        // Builds the template tree of a prefab text; name (when given) replaces the root object's name.
        public static GameObject Parse(string text, string name)
        {
            Line top = new Line { Indent = -1 };
            Stack<Line> stack = new Stack<Line>();
            stack.Push(top);
            string[] rawLines = text.Replace("\r", "").Split('\n');
            for (int i = 0; i < rawLines.Length; i++)
            {
                string raw = rawLines[i].Replace("\t", "    ");
                string trimmed = raw.Trim();
                if (trimmed.Length == 0 || trimmed.StartsWith("#"))
                {
                    continue;
                }
                Line line = new Line { Indent = raw.Length - raw.TrimStart().Length, Text = trimmed, Number = i + 1 };
                while (stack.Peek().Indent >= line.Indent)
                {
                    stack.Pop();
                }
                stack.Peek().Children.Add(line);
                stack.Push(line);
            }
            if (top.Children.Count != 1 || !top.Children[0].Text.StartsWith("GameObject"))
            {
                throw new FormatException("A prefab text holds one root GameObject line");
            }
            List<KeyValuePair<Component, Line>> members = new List<KeyValuePair<Component, Line>>();
            GameObject root;
            PlayerLoop.s_buildingTemplate++;
            try
            {
                root = BuildObject(top.Children[0], null, members);
            }
            finally
            {
                PlayerLoop.s_buildingTemplate--;
            }
            if (name != null)
            {
                root.name = name;
            }
            foreach (KeyValuePair<Component, Line> pair in members)
            {
                foreach (Line m in pair.Value.Children)
                {
                    AssignMember(pair.Key, m, root);
                }
            }
            return root;
        }

        private static GameObject BuildObject(Line line, Transform parent, List<KeyValuePair<Component, Line>> members)
        {
            Tokenizer tk = new Tokenizer(line.Text.Substring("GameObject".Length), line.Number);
            string objName = tk.PeekIsString ? tk.ReadString() : tk.Next();
            GameObject go = new GameObject(objName);
            foreach (KeyValuePair<string, string> attr in ReadAttributes(tk))
            {
                switch (attr.Key)
                {
                    case "active": go.m_activeSelf = bool.Parse(attr.Value); break;
                    case "layer": go.layer = int.Parse(attr.Value, CultureInfo.InvariantCulture); break;
                    case "tag": go.tag = attr.Value; break;
                    default: throw new FormatException("Line " + line.Number + ": unknown attribute " + attr.Key);
                }
            }
            if (parent != null)
            {
                go.transform.SetParent(parent, false);
            }
            foreach (Line child in line.Children)
            {
                if (child.Text.StartsWith("GameObject"))
                {
                    BuildObject(child, go.transform, members);
                }
                else if (child.Text.StartsWith("Component "))
                {
                    Tokenizer ct = new Tokenizer(child.Text.Substring("Component".Length), child.Number);
                    string typeName = ct.Next();
                    Type type = FindType(typeName);
                    if (type == null)
                    {
                        throw new FormatException("Line " + child.Number + ": no component type " + typeName);
                    }
                    Component c = type == typeof(Transform) ? go.transform : go.AddComponent(type);
                    Cloner.FillSerializedDefaults(c);
                    foreach (KeyValuePair<string, string> attr in ReadAttributes(ct))
                    {
                        if (attr.Key == "enabled" && c is Behaviour)
                        {
                            ((Behaviour)c).m_enabled = bool.Parse(attr.Value);
                        }
                        else
                        {
                            throw new FormatException("Line " + child.Number + ": unknown attribute " + attr.Key);
                        }
                    }
                    members.Add(new KeyValuePair<Component, Line>(c, child));
                }
                else
                {
                    throw new FormatException("Line " + child.Number + ": expected GameObject or Component");
                }
            }
            return go;
        }

        private static List<KeyValuePair<string, string>> ReadAttributes(Tokenizer tk)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            while (!tk.AtEnd)
            {
                string key = tk.Next();
                tk.Expect("=");
                string value = tk.PeekIsString ? tk.ReadString() : tk.Next();
                list.Add(new KeyValuePair<string, string>(key, value));
            }
            return list;
        }

        public static Type FindType(string name)
        {
            Type found;
            if (s_types.TryGetValue(name, out found))
            {
                return found;
            }
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                {
                    if (t != null && (t.FullName == name || t.Name == name) && typeof(Component).IsAssignableFrom(t))
                    {
                        found = t;
                        break;
                    }
                }
                if (found != null)
                {
                    break;
                }
            }
            if (found != null)
            {
                s_types[name] = found;
            }
            return found;
        }

        private static void AssignMember(Component c, Line line, GameObject root)
        {
            int eq = line.Text.IndexOf('=');
            if (eq <= 0)
            {
                throw new FormatException("Line " + line.Number + ": expected member = value");
            }
            string memberName = line.Text.Substring(0, eq).Trim();
            MemberInfo member = FindMember(c.GetType(), memberName);
            if (member == null)
            {
                throw new FormatException("Line " + line.Number + ": " + c.GetType().Name + " has no member " + memberName);
            }
            Type type = member is FieldInfo ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType;
            Tokenizer tk = new Tokenizer(line.Text.Substring(eq + 1), line.Number);
            object value = ReadValue(tk, type, root);
            if (!tk.AtEnd)
            {
                throw new FormatException("Line " + line.Number + ": unexpected " + tk.Peek());
            }
            SetMember(c, member, value);
            if (!(member is FieldInfo) || !Cloner.SerializedFields(c.GetType()).Contains((FieldInfo)member))
            {
                if (c.m_prefabValues == null)
                {
                    c.m_prefabValues = new List<KeyValuePair<MemberInfo, object>>();
                }
                c.m_prefabValues.Add(new KeyValuePair<MemberInfo, object>(member, value));
            }
        }

        internal static void SetMember(object target, MemberInfo member, object value)
        {
            if (member is FieldInfo)
            {
                ((FieldInfo)member).SetValue(target, value);
            }
            else
            {
                ((PropertyInfo)member).SetValue(target, value, null);
            }
        }

        private static MemberInfo FindMember(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, flags);
                if (f != null && !f.IsInitOnly)
                {
                    return f;
                }
                PropertyInfo p = t.GetProperty(name, flags);
                if (p != null && p.CanWrite && p.GetIndexParameters().Length == 0)
                {
                    return p;
                }
            }
            return null;
        }

        private static readonly Dictionary<string, string[]> s_structMembers = new Dictionary<string, string[]>
        {
            { "Vector2", new[] { "x", "y" } },
            { "Vector3", new[] { "x", "y", "z" } },
            { "Vector4", new[] { "x", "y", "z", "w" } },
            { "Quaternion", new[] { "x", "y", "z", "w" } },
            { "Color", new[] { "r", "g", "b", "a" } },
            { "Color32", new[] { "r", "g", "b", "a" } },
            { "Rect", new[] { "x", "y", "width", "height" } },
        };

        private static object ReadValue(Tokenizer tk, Type type, GameObject root)
        {
            if (tk.PeekIsString)
            {
                return tk.ReadString();
            }
            string tok = tk.Next();
            if (tok == "null")
            {
                return null;
            }
            if (tok == "@")
            {
                return ReadReference(tk, type, root);
            }
            if (tok == "[")
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                List<object> items = new List<object>();
                while (tk.Peek() != "]")
                {
                    items.Add(ReadValue(tk, element, root));
                    if (tk.Peek() == ",")
                    {
                        tk.Next();
                    }
                }
                tk.Expect("]");
                if (type.IsArray)
                {
                    Array array = Array.CreateInstance(element, items.Count);
                    for (int i = 0; i < items.Count; i++)
                    {
                        array.SetValue(items[i], i);
                    }
                    return array;
                }
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in items)
                {
                    list.Add(item);
                }
                return list;
            }
            if (tok == "(")
            {
                object boxed = Activator.CreateInstance(type);
                List<MemberInfo> targets = StructMembers(type);
                int index = 0;
                while (tk.Peek() != ")")
                {
                    MemberInfo m = targets[index++];
                    Type mt = m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
                    SetMember(boxed, m, ReadValue(tk, mt, root));
                    if (tk.Peek() == ",")
                    {
                        tk.Next();
                    }
                }
                tk.Expect(")");
                return boxed;
            }
            if (tok == "{")
            {
                // Like Unity's serializer, a class without a parameterless constructor is made without one.
                object obj = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(type, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
                while (tk.Peek() != "}")
                {
                    string memberName = tk.Next();
                    tk.Expect("=");
                    MemberInfo m = FindMember(type, memberName);
                    if (m == null)
                    {
                        throw new FormatException("Line " + tk.LineNumber + ": " + type.Name + " has no member " + memberName);
                    }
                    Type mt = m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
                    SetMember(obj, m, ReadValue(tk, mt, root));
                    if (tk.Peek() == ",")
                    {
                        tk.Next();
                    }
                }
                tk.Expect("}");
                return obj;
            }
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            if (plain.IsEnum)
            {
                return Enum.Parse(plain, tok.Replace('|', ','), false);
            }
            if (plain == typeof(string) || plain == typeof(object))
            {
                return tok;
            }
            return Convert.ChangeType(tok, plain, CultureInfo.InvariantCulture);
        }

        private static List<MemberInfo> StructMembers(Type type)
        {
            List<MemberInfo> list = new List<MemberInfo>();
            string[] names;
            if (s_structMembers.TryGetValue(type.Name, out names))
            {
                foreach (string n in names)
                {
                    list.Add(FindMember(type, n));
                }
                return list;
            }
            FieldInfo[] fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public);
            Array.Sort(fields, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
            list.AddRange(fields);
            return list;
        }

        private static object ReadReference(Tokenizer tk, Type type, GameObject root)
        {
            string path = "";
            string typeName = null;
            int index = 0;
            if (tk.PeekIsPath)
            {
                path = tk.PeekIsString ? tk.ReadString() : tk.Next();
            }
            int colon = path.IndexOf(':');
            if (colon >= 0)
            {
                typeName = path.Substring(colon + 1);
                path = path.Substring(0, colon);
                int hash = typeName.IndexOf('#');
                if (hash >= 0)
                {
                    index = int.Parse(typeName.Substring(hash + 1), CultureInfo.InvariantCulture);
                    typeName = typeName.Substring(0, hash);
                }
            }
            Transform t = path.Length == 0 ? root.transform : root.transform.Find(path);
            if (t == null)
            {
                throw new FormatException("Line " + tk.LineNumber + ": no object @" + path);
            }
            if (typeName == null && type.IsAssignableFrom(typeof(GameObject)))
            {
                return t.gameObject;
            }
            Type componentType = typeName != null ? FindType(typeName) : type;
            if (componentType == null)
            {
                throw new FormatException("Line " + tk.LineNumber + ": no component type " + typeName);
            }
            int seen = 0;
            foreach (Component c in t.gameObject.m_components)
            {
                if (componentType.IsInstanceOfType(c) && seen++ == index)
                {
                    return c;
                }
            }
            throw new FormatException("Line " + tk.LineNumber + ": @" + path + " has no " + componentType.Name);
        }

        private sealed class Tokenizer
        {
            private readonly string m_text;
            private int m_pos;
            public readonly int LineNumber;

            public Tokenizer(string text, int lineNumber)
            {
                m_text = text;
                LineNumber = lineNumber;
            }

            private void SkipSpace()
            {
                while (m_pos < m_text.Length && char.IsWhiteSpace(m_text[m_pos]))
                {
                    m_pos++;
                }
            }

            public bool AtEnd
            {
                get
                {
                    SkipSpace();
                    return m_pos >= m_text.Length;
                }
            }

            public bool PeekIsString
            {
                get { return !AtEnd && m_text[m_pos] == '"'; }
            }

            // After an @: a path (with optional :Type#n) follows when the next character is not a separator.
            public bool PeekIsPath
            {
                get { return m_pos < m_text.Length && !char.IsWhiteSpace(m_text[m_pos]) && ",)]}".IndexOf(m_text[m_pos]) < 0; }
            }

            public string Peek()
            {
                int save = m_pos;
                string tok = AtEnd ? null : Next();
                m_pos = save;
                return tok;
            }

            public string Next()
            {
                if (AtEnd)
                {
                    throw new FormatException("Line " + LineNumber + ": unexpected end of line");
                }
                char ch = m_text[m_pos];
                if ("[](){},=@".IndexOf(ch) >= 0)
                {
                    m_pos++;
                    return ch.ToString();
                }
                if (ch == '"')
                {
                    int save = m_pos;
                    ReadString();
                    return m_text.Substring(save, m_pos - save);
                }
                int start = m_pos;
                while (m_pos < m_text.Length && !char.IsWhiteSpace(m_text[m_pos]) && "[](){},=".IndexOf(m_text[m_pos]) < 0)
                {
                    m_pos++;
                }
                return m_text.Substring(start, m_pos - start);
            }

            public void Expect(string token)
            {
                string tok = Next();
                if (tok != token)
                {
                    throw new FormatException("Line " + LineNumber + ": expected " + token + " but found " + tok);
                }
            }

            public string ReadString()
            {
                SkipSpace();
                if (m_pos >= m_text.Length || m_text[m_pos] != '"')
                {
                    throw new FormatException("Line " + LineNumber + ": expected a string");
                }
                m_pos++;
                StringBuilder sb = new StringBuilder();
                while (m_pos < m_text.Length && m_text[m_pos] != '"')
                {
                    char ch = m_text[m_pos++];
                    if (ch == '\\' && m_pos < m_text.Length)
                    {
                        char e = m_text[m_pos++];
                        sb.Append(e == 'n' ? '\n' : e == 't' ? '\t' : e == 'r' ? '\r' : e);
                    }
                    else
                    {
                        sb.Append(ch);
                    }
                }
                if (m_pos >= m_text.Length)
                {
                    throw new FormatException("Line " + LineNumber + ": unterminated string");
                }
                m_pos++;
                return sb.ToString();
            }
        }
    }
}
