/*
 * Runs the pre- and post-build hooks against one shared AOT config and changes its settings
 * between calls. Generation must be skipped when there is no platform list, when the target is not
 * listed, or when automation is off. Otherwise one library must survive a post-build step that is
 * not asked to delete, and a deleting post-build step must remove the folder along with its .meta.
 */
using System.Collections.Generic;
using System.IO;
using Sirenix.Serialization;
using Sirenix.Serialization.Internal;
using Sirenix.Utilities;
using UnityEditor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BuildHookTests
{
    [Fact]
    public void LibraryIsMadeOnlyForAListedTargetAndDeletedAfterTheBuildWhenAsked()
    {
        // The config is a process-wide singleton and paths resolve against the current directory,
        // which is why test parallelization is disabled for the assembly.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        var config = GlobalConfig<AOTGenerationConfig>.Instance;
        var folder = config.AOTFolderPath.TrimEnd('/');
        var pre = new PreBuildAOTAutomation();
        var post = new PostBuildAOTAutomation();
        config.AutomateBeforeBuilds = true;
        config.AutomateForPlatforms = null;
        pre.OnPreprocessBuild(BuildTarget.iOS, "");
        config.AutomateForPlatforms = new List<BuildTarget> { BuildTarget.iOS };
        pre.OnPreprocessBuild(BuildTarget.Android, "");
        config.AutomateBeforeBuilds = false;
        pre.OnPreprocessBuild(BuildTarget.iOS, "");
        Assert.False(Directory.Exists(folder));

        config.AutomateBeforeBuilds = true;
        config.DeleteDllAfterBuilds = false;
        pre.OnPreprocessBuild(BuildTarget.iOS, "");
        post.OnPostprocessBuild(BuildTarget.iOS, "");
        Assert.Single(Directory.GetFiles(folder, "*.dll"));

        config.DeleteDllAfterBuilds = true;
        post.OnPostprocessBuild(BuildTarget.iOS, "");
        Assert.False(Directory.Exists(folder));
        Assert.False(File.Exists(folder + ".meta"));
    }
}
