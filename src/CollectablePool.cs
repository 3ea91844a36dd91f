/*
 * Keeps a fixed set of copies of one prefab, made inactive in Start, and hands them out at random
 * positions. The dictionary maps each copy to whether it is in use. SpawnCollectable picks a
 * random free copy, marks it used, places it and shows it. ReturnCollectable frees the copy and
 * hides it again.
 */
using System.Collections.Generic;
using UnityEngine;

public class CollectablePool : MonoBehaviour
{
    public GameObject objects;

    public int poolSize;

    public Dictionary<GameObject, bool> pool;

    public float minX, maxX, minY, maxY;

    public Transform tempPosition;

    void Start()
    {
        pool = new Dictionary<GameObject, bool>();
        for (int i = 0; i < poolSize; i++)
        {
            GameObject obj = Instantiate(objects);
            obj.SetActive(false);
            pool.Add(obj, false);

        }
    }

    public void SpawnCollectable()
    {
        List<GameObject> pickable = new List<GameObject>();

        foreach (KeyValuePair<GameObject, bool> item in pool)
        {
            if (item.Value == false)
            {
                pickable.Add(item.Key);
            }
        }

        // Integer Random.Range excludes its upper bound, so the index runs from 0 to Count-1. For
        // example, with 3 free copies it is 0, 1 or 2.
        var selectedItem = pickable[Random.Range(0, pickable.Count)];


        pool[selectedItem] = true;

        Vector3 randomPosition = new Vector3(Random.Range(minX,maxX), Random.Range(minY,maxY), 0);
        tempPosition.position = randomPosition;

        selectedItem.transform.position = tempPosition.position;

        selectedItem.SetActive(true);

    }

    public void ReturnCollectable(GameObject item)
    {
        pool[item] = false;
        item.SetActive(false);
    }
}
