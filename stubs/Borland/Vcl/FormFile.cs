// Stand-in for the VCL.NET runtime (Borland.Vcl): the reader of Delphi's text form files (.nfm).
// A form or data module finds the file of its class among the embedded resources of its assembly
// (manifest name ending in "." + TUnitName + ".nfm"), creates each listed component, assigns the
// field of that name, nests controls, sets properties, resolves references (also to components of
// other modules, once those exist), binds events to the handlers of that name and calls Loaded.
// A missing field, property, component or handler is an error that names it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl
{
	public static class FormFile
	{
		class Node { public string Name, Type; public int Line; public List<Prop> Props = new List<Prop>(); public List<Node> Children = new List<Node>(); }
		class Prop { public string Name; public object Value; public int Line; }
		class Ident { public string Name; }
		class SetValue { public List<string> Names = new List<string>(); }
		class Binary { }
		class Item { public List<Prop> Props = new List<Prop>(); }

		static Dictionary<string, Type> types;
		static readonly Dictionary<string, TComponent> roots = new Dictionary<string, TComponent>(StringComparer.OrdinalIgnoreCase);
		// References to modules not created yet, by module name.
		static readonly Dictionary<string, List<Action<TComponent>>> pending = new Dictionary<string, List<Action<TComponent>>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The root (form or data module) of that Name that has loaded its form file, or null.</summary>
		public static TComponent FindRoot(string name) { TComponent r; roots.TryGetValue(name, out r); return r; }

		public static void Load(TComponent root)
		{
			var asm = root.GetType().Assembly;
			string resource = null;
			foreach (TUnitNameAttribute u in root.GetType().GetCustomAttributes(typeof(TUnitNameAttribute), false))
				resource = resource ?? asm.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("." + u.UnitName + ".nfm", StringComparison.OrdinalIgnoreCase));
			// A class with no form file among the resources is left unbuilt, with no error; VCL's
			// TForm and TDataModule constructors raise EResNotFound for a descendant class whose
			// form resource is missing.
			if (resource == null) return;
			string text;
			using (var r = new StreamReader(asm.GetManifestResourceStream(resource), Encoding.UTF8)) text = r.ReadToEnd();
			new Loader(root, resource, text).Run();
		}

		class Loader
		{
			readonly TComponent root;
			readonly string file, text;
			int pos, line = 1;
			readonly List<TComponent> created = new List<TComponent>();
			readonly List<Action> references = new List<Action>(), events = new List<Action>();

			public Loader(TComponent root, string file, string text) { this.root = root; this.file = file; this.text = text; }

			Exception Error(int at, string what) { return new InvalidOperationException(file + " line " + at + ": " + what); }

			public void Run()
			{
				var node = ParseObject();
				root.Name = node.Name;
				roots[node.Name] = root;
				Apply(root, node.Props);
				foreach (var child in node.Children) Create(child, root);
				foreach (var a in references) a();
				foreach (var a in events) a();
				foreach (var c in created) c.Loaded();
				root.Loaded();
				List<Action<TComponent>> waiting;
				if (pending.TryGetValue(node.Name, out waiting)) { pending.Remove(node.Name); foreach (var a in waiting) a(root); }
			}

			void Create(Node node, TComponent parent)
			{
				// Component types are looked up by class name only among the non-abstract
				// TComponent classes of the Borland namespaces in the stub's own assembly, whereas
				// VCL also finds classes registered with RegisterClass and the classes of the
				// root's published fields.
				if (types == null)
					types = typeof(TComponent).Assembly.GetTypes()
						.Where(t => t.Namespace != null && t.Namespace.StartsWith("Borland") && typeof(TComponent).IsAssignableFrom(t) && !t.IsAbstract)
						.GroupBy(t => t.Name, StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
				Type type;
				if (!types.TryGetValue(node.Type, out type)) throw Error(node.Line, "no component type " + node.Type);
				var c = (TComponent)Activator.CreateInstance(type, new object[] { root });
				c.Name = node.Name;
				created.Add(c);
				FieldInfo field = null;
				for (var t = root.GetType(); field == null && t != null; t = t.BaseType)
					field = t.GetField(node.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.IgnoreCase);
				// A component with no field of its name in the root class is an error here,
				// whereas VCL's reader still creates it and only leaves the field unset.
				if (field == null) throw Error(node.Line, "no field " + node.Name + " in " + root.GetType().Name);
				if (!field.FieldType.IsAssignableFrom(type)) throw Error(node.Line, "field " + node.Name + " of " + root.GetType().Name + " is a " + field.FieldType.Name + ", not a " + type.Name);
				field.SetValue(root, c);
				if (c is TControl && parent is TWinControl) ((TControl)c).Parent = (TWinControl)parent;
				else parent.AddChild(c);
				Apply(c, node.Props);
				foreach (var child in node.Children) Create(child, c);
			}

			void Apply(object target, List<Prop> props)
			{
				foreach (var p in props)
				{
					// Binary property data in braces, such as a picture, is dropped and the
					// property keeps its default, whereas VCL's reader decodes it into the
					// property.
					if (p.Value is Binary) continue;
					var path = p.Name.Split('.');
					object obj = target;
					for (int i = 0; i < path.Length - 1; i++)
					{
						if (i == path.Length - 2 && path[i + 1].Equals("Strings", StringComparison.OrdinalIgnoreCase)) break;
						obj = Member(obj, path[i], p.Line).Get(obj) ?? throw Error(p.Line, p.Name + " is not set");
					}
					if (p.Value is List<Item>)
					{
						var coll = Member(obj, path[path.Length - 1], p.Line).Get(obj);
						var add = coll.GetType().GetMethod("Add", Type.EmptyTypes) ?? throw Error(p.Line, p.Name + " has no Add()");
						foreach (var item in (List<Item>)p.Value) Apply(add.Invoke(coll, null), item.Props);
					}
					else if (path.Length > 1 && path[path.Length - 1].Equals("Strings", StringComparison.OrdinalIgnoreCase))
					{
						var strings = Member(obj, path[path.Length - 2], p.Line).Get(obj) as TStrings ?? throw Error(p.Line, p.Name + " is no string list");
						strings.Clear();
						foreach (var s in (List<object>)p.Value) strings.Add(Convert.ToString(s));
					}
					else Set(obj, Member(obj, path[path.Length - 1], p.Line), p);
				}
			}

			class Slot
			{
				public PropertyInfo Property; public FieldInfo Field;
				public Type Type { get { return Property?.PropertyType ?? Field.FieldType; } }
				public object Get(object o) { return Property != null ? Property.GetValue(o) : Field.GetValue(o); }
				public void Set(object o, object v) { if (Property != null) Property.SetValue(o, v); else Field.SetValue(o, v); }
			}

			Slot Member(object obj, string name, int at)
			{
				for (var t = obj.GetType(); t != null; t = t.BaseType)
				{
					const BindingFlags f = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.IgnoreCase;
					var p = t.GetProperty(name, f);
					if (p != null && p.GetIndexParameters().Length == 0) return new Slot { Property = p };
					var fi = t.GetField(name, f);
					if (fi != null) return new Slot { Field = fi };
				}
				throw Error(at, "no property " + name + " in " + obj.GetType().Name);
			}

			void Set(object obj, Slot slot, Prop p)
			{
				var type = slot.Type;
				var ident = p.Value as Ident;
				if (typeof(Delegate).IsAssignableFrom(type))
				{
					if (ident == null) throw Error(p.Line, p.Name + " needs a handler name");
					events.Add(() => slot.Set(obj, Delegate.CreateDelegate(type, root, ident.Name, true, false)
						?? throw Error(p.Line, "no handler " + ident.Name + " in " + root.GetType().Name + " fitting " + p.Name)));
				}
				else if (ident != null && type.IsClass && type != typeof(string))
					references.Add(() => Reference(ident.Name, p.Line, c =>
					{
						if (!type.IsInstanceOfType(c)) throw Error(p.Line, ident.Name + " is no " + type.Name + " for " + p.Name);
						slot.Set(obj, c);
					}));
				else slot.Set(obj, Value(p.Value, type, p));
			}

			void Reference(string name, int at, Action<TComponent> assign)
			{
				int dot = name.IndexOf('.');
				string module = dot < 0 ? root.Name : name.Substring(0, dot), part = name.Substring(dot + 1);
				Action<TComponent> resolve = r =>
				{
					var c = r.Name != null && r.Name.Equals(part, StringComparison.OrdinalIgnoreCase) ? r : r.FindComponent(part);
					assign(c ?? throw Error(at, "no component " + name));
				};
				var found = FindRoot(module);
				if (found != null) { resolve(found); return; }
				List<Action<TComponent>> list;
				if (!pending.TryGetValue(module, out list)) pending[module] = list = new List<Action<TComponent>>();
				list.Add(resolve);
			}

			object Value(object v, Type type, Prop p)
			{
				var ident = v as Ident;
				if (type.IsEnum)
				{
					if (ident != null) return Enum.Parse(type, ident.Name);
					if (v is SetValue) return Enum.ToObject(type, ((SetValue)v).Names.Aggregate(0L, (a, n) => a | Convert.ToInt64(Enum.Parse(type, n))));
					if (v is long) return Enum.ToObject(type, v);
				}
				else if (ident != null && (type == typeof(bool) || type == typeof(object)))
				{
					if (ident.Name.Equals("True", StringComparison.OrdinalIgnoreCase)) return true;
					if (ident.Name.Equals("False", StringComparison.OrdinalIgnoreCase)) return false;
				}
				else if (type == typeof(char) && v is string && ((string)v).Length == 1) return ((string)v)[0];
				else if (type == typeof(TDateTime) && (v is double || v is long)) return new TDateTime(Convert.ToDouble(v));
				else if (type == typeof(object) && !(v is SetValue || v is IList)) return v;
				else if ((v is string || v is long || v is double) && (type == typeof(string) || type.IsPrimitive))
					return Convert.ChangeType(v, type, System.Globalization.CultureInfo.InvariantCulture);
				throw Error(p.Line, "cannot set " + p.Name + " (" + type.Name + ") to that value");
			}

			// ---- parsing ----

			void Skip()
			{
				while (pos < text.Length && char.IsWhiteSpace(text[pos])) { if (text[pos] == '\n') line++; pos++; }
			}

			char Peek() { Skip(); return pos < text.Length ? text[pos] : '\0'; }

			string Word()
			{
				Skip();
				int start = pos;
				while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '.')) pos++;
				if (pos == start) throw Error(line, "name expected");
				return text.Substring(start, pos - start);
			}

			void Expect(char c)
			{
				if (Peek() != c) throw Error(line, "'" + c + "' expected");
				pos++;
			}

			Node ParseObject()
			{
				var keyword = Word().ToLowerInvariant();
				if (keyword != "object" && keyword != "inherited" && keyword != "inline") throw Error(line, "object expected");
				var node = new Node { Line = line, Name = Word() };
				if (Peek() == ':') { pos++; node.Type = Word(); } else { node.Type = node.Name; node.Name = ""; }
				if (Peek() == '[') { while (text[pos] != ']') pos++; pos++; }
				while (true)
				{
					Skip();
					int save = pos, saveLine = line;
					var word = Word();
					var lower = word.ToLowerInvariant();
					if (lower == "end") return node;
					if (lower == "object" || lower == "inherited" || lower == "inline") { pos = save; line = saveLine; node.Children.Add(ParseObject()); continue; }
					int at = line;
					Expect('=');
					node.Props.Add(new Prop { Name = word, Value = ParseValue(), Line = at });
				}
			}

			object ParseValue()
			{
				char c = Peek();
				if (c == '\'' || c == '#')
				{
					var sb = new StringBuilder();
					// Parts touching each other ('a'#13'b') or joined by + make one string; a blank ends it.
					while (true)
					{
						c = pos < text.Length ? text[pos] : '\0';
						if (c != '\'' && c != '#' && Peek() == '+') { pos++; c = Peek(); }
						if (c == '\'')
						{
							pos++;
							while (true)
							{
								if (pos >= text.Length) throw Error(line, "unterminated string");
								if (text[pos] == '\'') { if (pos + 1 < text.Length && text[pos + 1] == '\'') { sb.Append('\''); pos += 2; continue; } pos++; break; }
								sb.Append(text[pos++]);
							}
						}
						else if (c == '#')
						{
							pos++;
							int start = pos;
							while (pos < text.Length && char.IsDigit(text[pos])) pos++;
							sb.Append((char)int.Parse(text.Substring(start, pos - start)));
						}
						else return sb.ToString();
					}
				}
				if (c == '-' || char.IsDigit(c) || c == '$')
				{
					int start = pos++;
					if (c == '$')
					{
						while (pos < text.Length && Uri.IsHexDigit(text[pos])) pos++;
						return Convert.ToInt64(text.Substring(start + 1, pos - start - 1), 16);
					}
					while (pos < text.Length && (char.IsDigit(text[pos]) || ".eE".IndexOf(text[pos]) >= 0 || (text[pos] == '-' || text[pos] == '+') && "eE".IndexOf(text[pos - 1]) >= 0)) pos++;
					var s = text.Substring(start, pos - start);
					if (s.IndexOfAny(new[] { '.', 'e', 'E' }) < 0) return long.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
					return double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
				}
				if (c == '[')
				{
					pos++;
					var set = new SetValue();
					while (Peek() != ']') { set.Names.Add(Word()); if (Peek() == ',') pos++; }
					pos++;
					return set;
				}
				if (c == '(')
				{
					pos++;
					var list = new List<object>();
					while (Peek() != ')') list.Add(ParseValue());
					pos++;
					return list;
				}
				if (c == '<')
				{
					pos++;
					var items = new List<Item>();
					while (Peek() != '>')
					{
						if (!Word().Equals("item", StringComparison.OrdinalIgnoreCase)) throw Error(line, "item expected");
						var item = new Item();
						string w;
						while (!(w = Word()).Equals("end", StringComparison.OrdinalIgnoreCase))
						{
							int at = line;
							Expect('=');
							item.Props.Add(new Prop { Name = w, Value = ParseValue(), Line = at });
						}
						items.Add(item);
					}
					pos++;
					return items;
				}
				if (c == '{')
				{
					while (text[pos] != '}') { if (text[pos] == '\n') line++; pos++; }
					pos++;
					return new Binary();
				}
				return new Ident { Name = Word() };
			}
		}
	}
}
