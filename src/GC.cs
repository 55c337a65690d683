/*
 * Publishes the last-awakened GC statically and holds the sound-spawned event.
 */
using UnityEngine;
using UnityEngine.Events;

public class GC : MonoBehaviour
{
    public static GC instance;

    public UnityEvent OnSoundSpawned = new UnityEvent();

    private void Awake()
    {
        instance = this;
    }
}
