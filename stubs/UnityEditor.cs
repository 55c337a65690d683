// Stand-in for Unity's editor, not the editor: what this project's build hooks use.
using System;
using System.IO;

namespace UnityEditor
{
    public enum BuildTarget { StandaloneWindows64, Android, iOS }

    public static class AssetDatabase
    {
        // Imports what is new under Assets/: writes the .meta kept beside each new file and folder.
        public static void Refresh()
        {
            foreach (var path in Directory.GetFileSystemEntries("Assets", "*", SearchOption.AllDirectories))
                if (!path.EndsWith(".meta") && !File.Exists(path + ".meta"))
                    File.WriteAllText(path + ".meta", $"guid: {Guid.NewGuid():N}\n");
        }
    }
}

namespace UnityEditor.Build
{
    public interface IPreprocessBuild { int callbackOrder { get; } void OnPreprocessBuild(BuildTarget target, string path); }

    public interface IPostprocessBuild { int callbackOrder { get; } void OnPostprocessBuild(BuildTarget target, string path); }
}
