/*
 * Keeps a table of file names to MD5 strings, seeded from the serialized list in Awake and
 * updatable at run time through AddMD5.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class ConfigDataMD5Set
{
    [SerializeField] public string fileName = string.Empty;
    [SerializeField] public string md5 = string.Empty;
}

public class ConfigDataMD5 : MonoBehaviour
{
    [SerializeField] public List<ConfigDataMD5Set> allData = new List<ConfigDataMD5Set>();

    private Dictionary<string, string> allMD5Dict = new Dictionary<string, string>();
    void Awake()
    {
        for (int i = 0; i < allData.Count; ++i)
        {
            // If a file name is listed twice, the later entry's hash wins.
            allMD5Dict[allData[i].fileName] = allData[i].md5;
        }
    }

    public string GetMD5(string name)
    { 
        if(allMD5Dict.ContainsKey(name))
        {
            return allMD5Dict[name];
        }
        // Unknown names give an empty string rather than null.
        return string.Empty;
    }

    public void AddMD5(string name, string md5)
    {
        // Updates only the dictionary; allData is left unchanged.
        allMD5Dict[name] = md5;
    }
}
