/*
 * Builds a spawner lane and a spiral board the way a loaded scene would: each object is wired up
 * while inactive and activated last, so Awake and OnEnable run only once every field they read is
 * set.
 */
using System.Collections.Generic;
using UnityEngine;

// What a scene and the inspector set up; activating the objects sends Awake and OnEnable.
public static class Scene
{
    public static SoundBallSpawner Lane(bool player, params float[] spawnSequenceGap)
    {
        var soundBall = new GameObject("SoundBall");
        // An inactive template makes the pool's copies start inactive too, because Instantiate
        // gives each copy the original's activeSelf.
        soundBall.SetActive(false);
        soundBall.AddComponent<SoundBall>();
        var lane = new GameObject("Lane");
        lane.SetActive(false);
        lane.AddComponent<Line>();
        var spawner = lane.AddComponent<SoundBallSpawner>();
        spawner.pooler = lane.AddComponent<NewObjectPoolerScript>();
        spawner.pooler.pooledObject = soundBall;
        spawner.soundBallParent = new GameObject("SoundBalls").transform;
        spawner.spawnSequenceGap = new List<float>(spawnSequenceGap);
        spawner.player = player;
        lane.SetActive(true);
        return spawner;
    }

    public static TurnOnSpiral Board(int spawnNumber, float delay)
    {
        var board = new GameObject("Board");
        board.SetActive(false);
        var spiral = board.AddComponent<TurnOnSpiral>();
        spiral.SpawnParent = board;
        spiral.SpawnPrefab = new GameObject("Sticker");
        spiral.SpawnNumber = spawnNumber;
        spiral.delay = delay;
        board.SetActive(true);
        return spiral;
    }
}
