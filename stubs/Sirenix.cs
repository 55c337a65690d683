// Stand-in for the Odin Inspector library, not the library: what this project calls. The AOT
// library that it generates only names the scanned types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEditor;
using UnityEngine;

namespace Sirenix.OdinInspector
{
    public enum ButtonSizes { Small }

    public class ButtonAttribute : Attribute { public ButtonAttribute(ButtonSizes size) { } }

    public class PropertyTooltipAttribute : Attribute { public PropertyTooltipAttribute(string tooltip) { } }
}

namespace Sirenix.Utilities
{
    public class GlobalConfig<T> where T : GlobalConfig<T>, new()
    {
        public static T Instance { get; } = new T();
    }
}

namespace Sirenix.Serialization
{
    public class AOTGenerationConfig : Sirenix.Utilities.GlobalConfig<AOTGenerationConfig>
    {
        public bool AutomateBeforeBuilds;
        public List<BuildTarget> AutomateForPlatforms;
        public bool DeleteDllAfterBuilds;
        public string AOTFolderPath = "Assets/Plugins/AOT/";
        List<Type> supportedTypes = new();

        // Collects the types that the library must support: the project's MonoBehaviours.
        public void ScanProject() => supportedTypes = GetType().Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))).ToList();

        public void GenerateDLL()
        {
            Directory.CreateDirectory(AOTFolderPath);
            File.WriteAllLines(AOTFolderPath + "AOTGenerated.dll", supportedTypes.Select(t => t.FullName));
            AssetDatabase.Refresh();
        }
    }
}
