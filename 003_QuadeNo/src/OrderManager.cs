using System.Collections.Generic;
using protocol;

/// <summary>
/// Follows the recharge orders made on a payment platform: asks the game server whether an order
/// was paid, then for its result, and forgets the order once the result came.
/// </summary>
public class OrderManager
{
    private static OrderManager instance;

    public static OrderManager Instance()
    {
        if (instance == null)
        {
            instance = new OrderManager();
        }

        return instance;
    }

    private List<string> pendingOrders = new List<string>();

    /// <summary>
    /// Asks whether an order was paid; an app store order sends its receipt along.
    /// </summary>
    public void SendStatusCheckReq(string billno, string receipt)
    {
        if (!pendingOrders.Contains(billno))
        {
            pendingOrders.Add(billno);
        }

        if (!string.IsNullOrEmpty(receipt))
        {
            CGGetAppStoreBillStatusReq req = new CGGetAppStoreBillStatusReq();
            req.billno = billno;
            req.receipt = receipt;
            GSNetManager.Instance.SendData("protocol.CGGetAppStoreBillStatusReq", req);
        }
        else
        {
            CGGetOtherBillStatusReq req = new CGGetOtherBillStatusReq();
            req.billno = billno;
            GSNetManager.Instance.SendData("protocol.CGGetOtherBillStatusReq", req);
        }
    }

    /// <summary>
    /// The order's status is known: asks for its result.
    /// </summary>
    public void OnRecvStatusAck(string billno)
    {
        CGGetRechargeResultReq req = new CGGetRechargeResultReq();
        req.billno = billno;
        GSNetManager.Instance.SendData("protocol.CGGetRechargeResultReq", req);
    }

    public void OnRecvOrderAck(string billno)
    {
        pendingOrders.Remove(billno);
    }
}
