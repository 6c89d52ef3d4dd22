// Stand-in for the file-system naming provider (com.sun.jndi.fscontext.RefFSContext): a context is a directory,
// subcontexts are its subdirectories, and objects are bound as References (directly or through Referenceable)
// kept in the directory's ".bindings" file; lookup turns a Reference back into its object with the object
// factory the Reference names.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace com.sun.jndi.fscontext
{
    /// <summary>
    /// Every bind, rebind or unbind reads the whole .bindings file through load, changes the list
    /// in memory and rewrites the whole file through save. A name may be a subdirectory or a
    /// binding, never both, because put and createSubcontext each check for the other first. A name
    /// such as "a/b/c" must have "a/b" as existing subdirectories. lookup calls the factory that
    /// the Reference names, created by class name with no arguments, and returns the Reference
    /// itself when it names no factory or the factory gives null.
    /// </summary>
    public class RefFSContext : global::java.lang.Object, global::javax.naming.Context
    {
        private const string BindingsFile = ".bindings";

        private readonly string dir;
        private readonly global::java.util.Hashtable env;

        public RefFSContext(string dir, global::java.util.Hashtable env)
        {
            this.dir = dir;
            this.env = env;
        }

        public virtual object lookup(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return new RefFSContext(dir, env);
            }
            RefFSContext ctx = parentOf(name, out string last);
            string sub = Path.Combine(ctx.dir, last);
            if (Directory.Exists(sub))
            {
                return new RefFSContext(sub, env);
            }
            List<KeyValuePair<string, global::javax.naming.Reference>> bindings = ctx.load();
            int i = indexOf(bindings, last);
            if (i < 0)
            {
                throw notFound(name);
            }
            global::javax.naming.Reference reference = bindings[i].Value;
            string factoryName = reference.getFactoryClassName();
            if (factoryName == null)
            {
                return reference;
            }
            object obj;
            try
            {
                global::javax.naming.spi.ObjectFactory factory = (global::javax.naming.spi.ObjectFactory)global::java.lang.Class.forName(factoryName).newInstance();
                obj = factory.getObjectInstance(reference, new global::javax.naming.CompositeName(name), ctx, env);
            }
            catch (global::javax.naming.NamingException)
            {
                throw;
            }
            catch (global::System.Exception e)
            {
                global::javax.naming.NamingException ne = new global::javax.naming.NamingException("Cannot create the object bound to " + name);
                ne.setRootCause(e);
                throw ne;
            }
            return obj ?? reference;
        }

        public virtual void bind(string name, object obj) => put(name, obj, false);

        public virtual void rebind(string name, object obj) => put(name, obj, true);

        public virtual void unbind(string name)
        {
            RefFSContext ctx = parentOf(name, out string last);
            List<KeyValuePair<string, global::javax.naming.Reference>> bindings = ctx.load();
            int i = indexOf(bindings, last);
            if (i >= 0)
            {
                bindings.RemoveAt(i);
                ctx.save(bindings);
            }
        }

        public virtual global::javax.naming.NamingEnumeration list(string name)
        {
            object target = lookup(name);
            if (!(target is RefFSContext ctx))
            {
                throw new global::javax.naming.NotContextException(name);
            }
            List<global::javax.naming.NameClassPair> pairs = new List<global::javax.naming.NameClassPair>();
            foreach (string sub in Directory.GetDirectories(ctx.dir))
            {
                pairs.Add(new global::javax.naming.NameClassPair(Path.GetFileName(sub), typeof(RefFSContext).FullName));
            }
            foreach (KeyValuePair<string, global::javax.naming.Reference> b in ctx.load())
            {
                pairs.Add(new global::javax.naming.NameClassPair(b.Key, b.Value.getClassName()));
            }
            return new Pairs(pairs);
        }

        public virtual global::javax.naming.Context createSubcontext(string name)
        {
            RefFSContext ctx = parentOf(name, out string last);
            string sub = Path.Combine(ctx.dir, last);
            if (Directory.Exists(sub) || indexOf(ctx.load(), last) >= 0)
            {
                throw new global::javax.naming.NameAlreadyBoundException(name);
            }
            Directory.CreateDirectory(sub);
            return new RefFSContext(sub, env);
        }

        public virtual void destroySubcontext(string name)
        {
            RefFSContext ctx = parentOf(name, out string last);
            string sub = Path.Combine(ctx.dir, last);
            if (!Directory.Exists(sub))
            {
                if (indexOf(ctx.load(), last) >= 0)
                {
                    throw new global::javax.naming.NotContextException(name);
                }
                return;
            }
            RefFSContext target = new RefFSContext(sub, env);
            if (Directory.GetDirectories(sub).Length > 0 || target.load().Count > 0)
            {
                throw new global::javax.naming.ContextNotEmptyException(name);
            }
            File.Delete(Path.Combine(sub, BindingsFile));
            Directory.Delete(sub);
        }

        public virtual void close() { }

        public override string toString() => dir;

        private void put(string name, object obj, bool replace)
        {
            global::javax.naming.Reference reference = obj as global::javax.naming.Reference;
            if (reference == null && obj is global::javax.naming.Referenceable referenceable)
            {
                reference = referenceable.getReference();
            }
            if (reference == null)
            {
                throw new global::javax.naming.OperationNotSupportedException("Can only bind References or Referenceable objects");
            }
            RefFSContext ctx = parentOf(name, out string last);
            List<KeyValuePair<string, global::javax.naming.Reference>> bindings = ctx.load();
            int i = indexOf(bindings, last);
            if (Directory.Exists(Path.Combine(ctx.dir, last)) || (i >= 0 && !replace))
            {
                throw new global::javax.naming.NameAlreadyBoundException(name);
            }
            KeyValuePair<string, global::javax.naming.Reference> entry = new KeyValuePair<string, global::javax.naming.Reference>(last, reference);
            if (i >= 0)
            {
                bindings[i] = entry;
            }
            else
            {
                bindings.Add(entry);
            }
            ctx.save(bindings);
        }

        // Walks the "/"-separated components before the last one, each a subcontext.
        private RefFSContext parentOf(string name, out string last)
        {
            string[] parts = name.Split('/', System.StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                throw new global::javax.naming.InvalidNameException("Empty name");
            }
            string d = dir;
            for (int i = 0; i < parts.Length - 1; i++)
            {
                d = Path.Combine(d, parts[i]);
                if (!Directory.Exists(d))
                {
                    throw notFound(name);
                }
            }
            last = parts[parts.Length - 1];
            return d == dir ? this : new RefFSContext(d, env);
        }

        private static global::javax.naming.NameNotFoundException notFound(string name)
        {
            global::javax.naming.NameNotFoundException e = new global::javax.naming.NameNotFoundException(name);
            e.setRemainingName(new global::javax.naming.CompositeName(name));
            return e;
        }

        private static int indexOf(List<KeyValuePair<string, global::javax.naming.Reference>> bindings, string name)
        {
            for (int i = 0; i < bindings.Count; i++)
            {
                if (bindings[i].Key == name)
                {
                    return i;
                }
            }
            return -1;
        }

        // The bindings file holds lines "key=value": name/ClassName, name/FactoryName
        // and name/RefAddr/i/Type, /Encoding (String or Byte) and /Content, values escaped.
        private List<KeyValuePair<string, global::javax.naming.Reference>> load()
        {
            List<KeyValuePair<string, global::javax.naming.Reference>> result = new List<KeyValuePair<string, global::javax.naming.Reference>>();
            string file = Path.Combine(dir, BindingsFile);
            if (!File.Exists(file))
            {
                return result;
            }
            List<string> order = new List<string>();
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                int eq = unescapedEquals(line);
                if (eq < 0)
                {
                    continue;
                }
                string key = unescape(line.Substring(0, eq));
                values[key] = unescape(line.Substring(eq + 1));
                if (key.EndsWith("/ClassName"))
                {
                    order.Add(key.Substring(0, key.Length - "/ClassName".Length));
                }
            }
            foreach (string name in order)
            {
                values.TryGetValue(name + "/FactoryName", out string factory);
                global::javax.naming.Reference reference = new global::javax.naming.Reference(values[name + "/ClassName"], factory, null);
                for (int i = 0; values.ContainsKey(name + "/RefAddr/" + i + "/Type"); i++)
                {
                    string prefix = name + "/RefAddr/" + i;
                    string type = values[prefix + "/Type"];
                    values.TryGetValue(prefix + "/Content", out string content);
                    values.TryGetValue(prefix + "/Encoding", out string encoding);
                    if (encoding == "Byte")
                    {
                        reference.add(new global::javax.naming.BinaryRefAddr(type, System.Convert.FromBase64String(content ?? "")));
                    }
                    else
                    {
                        reference.add(new global::javax.naming.StringRefAddr(type, content));
                    }
                }
                result.Add(new KeyValuePair<string, global::javax.naming.Reference>(name, reference));
            }
            return result;
        }

        private void save(List<KeyValuePair<string, global::javax.naming.Reference>> bindings)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, global::javax.naming.Reference> b in bindings)
            {
                global::javax.naming.Reference reference = b.Value;
                line(sb, b.Key + "/ClassName", reference.getClassName());
                if (reference.getFactoryClassName() != null)
                {
                    line(sb, b.Key + "/FactoryName", reference.getFactoryClassName());
                }
                int i = 0;
                for (global::java.util.Enumeration e = reference.getAll(); e.hasMoreElements(); i++)
                {
                    global::javax.naming.RefAddr addr = (global::javax.naming.RefAddr)e.nextElement();
                    string prefix = b.Key + "/RefAddr/" + i;
                    line(sb, prefix + "/Type", addr.getType());
                    object content = addr.getContent();
                    if (content is byte[] bytes)
                    {
                        line(sb, prefix + "/Encoding", "Byte");
                        line(sb, prefix + "/Content", System.Convert.ToBase64String(bytes));
                    }
                    else
                    {
                        line(sb, prefix + "/Encoding", "String");
                        if (content != null)
                        {
                            line(sb, prefix + "/Content", content.ToString());
                        }
                    }
                }
            }
            File.WriteAllText(Path.Combine(dir, BindingsFile), sb.ToString(), new UTF8Encoding(false));
        }

        private static void line(StringBuilder sb, string key, string value)
        {
            sb.Append(escape(key)).Append('=').Append(escape(value ?? "")).Append('\n');
        }

        private static string escape(string s) => s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("=", "\\=");

        private static string unescape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private static int unescapedEquals(string s)
        {
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\')
                {
                    i++;
                }
                else if (s[i] == '=')
                {
                    return i;
                }
            }
            return -1;
        }

        private sealed class Pairs : global::java.lang.Object, global::javax.naming.NamingEnumeration
        {
            private readonly List<global::javax.naming.NameClassPair> items;
            private int pos;

            internal Pairs(List<global::javax.naming.NameClassPair> items) { this.items = items; }

            public bool hasMore() => pos < items.Count;

            public object next()
            {
                if (pos >= items.Count)
                {
                    throw new global::java.util.NoSuchElementException("list");
                }
                return items[pos++];
            }
        }
    }
}
