namespace Sirenix.Serialization.Internal
{
    using System.IO;
    using Sirenix.Utilities;
    using UnityEditor;
    using UnityEditor.Build;

    /// <summary>
    /// Initiates the AOT generation process before a build, but only if the option is turned on.
    /// </summary>
    public class PreBuildAOTAutomation : IPreprocessBuild
    {
        /// <summary>
        /// A callback order of -1000 runs this before build hooks with higher order values, so the
        /// library exists before they run.
        /// </summary>
        public int callbackOrder { get { return -1000; } }

        public void OnPreprocessBuild(BuildTarget target, string path)
        {
            // The pre-build and post-build conditions are identical, so cleanup only happens for
            // builds that generated files.
            if (GlobalConfig<AOTGenerationConfig>.Instance.AutomateBeforeBuilds && GlobalConfig<AOTGenerationConfig>.Instance.AutomateForPlatforms != null && GlobalConfig<AOTGenerationConfig>.Instance.AutomateForPlatforms.Contains(target))
            {
                GlobalConfig<AOTGenerationConfig>.Instance.ScanProject();
                GlobalConfig<AOTGenerationConfig>.Instance.GenerateDLL();
            }
        }
    }

    /// <summary>
    /// Deletes the generated AOT files after a build, but only if the options are turned on.
    /// </summary>
    public class PostBuildAOTAutomation : IPostprocessBuild
    {
        public int callbackOrder { get { return -1000; } }

        public void OnPostprocessBuild(BuildTarget target, string path)
        {
            if (GlobalConfig<AOTGenerationConfig>.Instance.AutomateBeforeBuilds && GlobalConfig<AOTGenerationConfig>.Instance.AutomateForPlatforms != null && GlobalConfig<AOTGenerationConfig>.Instance.AutomateForPlatforms.Contains(target))
            {
                if (GlobalConfig<AOTGenerationConfig>.Instance.DeleteDllAfterBuilds == true)
                {
                    Directory.Delete(GlobalConfig<AOTGenerationConfig>.Instance.AOTFolderPath, true);

                    // Unity stores the folder's .meta file beside the folder rather than inside
                    // it, so the recursive delete above leaves it behind. Trimming a trailing
                    // slash makes "Assets/Foo/" become "Assets/Foo.meta".
                    string metaFile = GlobalConfig<AOTGenerationConfig>.Instance.AOTFolderPath.TrimEnd('/', '\\') + ".meta";
                    File.Delete(metaFile);

                    // Without a refresh the asset database would still list the deleted library
                    // until the next import.
                    AssetDatabase.Refresh();
                }
            }
        }
    }
}
