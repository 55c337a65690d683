/*
 * Turns pooled objects into SoundBalls that are bound to this object's Line and spawner, tracked
 * in ballList and initialised, spawning them on a timed gap sequence. StartSpawning is a coroutine
 * and must run through StartCoroutine.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using UnityEngine;
using Sirenix.OdinInspector;
using UnityEngine.SceneManagement;

public class SoundBallSpawner : MonoBehaviour
{
    public Transform soundBallParent;
    public NewObjectPoolerScript pooler;
    public float boostRate = 0.1f;
    public float dragRate = 0.1f;
    public List<float> spawnSequenceGap = new List<float>();
    public bool player = false;
    [HideInInspector] public List<SoundBall> ballList = new List<SoundBall>();
    /// <summary>
    /// Limits the immediate spawn to the first StartSpawning run, so restarts only follow the gaps.
    /// </summary>
    private bool firstSpawn = true;
    public float ballDefaultSpd;
    public float maxSpd;
    SoundBall ball;

    Line line;

    private void Awake()
    {
        // Line comes from this same GameObject; each spawned ball gets this reference.
        line = GetComponent<Line>();
    }

    [PropertyTooltip("Generate SoundBall")]
    [Button(ButtonSizes.Small)]
    public void GenerateSoundBall()
    {
        GameObject obj = pooler.GetPooledObject();
        ball = obj.GetComponent<SoundBall>();
        if (!player)
        {
            obj.tag = "DIE";
        }
        else
        {
            obj.tag = "Untagged";
            GC.instance.OnSoundSpawned.Invoke();
        }
        // Both references are set before Init runs.
        ball.line = line;
        ball.spawner = this;
        ballList.Add(ball);
        ball.Init();
    }

    public IEnumerator StartSpawning()
    {
        if (firstSpawn)
        {
            GenerateSoundBall();
            firstSpawn = false;
        }

        for (int i = 0; i < spawnSequenceGap.Count; i++)
        {
            // Gaps wait one after another: with gaps 1 and 2, balls appear at 1 s and 3 s after
            // the first ball.
            yield return new WaitForSeconds(spawnSequenceGap[i]);
            GenerateSoundBall();
        }
        // Non-player spawners loop a non-empty sequence forever. Player spawners run it only once.
        if (!player && spawnSequenceGap.Count > 0)
            StartCoroutine(StartSpawning());

    }
}
