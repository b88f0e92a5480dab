/*
 * Handles server replies for recharge orders, activities, CD-key gifts, the slave feature and
 * refining, and runs reconnection for the game-scene connection. Each handler casts the boxed
 * message to its protocol type. When err_code is nonzero it shows the error through
 * ErrorCodeController and stops; otherwise it stores data on shared singletons such as HeroData or
 * OrderManager and passes it to whichever panel instance currently exists. The connection
 * callbacks share the manualReconnect and trySelfReconnect flags: the first drop after a
 * successful connect retries silently once, and later drops show dialogs that let the player retry
 * or leave.
 */
using UnityEngine;
using protocol;
using data;

public partial class GSNetManager : INetManager
{
    /// <summary>
    /// Set true by ManualReconnect and false by SelfReconnect, so OnDisconnect can tell whether the
    /// attempt that just failed was one the player asked for.
    /// </summary>
    private bool manualReconnect;
    /// <summary>
    /// Armed by each successful OnConnect and cleared by the first disconnect after it, which
    /// allows one automatic retry per connection.
    /// </summary>
    private bool trySelfReconnect;

    #region Net Recv
    // recharge bill no ack
    private void _ProcessGCGetRechargeBillnoAck(object obj)
    {
        GCGetRechargeBillnoAck Data = (GCGetRechargeBillnoAck)obj;

        if (Data.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(Data.err_code);
            return;
        }

        if (RechargeController.Instance != null)
        {
            // The whole boxed message is passed on, not the cast Data, and the step is skipped
            // while RechargeController.Instance is null.
            RechargeController.Instance.OnRecvGCRechargeBillnoAck(obj);
        }
    }

    // other bill status ack
    private void _ProcessGCGetOtherBillStatusAck(object obj)
    {
        GCGetOtherBillStatusAck Data = (GCGetOtherBillStatusAck)obj;
        if (Data.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(Data.err_code);
            Debug.LogError("Status ack error, orderId: " + Data.billno);
            return;
        }

        if (OrderManager.Instance() != null)
        {
            Debug.Log("Recv Status billno is :" + Data.billno);
            OrderManager.Instance().OnRecvStatusAck(Data.billno);
        }
    }

    // recharge result
    private void _ProccessGCGetRechargeResultAck(object obj)
    {
        GCGetRechargeResultAck Data = (GCGetRechargeResultAck)obj;
        if (Data.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(Data.err_code);
            Debug.LogError("Status ack error, orderId: " + Data.billno);
            return;
        }

        if (OrderManager.Instance() != null)
        {
            // The order is reported before the gold notice. The notice appears only when the ack
            // carries more than 0 gold, so a successful ack with 0 gold updates the order
            // silently.
            OrderManager.Instance().OnRecvOrderAck(Data.billno);
        }
        // show notice
        if (Data.gold > 0)
        {
            GameSceneController.Instance.ShowNotice(LanguageManager.Instance.GetTextByIdWithArgs("store.charge.gotGold", new object[] { Data.gold }), 26);
        }
    }

    // activity notification
    private void _ProcessGCRunActivityAck(object obj)
    {
        GCRunActivityAck Data = (GCRunActivityAck)obj;
        if (LoginNoticePanel.Instance != null)
        {
            LoginNoticePanel.Instance.OnRecvGCRunActivityAck(Data);
        }
    }

    // get activity info
    private void _ProcessGCGetActivityInfoAck(object obj)
    {
        GCGetActivityInfoAck Data = (GCGetActivityInfoAck)obj;
        if (LoginNoticePanel.Instance != null)
        {
            LoginNoticePanel.Instance.OnRecvGCGetActivityInfoAck(Data);
        }
    }

    // receive ack from server after requesting cd key gift
    private void _ProccessGCGetCdKeyGiftAck(object obj)
    {
        GCGetCdKeyGiftAck Data = (GCGetCdKeyGiftAck)obj;
        if (Data.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(Data.err_code);
            return;
        }

        if (CD_KeyModal.Instance != null)
        {
            // The modal is told of success only when it exists, but the rewards are shown either
            // way.
            CD_KeyModal.Instance.OnGetSuccess();
        }

        GameSceneController.Instance.ShowRewards(Data.reward);
    }


