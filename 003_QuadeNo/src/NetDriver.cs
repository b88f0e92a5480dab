/*
 * Persistent driver that pumps CSocket from Unity's frame loop and registers a log callback.
 */
using UnityEngine;
using System.Net.Sockets;
using protocol;
using data;

public class NetDriver : MonoBehaviour
{
    private static NetDriver instance = null;

    public static NetDriver Instance()
    {
        if (null == instance)
        {
            GameObject go = new GameObject("NetDriver");
            instance = go.AddComponent<NetDriver>() as NetDriver;
            DontDestroyOnLoad(go);
        }
        return instance;
    }
    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(transform.gameObject);
        Application.RegisterLogCallback(HandleLog);
    }

    void HandleLog(string logString, string stackTrace, LogType type)
    {
        Debug.LogError("logString: " + logString + "\nstackTrace: " + stackTrace);
    }
    // Update is called once per frame
    private float m_fElapes = 0f;
    void Update()
    {
       m_fElapes += Time.deltaTime;
        // Example: with 0.02 s frames the counter reaches 0.06 on the third frame, Run is called
        // and the counter resets to 0, dropping the leftover time.
        if (m_fElapes> 0.05f)
        {
        CSocket.Instance.Run();
            m_fElapes = 0f;
        }
    }
}
