/*
 * Base class for the per-scene network handlers. Subclasses register a PacketDealer for each
 * message name in AllDealers, and DealPacket routes every received message through PreDealPacket
 * to that dealer and then to the tutorial trigger. SendData wraps CSocket sends and can save the
 * last tutorial request in PlayerPrefs, so ReSendDataInHelp can send it again.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public abstract class INetManager : MonoBehaviour
{
    protected INetManager() { }

    /// <summary>
    /// Shared by every subclass: the login handler stores the session from its login ack, and the
    /// role handler sends it and replaces it on relogin.
    /// </summary>
    public static string m_ReConnectSessionId = string.Empty;
    
    protected delegate void PacketDealer(object GotObj);
	
    protected Hashtable AllDealers = new Hashtable();

    public abstract bool PreDealPacket(string sMsgName, object Data);

    public void DealPacket(string sMsgName, object GotObj)
    {
        // BlockManager is told before the lookup, so even an unregistered message name reaches it.
        BlockManager.Instance().OnNetDataRecv(sMsgName);

        if (!AllDealers.Contains(sMsgName))
        {
            Debug.LogError("MessageId not found: " + sMsgName);
            return;
        }

        if (PreDealPacket(sMsgName, GotObj))
        {
            PacketDealer Dealer = (PacketDealer)AllDealers[sMsgName];
            Dealer(GotObj);
        }

        // The tutorial trigger runs whether or not PreDealPacket let the dealer run, but not for
        // unregistered names, which returned earlier.
        if (HelpManager.Instance() != null && HelpManager.Instance().IsInHelp())
        {
            HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
            cond.condType = HelpStepTriggerConditionType.Cond_ProtoRecv;
            cond.condValue = sMsgName;
            HelpManager.Instance().OnStepTrigger(cond);
        }
    }

    public bool SendData(string sMsgName, System.Object Data, bool save = false)
    {
        // Only one saved request is kept: each save overwrites the HelpSendData key with a
        // one-entry map from message name to data.
        if (save)
        {
            Dictionary<string, System.Object> sendData = new Dictionary<string, object>();
            sendData[sMsgName] = Data;
            string jsonEncodeData = MiniJSON.jsonEncode(sendData);
            PlayerPrefs.SetString("HelpSendData", jsonEncodeData);
        }

        // The wait block for this message is set only while the socket is connected.
        if (CSocket.Instance.IsConnect())
        {
            BlockManager.Instance().BlockNetData(sMsgName);
        }

        return CSocket.Instance.Send(sMsgName, Data);
    }

    public bool SendData<T>(string sMsgName, T Data, bool save = false)
    {
        return SendData(sMsgName, (System.Object)Data, save);
    }

    /// <summary>
    /// 因为无法避免和崩溃冲突，只能每次都Save
    /// </summary>
    public void ReSendDataInHelp()
    {
        if (!HelpManager.Instance().IsInHelp() || HelpManager.Instance().GetNowHelpStep() == null)
        {
            return;
        }

        // only processed protocol receive condition
        if (HelpManager.Instance().GetNowHelpStep().nextStepCond.condType == HelpStepTriggerConditionType.Cond_ProtoRecv)
        {
            string jsonDecodeData = PlayerPrefs.GetString("HelpSendData");
            if (string.IsNullOrEmpty(jsonDecodeData))
            {
                return;
            }

            try
            {
                Dictionary<string, System.Object> sendData = (Dictionary<string, System.Object>)MiniJSON.jsonDecode(jsonDecodeData);
                foreach (string msgName in sendData.Keys)
                {
                    SendData(msgName, sendData[msgName], true);
                }
            }
            catch (System.Exception ex)
            {
                Debug.LogError("Json decode error. String: " + jsonDecodeData + ". Exception: " + ex);
            }
        }
    }

    public abstract void OnConnect();
    public abstract void OnDisconnect();
    public abstract void OnError(int errorCode);
}
