// Stand-in for the resource table aapt builds: the app's Resource class ids and its Resources/ folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content.Res
{
    static class AppResources
    {
        static Type resourceClass;
        static Dictionary<int, (string type, string name)> entries;
        static Dictionary<string, string> strings;

        public static string Directory => Path.Combine(AppContext.BaseDirectory, "Resources");

        // The class named by the app's [assembly: ResourceDesigner(..., IsApplication = true)].
        static Type ResourceClass => resourceClass ??= AppDomain.CurrentDomain.GetAssemblies()
            .Select(a => (assembly: a, designer: a.GetCustomAttribute<ResourceDesignerAttribute>()))
            .Where(x => x.designer != null && x.designer.IsApplication)
            .Select(x => x.assembly.GetType(x.designer.FullName))
            .FirstOrDefault(t => t != null)
            ?? throw new InvalidOperationException("No application Resource class ([assembly: ResourceDesigner(IsApplication = true)]) is loaded.");

        static Dictionary<int, (string type, string name)> Entries => entries ??= ResourceClass.GetNestedTypes()
            .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(int))
                .Select(f => (id: (int)f.GetValue(null), type: t.Name.ToLowerInvariant(), name: f.Name)))
            .GroupBy(e => e.id)
            .ToDictionary(g => g.Key, g => (g.First().type, g.First().name));

        // "paywait_layout" for Resource.Layout.paywait_layout's id
        public static string EntryName(int id) => Entries.TryGetValue(id, out var e) ? e.name : null;

        public static string EntryType(int id) => Entries.TryGetValue(id, out var e) ? e.type : null;

        public static int Identifier(string type, string name) => Entries.FirstOrDefault(e => e.Value.type == type && e.Value.name == name).Key;

        // @string/name from Resources/values/*.xml
        public static string GetString(string name)
        {
            strings ??= System.IO.Directory.GetFiles(Path.Combine(Directory, "values"), "*.xml")
                .SelectMany(f => XDocument.Load(f).Root.Elements("string"))
                .ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
            // A missing name gives null here, whereas Android's getString throws
            // Resources.NotFoundException.
            return strings.TryGetValue(name, out var value) ? value : null;
        }
    }
}
