// Stand-in for the game server's activities: the feast's timed reward, the anecdote sign-in and online reward, the blood fight's buffs, and the items that the mysterious store gives (the PvP is in GameService.Pvp).
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// the role's anecdote sign-in state
		private readonly PBConsecrate consecrate = NewConsecrate();
		// the blood fight's buffs chosen in the run
		private readonly PBBloodFightBuffInfos bloodFightBuffs = new PBBloodFightBuffInfos();

		private static uint ActivityClock()
		{
			return (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		private static PBConsecrate NewConsecrate()
		{
			PBConsecrate c = new PBConsecrate();
			c.consecrate_tmpl_id = 1;
			c.sign_tmpl_index = 1;
			return c;
		}

		private void FillRole_Activities(PBRole role)
		{
			role.consecrate = consecrate;
		}

		// the feast: the meal of that kind is taken now
		private IEnumerable<object> Answer_CGGetTimingRewardReq(CGGetTimingRewardReq req)
		{
			yield return AckOf("protocol.CGGetTimingRewardReq", req);
			GCTimingRewardChangeNft ntf = new GCTimingRewardChangeNft();
			ntf.infos = new PBTimingRewardInfo();
			PBSingleTimingRewardInfo info = new PBSingleTimingRewardInfo();
			info.type = req.type;
			info.last_reward_timestamp = ActivityClock();
			ntf.infos.infos.Add(info);
			yield return ntf;
		}

		// the anecdote read today: one more day of reading
		private IEnumerable<object> Answer_CGSignInReq(CGSignInReq req)
		{
			GCSignInAck ack = (GCSignInAck)AckOf("protocol.CGSignInReq", req);
			consecrate.consecrate_days++;
			consecrate.last_consecrate_time = ActivityClock();
			ack.consecrate = consecrate;
			yield return ack;
		}

		// the online reward after reading: its cooldown starts again, with the next reward index
		private IEnumerable<object> Answer_CGOnlineRewardReq(CGOnlineRewardReq req)
		{
			GCOnlineRewardAck ack = (GCOnlineRewardAck)AckOf("protocol.CGOnlineRewardReq", req);
			consecrate.last_sign_reward_time = ActivityClock();
			consecrate.sign_tmpl_index++;
			ack.consecrate = consecrate;
			yield return ack;
		}

		// a buff of the three offered (ids 1-3 of the buff table) is taken
		private IEnumerable<object> Answer_CGBloodFightChooseBuffReq(CGBloodFightChooseBuffReq req)
		{
			GCBloodFightChooseBuffAck ack = (GCBloodFightChooseBuffAck)AckOf("protocol.CGBloodFightChooseBuffReq", req);
			ack.chosen_buff = req.index + 1;
			yield return ack;
			GCBloodFightBuffInfosChangeNtf ntf = new GCBloodFightBuffInfosChangeNtf();
			bloodFightBuffs.buffs.Add(ack.chosen_buff);
			ntf.infos = bloodFightBuffs;
			yield return ntf;
		}

		// the item the mysterious store's goods give (a template of item.txt)
		private const uint NPC_SHOP_ITEM = 1001;

		private static GCBagsAddTemplateItemNtf ItemGiven(uint templateId, uint num)
		{
			GCBagsAddTemplateItemNtf ntf = new GCBagsAddTemplateItemNtf();
			ntf.template_id = templateId;
			ntf.num = num;
			return ntf;
		}

		private IEnumerable<object> Answer_CGBuyNpcShopReq(CGBuyNpcShopReq req)
		{
			yield return AckOf("protocol.CGBuyNpcShopReq", req);
			yield return ItemGiven(NPC_SHOP_ITEM, req.num);
		}
	}
}
