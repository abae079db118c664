using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the UI prefabs by their UINotes names under one UI root and keeps each loaded one by
/// name, the latest when a name is loaded again.
/// </summary>
public class GUIManager : Singleton<GUIManager>
{
    public enum GUITYPE
    {
        Prefab
    }

    private GameObject root = new GameObject("Canvas");
    private Dictionary<string, GameObject> guis = new Dictionary<string, GameObject>();

    public GameObject LoadGUI(GUITYPE type, string name)
    {
        GameObject go = Object.Instantiate(Resources.Load<GameObject>(type + "/" + name), root.transform);
        go.name = name;
        guis[name] = go;
        return go;
    }

    /// <summary>
    /// 取得已加载的界面，没有则为 null
    /// </summary>
    public GameObject GetGo(string name)
    {
        GameObject go;
        guis.TryGetValue(name, out go);
        return go;
    }

    public void UnLoadGUI(string name)
    {
        GameObject go = GetGo(name);
        if (go != null)
        {
            Object.Destroy(go);
        }
        guis.Remove(name);
    }
}