    // req slave list
    public void SendCGRefreshSlaverListReq()
    {
        CGRefreshSlaverListReq req = new CGRefreshSlaverListReq();
        SendData("protocol.CGRefreshSlaverListReq", req);
    }
    // slave data
    private void _ProccessGCSlaveDataNtf(object obj)
    {
        GCSlaveDataNtf ack = (GCSlaveDataNtf)obj;
        // The stored slave data is replaced as a whole before any panel refreshes, so each panel
        // reads the new copy from HeroData.
        HeroData.Instance.mSlaveData = ack.data;

        // update ui
        if (SlaverPanel.Instance != null)
        {
            SlaverPanel.Instance.InitPanel();
        }
        if (SlaverMineList.Instance != null)
        {
            SlaverMineList.Instance.OnRecvNewData();
        }
        if (SlaverMyInfo.Instance != null)
        {
            SlaverMyInfo.Instance.RefreshInfo();
        }
    }
    // new slaver message
    private void _ProccessGCSlaveMsgNtf(object obj)
    {
        GCSlaveMsgNtf ack = (GCSlaveMsgNtf)obj;
        // Messages are appended through HeroData instead of replacing the list, and only the info
        // panel's message list is redrawn.
        HeroData.Instance.AddSlaverMsg(ack.msg);

        if (SlaverMyInfo.Instance != null)
        {
            SlaverMyInfo.Instance.RefreshMsgList();
        }
    }
    // new message flags
    private void _ProccessGCSlaveNewMsgNtf(object obj)
    {
        GCSlaveNewMsgNtf ack = (GCSlaveNewMsgNtf)obj;
    }
    // result of get slaver request
    private void _ProccessGCGetSlaverAck(object obj)
    {
        GCGetSlaverAck ack = (GCGetSlaverAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (SlaverFreeList.Instance != null)
        {
            SlaverFreeList.Instance.OnRecvGetSlaverResult(ack.result);
        }
    }
    // result of refresh slaver list
    private void _ProccessGCRefreshSlaverListAck(object obj)
    {
        GCRefreshSlaverListAck ack = (GCRefreshSlaverListAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // The free list has priority. The mine list receives the ids only when no free-list panel
        // exists, and neither is told when both are absent.
        if (SlaverFreeList.Instance != null)
        {
            SlaverFreeList.Instance.OnRecvNewSlaverList(ack.role_id);
        }
        else if (SlaverMineList.Instance != null)
        {
            SlaverMineList.Instance.OnRecvFreeSlaverList(ack.role_id);
        }
    }
    // result of release slaver request
    private void _ProccessGCReleaseSlaverAck(object obj)
    {
        GCReleaseSlaverAck ack = (GCReleaseSlaverAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }
        // no need to handle release result
    }
    // result of flog
    private void _ProccessGCFlogAck(object obj)
    {
        GCFlogAck ack = (GCFlogAck)obj;
        if (ack.err_code != 0)
        {
            // Error code 1 is not shown as an error: it is reported to the mine list as a failed
            // flog, the same call a success makes with true. Any other nonzero code shows the
            // error popup and the mine list hears nothing.
            if (ack.err_code == 1)
            {
                if (SlaverMineList.Instance != null)
                {
                    SlaverMineList.Instance.OnFlogSuccess(false);
                }
            }
            else
            {
                ErrorCodeController.Instance.ShowError(ack.err_code);
            }
            return;
        }

        if (SlaverMineList.Instance != null)
        {
            SlaverMineList.Instance.OnFlogSuccess(true);
        }
    }
    // result of collect
    private void _ProccessGCCollectAck(object obj)
    {
        GCCollectAck ack = (GCCollectAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (SlaverMineList.Instance != null)
        {
            SlaverMineList.Instance.OnGetSuccess(ack.loot);
        }
    }
    // result of gainst
    private void _ProccessGCGainstAck(object obj)
    {
        GCGainstAck ack = (GCGainstAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        if (SlaverMyInfo.Instance != null)
        {
            SlaverMyInfo.Instance.OnRecvGainstResult(ack.result, ack.loot);
        }
    }

    // result of refine start
    private void _ProccessGCLianHuaAck(object obj)
    {
        GCLianHuaAck ack = (GCLianHuaAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
            return;
        }

        // show reward
        GameSceneController.Instance.ShowRewards(ack.oLootReward);

        // Rewards are shown before the refine view is told, and they are shown even when no refine
        // view exists.
        if (Refine.Instance != null)
        {
            Refine.Instance.OnRefineSuccess();
        }
    }
    #endregion

    #region State Changed
    /// <summary>
    /// Unblocks input, sends the relogin request, then hides the loading screen. Re-arming
    /// trySelfReconnect here gives the next drop its silent retry again.
    /// </summary>
    public override void OnConnect()
    {
        BlockManager.Instance().Unblock();
        SendCGReloginReq();
        BlockManager.Instance().HideLoading();

        trySelfReconnect = true;
    }
    public override void OnDisconnect()
    {
        // A disconnect reported while the socket says it is connected is ignored, and nowState is
        // left unchanged.
        if (CSocket.Instance.IsConnect())
        {
            Debug.Log("Has connected yet.");
            return;
        }

        // Example: the connection drops, SelfReconnect runs and the flag is cleared. If
        // OnDisconnect comes again before any OnConnect, the one-button dialog appears and its
        // button runs ManualReconnect. If OnDisconnect follows that too, manualReconnect is true
        // and the OK/Cancel dialog appears.
        if (trySelfReconnect)
        {
            SelfReconnect();
            trySelfReconnect = false;
        }
        else
        {
            if (manualReconnect == false)
            {
                Debug.LogWarning("Show reconnect failed dialog with ONE button!");
                // The dialog gets this GameObject's name and the callback method name as strings,
                // so renaming ManualReconnect or ManualSelect also means changing these arguments.
                NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("static.reconnectFail.title"), LanguageManager.Instance.GetTextById("static.reconnectFail.netNotGood"), NativeInterface.DIALOG_TYPE_OK, gameObject.name, "ManualReconnect", string.Empty, string.Empty);
            }
            else
            {
                Debug.LogWarning("Show reconnect failed dialog with TWO button!");
                NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("static.reconnectFail.title"), LanguageManager.Instance.GetTextById("static.reconnectFail.netNotGoodAgain"), NativeInterface.DIALOG_TYPE_OK_CANCEL, gameObject.name, "ManualSelect", NativeInterface.BTN_OK, NativeInterface.BTN_CANCEL);
            }
        }

        nowState = GSState.GSState_Disconnect;
    }

    private void SelfReconnect()
    {
        // Clearing manualReconnect marks the coming attempt as automatic, so if it fails the
        // player first sees the one-button dialog.
        manualReconnect = false;

        // The blocking overlay stays up until OnConnect unblocks it.
        BlockManager.Instance().Block(LanguageManager.Instance.GetTextById("static.reconnect"), false);
        CSocket.Instance.Reconnect();
    }

    private void ManualReconnect()
    {
        manualReconnect = true;

        BlockManager.Instance().Block(LanguageManager.Instance.GetTextById("static.reconnect"), false);
        CSocket.Instance.Reconnect();
    }

    /// <summary>
    /// Receives the button constant from the two-button dialog. OK retries manually again, Cancel
    /// goes to ConfirmLoadLoginScene, and any other string does nothing.
    /// </summary>
    private void ManualSelect(string msg)
    {
        if (msg == NativeInterface.BTN_OK)
        {
            ManualReconnect();
        }
        else if (msg == NativeInterface.BTN_CANCEL)
        {
            ConfirmLoadLoginScene();
        }
    }

    public override void OnError(int errorCode)
    {
        Debug.LogError("Error occurred: " + errorCode);
    }
    #endregion
}
