/*
 * Hands out the first inactive copy in creation order or, when every copy is active, instantiates,
 * deactivates and keeps a new one, so an object is reused once it is deactivated.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewObjectPoolerScript : MonoBehaviour
{
    public GameObject pooledObject;

    private List<GameObject> pooledObjects = new List<GameObject>();

    public GameObject GetPooledObject()
    {
        foreach (var obj in pooledObjects)
        {
            if (!obj.activeSelf)
                return obj;
        }

        var newObj = Instantiate(pooledObject);
        newObj.SetActive(false);
        pooledObjects.Add(newObj);
        return newObj;
    }
}
