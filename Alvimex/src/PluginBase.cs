/*
 * Base for plugin classes tagged with a CustomizeKeyAttribute, giving each instance its key and
 * name from that attribute and a main form found by reflection. Static helpers load the running
 * executable's assembly, list the attributes declared on its types, and fetch or build the plugin
 * whose attribute key matches a requested key. Lookup failures are logged, and the helpers return
 * an empty list or null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alvimex.Comm;

public abstract class PluginBase : IFormHost, AppConfig2
{
    private readonly string key;
    private readonly string name;

    public abstract bool TryOpenForm(PassageSession session);

    /// <summary>
    /// Reads the attribute from the concrete subclass, inherited ones included; without it,
    /// attribute is null and construction throws. Options are synced only after key and name are
    /// set.
    /// </summary>
    public PluginBase()
    {
        Customize.CustomizeKeyAttribute attribute = GetType().GetCustomAttribute(typeof(Customize.CustomizeKeyAttribute)) as Customize.CustomizeKeyAttribute;
        key = attribute.Key;
        name = attribute.Name;
        OptionExtensions.SyncOptions(this);
    }

    /// <summary>
    /// Returns only the file name, so File.Exists and LoadFrom in the helpers resolve it against
    /// the current directory.
    /// </summary>
    public static string GetExecutableName()
    {
        return Path.GetFileName(Application.ExecutablePath);
    }

    public string GetKey()
    {
        return key;
    }

    public string GetName()
    {
        return name;
    }

    /// <summary>
    /// Searches the plugin's own assembly and namespace for Form types. None gives null, one is
    /// created with its parameterless constructor, and more than one throws with the plugin name in
    /// the message. Each get builds a new form.
    /// </summary>
    public virtual Form MainForm
    {
        get
        {
            Form form = null;
            string ownNamespace = GetType().Namespace;
            IEnumerable<Type> formTypes = Assembly.GetAssembly(GetType()).GetTypes()
                .Where(t => t.Namespace == ownNamespace && typeof(Form).IsAssignableFrom(t));
            if (formTypes != null && formTypes.Count() > 0)
            {
                if (formTypes.Count() == 1)
                {
                    form = Activator.CreateInstance(formTypes.FirstOrDefault()) as Form;
                }
                else
                {
                    throw new Exception(GetName() + IntegrityChecker.auu(1244144749));
                }
            }
            return form;
        }
    }

    /// <summary>
    /// An absent file gives an empty list; a load or reflection error is logged, and the attributes
    /// gathered so far are returned.
    /// </summary>
    public static IEnumerable<Customize.CustomizeKeyAttribute> GetAllAttributes()
    {
        List<Customize.CustomizeKeyAttribute> attributes = new List<Customize.CustomizeKeyAttribute>();
        try
        {
            if (File.Exists(GetExecutableName()))
            {
                Assembly assembly = Assembly.LoadFrom(GetExecutableName());
                foreach (Type type in assembly.GetTypes())
                {
                    // inherit is false, so only attributes declared on the type itself count and
                    // untagged subclasses of a tagged type are skipped.
                    Customize.CustomizeKeyAttribute attribute = type.GetCustomAttribute(typeof(Customize.CustomizeKeyAttribute), false) as Customize.CustomizeKeyAttribute;
                    if (attribute != null)
                    {
                        attributes.Add(attribute);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error(IntegrityChecker.auu(1244144754) + ex.Message);
        }
        return attributes;
    }

    /// <summary>
    /// A blank key returns null without loading anything. For the first type whose own attribute
    /// key matches, it tries in order a public static property, field, then method of that type,
    /// and finally creates an instance, allowing a non-public constructor.
    /// </summary>
    public static PluginBase LoadByKey(string key)
    {
        PluginBase plugin = null;
        if (!string.IsNullOrWhiteSpace(key))
        {
            try
            {
                if (File.Exists(GetExecutableName()))
                {
                    Assembly assembly = Assembly.LoadFrom(GetExecutableName());
                    foreach (Type candidateType in assembly.GetTypes())
                    {
                        Customize.CustomizeKeyAttribute attribute = candidateType.GetCustomAttribute(typeof(Customize.CustomizeKeyAttribute), false) as Customize.CustomizeKeyAttribute;
                        if (attribute?.Key == key)
                        {
                            PropertyInfo property = candidateType.GetProperties(BindingFlags.Static | BindingFlags.Public)
                                .FirstOrDefault(p => p.PropertyType == candidateType);
                            // A getter that yields null, or a value that is not a PluginBase,
                            // falls through to the next source.
                            plugin = property?.GetGetMethod().Invoke(null, null) as PluginBase;
                            if (plugin == null)
                            {
                                FieldInfo field = candidateType.GetFields(BindingFlags.Static | BindingFlags.Public)
                                    .FirstOrDefault(f => f.FieldType == candidateType);
                                plugin = (field != null ? field.GetValue(null) : null) as PluginBase;
                            }
                            if (plugin == null)
                            {
                                MethodInfo method = candidateType.GetMethods(BindingFlags.Static | BindingFlags.Public)
                                    .FirstOrDefault(m => m.ReturnType == candidateType);
                                // The method is invoked with no arguments, so a match that needs
                                // parameters throws and is logged.
                                plugin = method?.Invoke(null, null) as PluginBase;
                            }
                            if (plugin == null)
                            {
                                plugin = Activator.CreateInstance(candidateType, true) as PluginBase;
                            }
                            // The search stops here, so later types with the same key are never
                            // tried.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure path leaves plugin null, so the caller gets null after the log
                // entry.
                LogHelper.Error(IntegrityChecker.auu(1244144657) + key + IntegrityChecker.auu(1244144676) + ex.Message);
            }
        }
        return plugin;
    }
}
