/*
 * Builds a set of inactive copies of pooledObject at start and hands out inactive ones on request,
 * adding new copies when all are in use and willGrow is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ObjectPoolerScript : MonoBehaviour {
    public static ObjectPoolerScript current;
    public GameObject pooledObject;
    public int pooledAmount = 20;
    public bool willGrow = true;
    public String id;

    List<GameObject> pooledObjects;

    void Awake() {
        // If a scene has several poolers, current points only to the last one that woke.
        current = this;
    }

    // Use this for initialization
    void Start () {
        pooledObjects = new List<GameObject>();

        for (int i = 0; i < pooledAmount; i++) {
            GameObject obj = (GameObject)Instantiate(pooledObject);
            // Needs an object named Holder in the scene; copies added later by GetPooledObject are
            // not moved there.
            obj.transform.position = GameObject.Find("Holder").transform.position;
            obj.SetActive(false);
            pooledObjects.Add(obj);
        }
    }

    public GameObject GetPooledObject() {
        for (int i = 0; i < pooledObjects.Count; i++) {
            // Returns the first inactive copy without activating it.
            if (!pooledObjects[i].activeInHierarchy) {
                return pooledObjects[i];
            }
        }

        if (willGrow) {
            GameObject obj = (GameObject)Instantiate(pooledObject);
            pooledObjects.Add(obj);
            return obj;
        }

        return null;
    }
}
