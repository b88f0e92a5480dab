using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using protocol;

/// <summary>
/// This class is for pass data between different scenes or different UI prefabs.
/// </summary>
public class StoredData
{
    /// <summary>
    /// Lazily created on first use and kept for the whole run, so values outlive scene changes.
    /// </summary>
    private static StoredData instance = null;

    /// <summary>
    /// Stores the key value to be shared with other UI prefabs.
    /// </summary>
    private Hashtable keyValues = new Hashtable();

    /// <summary>
    /// Instance of this object
    /// </summary>
    /// <returns></returns>
    public static StoredData Instance()
    {
        if (instance == null)
        {
            instance = new StoredData();
        }
        return instance;
    }
    public string SessionId {
        get;
        set;
    }

    public uint RoleId {
        get;
        set;
    }

    /// <summary>
    /// Stores the key value.
    /// If same key exits, just overwirte the old one,
    /// Otherwirse add it to the hash table.
    /// </summary>
    /// <param name="key">key.</param>
    /// <param name="val">Value.</param>
    public void StoreKeyValue(string key, string val)
    {
        if (keyValues.Contains(key))
        {
            keyValues[key] = val;
        }
        else
        {
            // Both stores share one table, so a string and an object under the same key overwrite
            // each other.
            keyValues.Add(key, val);
        }
    }

    /// <summary>
    /// Gets the value by key.
    /// </summary>
    /// <returns>The value by key.</returns>
    /// <param name="key">Key.</param>
    public string GetValueByKey(string key)
    {
        if (keyValues.Contains(key))
        {
            // A value stored as an object that is not a string comes back as null here, not as an
            // empty string.
            return keyValues[key] as string;
        }
        else
            return string.Empty;
    }



    public void StoreKeyObjValue(string key, object val)
    {
        if (keyValues.Contains(key))
        {
            keyValues[key] = val;
        }
        else
        {
            keyValues.Add(key, val);
        }
    }

    public object GetObjValueByKey(string key)
    {
        if (keyValues.Contains(key))
        {
            return keyValues[key];
        }
        else
            return null;
    }

    public uint NowServerId {
        get;
        set;
    }

    public List<PBLoginRoleListItemTransfer> RoleList {
        get;
        set;
    }
}
