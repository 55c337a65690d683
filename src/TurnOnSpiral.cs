/*
 * Builds a square spiral of prefab copies once at startup and shows them one by one whenever the
 * component is enabled. PreSpawnSpiral places SpawnNumber inactive copies under SpawnParent in the
 * local XZ plane, and after each placement IncrementPosition moves the next position one step and
 * turns clockwise (+Z, +X, -Z, -X) when the current leg is full. Each enable hides every copy,
 * then a coroutine reactivates them in spawn order, waiting delay seconds between them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TurnOnSpiral : MonoBehaviour
{
    public static TurnOnSpiral Instance;

    [Header("General Variables")] public GameObject SpawnParent;

    public List<GameObject> SpawnObjectList = new List<GameObject>();

    public GameObject SpawnPrefab;


    /// <summary>
    /// Direction of the leg being laid; up is +Z and right is +X in SpawnParent's local space.
    /// </summary>
    private enum currentDirection
    {
        up,
        right,
        down,
        left
    }

    private int howManyToPrespawn;
    /// <summary>
    /// A leg in a direction ends when its count reaches that direction's value plus 2; each value
    /// then grows by 2, so the legs lengthen as the spiral widens.
    /// </summary>
    private float up;
    private float right;

    private currentDirection direction = currentDirection.up;
    private float down = 1;
    private float left = 1;

    public float minimumDistace = 10;

    public int SpawnNumber = 1;


    /// <summary>
    /// Copies placed on the current leg, counting the corner it started from; reset to 1 at each
    /// turn.
    /// </summary>
    private float currentSpawnCount = 0;

    private float startX = 0;
    /// <summary>
    /// Written to local Z, not Y.
    /// </summary>
    private float startY = 0;

    public float delay = 0f;


    /// <summary>
    /// Awake runs before the first OnEnable, so the list is full before it is hidden and revealed.
    /// </summary>
    private void Awake()
    {
        PreSpawnSpiral();
    }


    private void OnEnable()
    {
        HideEverything();
        StartCoroutine(ShowAllStickers());
    }

    private void OnDisable()
    {
        // Stops the reveal, so each re-enable restarts it from the first copy.
        StopAllCoroutines();
    }

    private void HideEverything()
    {
        foreach (var item in SpawnObjectList)
        {
            Debug.Log("Hide!!");
            item.SetActive(false);
        }
    }

    public void DoAction()
    {
        HideEverything();
    }

    IEnumerator ShowAllStickers()
    {
        foreach (var item in SpawnObjectList)
        {
            item.SetActive(true);

            yield return new WaitForSeconds(delay);
        }
    }

    private void PreSpawnSpiral()
    {
        for (var i = 0; i < SpawnNumber; i++)
        {
            var x = Instantiate(SpawnPrefab, Vector3.zero, Quaternion.identity);
            x.transform.SetParent(SpawnParent.transform);
            x.transform.localPosition = new Vector3(startX, 0, startY);
            x.SetActive(false);
            x.name = $"Spawn_{i + 1}";
            SpawnObjectList.Add(x);
            currentSpawnCount++;
            // With minimumDistace 10, positions run (0,0), (0,10), (10,10), (10,0), (10,-10),
            // (0,-10), (-10,-10), (-10,0).
            IncrementPosition(currentSpawnCount);
        }
    }

    private void IncrementPosition(float spawnCount)
    {
        switch (direction)
        {
            case currentDirection.up:
                // The turn steps into the new direction instead, so the next copy is the new leg's
                // first.
                if (spawnCount == up + 2)
                {
                    currentSpawnCount = 1;
                    startX += minimumDistace;
                    direction = currentDirection.right;
                    up += 2;
                }
                else
                {
                    startY += minimumDistace;
                }

                break;
            case currentDirection.right:
                if (spawnCount == right + 2)
                {
                    currentSpawnCount = 1;
                    startY -= minimumDistace;
                    direction = currentDirection.down;
                    right += 2;
                }
                else
                {
                    startX += minimumDistace;
                }

                break;
            case currentDirection.down:
                if (spawnCount == down + 2)
                {
                    currentSpawnCount = 1;
                    startX -= minimumDistace;
                    direction = currentDirection.left;
                    down += 2;
                }
                else
                {
                    startY -= minimumDistace;
                }

                break;
            case currentDirection.left:
                if (spawnCount == left + 2)
                {
                    currentSpawnCount = 1;
                    startY += minimumDistace;
                    direction = currentDirection.up;
                    left += 2;
                }
                else
                {
                    startX -= minimumDistace;
                }

                break;
        }
    }
}
