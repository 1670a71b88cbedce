// Stand-in for the controller's module runtime: NVRAM memory. The fields of a module's SplusNVRAM
// structure are kept per instance name in MODULE_ROOT/nvram_memory/<instance>.json, so they survive
// a restart. Not the real runtime.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace Crestron.Logos.SplusObjects
{
    public abstract partial class SplusObject
    {
        string savedNvram;

        string NvramFile { get { return Path.Combine(ControllerPath.Root, "nvram_memory", InstanceName + ".json"); } }

        FieldInfo[] NvramFields() { return NVRAM.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public); }

        /// <summary>Loads the NVRAM fields kept by the last run, if any; the control program calls it before FunctionMain.</summary>
        public void RestoreNvram()
        {
            if (NVRAM == null || !File.Exists(NvramFile)) return;
            savedNvram = File.ReadAllText(NvramFile);
            using (JsonDocument doc = JsonDocument.Parse(savedNvram))
                foreach (FieldInfo f in NvramFields())
                {
                    JsonElement e;
                    if (!doc.RootElement.TryGetProperty(f.Name, out e)) continue;
                    object cur = f.GetValue(NVRAM);
                    if (cur is CrestronString) ((CrestronString)cur).UpdateValue(e.GetString());
                    else if (cur is Array)
                    {
                        var kept = (Array)JsonSerializer.Deserialize(e.GetRawText(), f.FieldType);
                        Array.Copy(kept, (Array)cur, Math.Min(kept.Length, ((Array)cur).Length));
                    }
                    else f.SetValue(NVRAM, JsonSerializer.Deserialize(e.GetRawText(), f.FieldType));
                }
        }

        /// <summary>Writes the NVRAM fields to the instance's file when they changed since last written.</summary>
        public void SaveNvram()
        {
            if (NVRAM == null) return;
            var values = new SortedDictionary<string, object>();
            foreach (FieldInfo f in NvramFields())
            {
                object v = f.GetValue(NVRAM);
                values[f.Name] = v is CrestronString ? v.ToString() : v;
            }
            string text = JsonSerializer.Serialize(values);
            if (values.Count == 0 || text == savedNvram) return;
            Directory.CreateDirectory(Path.GetDirectoryName(NvramFile));
            File.WriteAllText(NvramFile + ".tmp", text);
            File.Move(NvramFile + ".tmp", NvramFile, true);
            savedNvram = text;
        }
    }
}
