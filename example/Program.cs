// Plays the Unity editor's part in a temporary folder.
using System;
using System.Collections.Generic;
using System.IO;
using Sirenix.Serialization;
using Sirenix.Serialization.Internal;
using Sirenix.Utilities;
using UnityEditor;
using UnityEngine;

// Every relative path below, including the AOT folder and the Assets tree that the asset refresh
// walks, resolves under a new temporary folder, so a run starts with none of another run's files.
Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
// The object is already active when GC is added, so its Awake runs at once and GC.instance is set
// before the lane spawns anything; the listener prints the simulated clock.
new GameObject("GC").AddComponent<GC>().OnSoundSpawned.AddListener(() => Console.WriteLine($"OnSoundSpawned at {Time.time}s"));
var spawner = Scene.Lane(true, 0.5f, 1f, 1.5f);
var spiral = Scene.Board(9, 0.5f);
spawner.StartCoroutine(spawner.StartSpawning());
spawner.GenerateSoundBall();
Time.Advance(4);
foreach (var ball in spawner.ballList)
    Console.WriteLine($"Ball tagged {ball.gameObject.tag}");
foreach (var sticker in spiral.SpawnObjectList)
    Console.WriteLine($"{sticker.name} at {sticker.transform.localPosition} shown: {sticker.activeSelf}");
spiral.DoAction();
Console.WriteLine($"After DoAction all hidden: {spiral.SpawnObjectList.TrueForAll(s => !s.activeSelf)}");

var config = GlobalConfig<AOTGenerationConfig>.Instance;
config.AutomateBeforeBuilds = config.DeleteDllAfterBuilds = true;
config.AutomateForPlatforms = new List<BuildTarget> { BuildTarget.Android };
// Trimming the slash lets folder + ".meta" name the file kept beside the folder; the two files
// counted inside it are the library and its own .meta.
var folder = config.AOTFolderPath.TrimEnd('/');
new PreBuildAOTAutomation().OnPreprocessBuild(BuildTarget.Android, "Build");
Console.WriteLine($"AOT library and .meta made: {Directory.GetFiles(folder).Length == 2}, {File.Exists(folder + ".meta")}");
new PostBuildAOTAutomation().OnPostprocessBuild(BuildTarget.Android, "Build");
Console.WriteLine($"Left after the build: {Directory.Exists(folder)}, {File.Exists(folder + ".meta")}");
