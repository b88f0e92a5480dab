// Stand-in for the game server's town, mail, login notice and game-setting answers (jobs B and I).
using System.Collections.Generic;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// another role walking in the town (one of the roles of GameService.SocialAndShop), and where it
		// stands (fixed point, scaled by 10000)
		public const uint TOWN_ROLE_ID = 2;
		public const int TOWN_ROLE_X = -15000;
		public const int TOWN_ROLE_Y = 22500;

		// the mail gift the role holds until it is taken
		public const uint MAIL_GIFT_ID = 7001;
		private readonly List<uint> mailGiftIds = new List<uint> { MAIL_GIFT_ID };

		// the game settings the client saves here, by id
		private readonly Dictionary<uint, PBGameSetting> gameSettings = new Dictionary<uint, PBGameSetting>();

		private void FillRole_TownAndSettings(PBRole role)
		{
			role.game_setting = new PBGameSettings();
			lock (gameSettings)
			{
				role.game_setting.settings.AddRange(gameSettings.Values);
			}
			role.mail_gifts = new PBMailGifts();
			lock (mailGiftIds)
			{
				foreach (uint id in mailGiftIds)
				{
					PBMailGift gift = new PBMailGift();
					gift.id = id;
					gift.name = "mail." + id;
					gift.content = "mail." + id + ".content";
					gift.reward = new PBLootReward();
					role.mail_gifts.gifts.Add(gift);
				}
			}
		}

		// the roles in the town: the one other role and its position
		private IEnumerable<object> Answer_CGGetMapRolesCoordinateReq(CGGetMapRolesCoordinateReq req)
		{
			GCSyncChangeMapCoordinateNtf ntf = new GCSyncChangeMapCoordinateNtf();
			PBSyncChangeMapCoordinate pos = new PBSyncChangeMapCoordinate();
			pos.role_id = TOWN_ROLE_ID;
			pos.map_id = 1;
			pos.x = unchecked((uint)TOWN_ROLE_X);
			pos.y = unchecked((uint)TOWN_ROLE_Y);
			ntf.info.Add(pos);
			yield return ntf;
		}

		// taking a mail's gift: once; a gift already taken (or never sent) is refused
		private IEnumerable<object> Answer_CGGetMailGiftReq(CGGetMailGiftReq req)
		{
			GCGetMailGiftAck ack = (GCGetMailGiftAck)AckOf("protocol.CGGetMailGiftReq", req);
			lock (mailGiftIds)
			{
				ack.err_code = mailGiftIds.Remove(req.id) ? ERR_OK : ERR_FAILED;
			}
			yield return ack;
		}

		// the activities on the login notice
		private IEnumerable<object> Answer_CGRunActivityReq(CGRunActivityReq req)
		{
			GCRunActivityAck ack = (GCRunActivityAck)AckOf("protocol.CGRunActivityReq", req);
			PBRunActivityUnit unit = new PBRunActivityUnit();
			unit.activity_type = 1;
			unit.title = "notice.7001";
			ack.activities.Add(unit);
			yield return ack;
		}

		// a game setting is kept: the ack, then the change notice the client stores it from
		private IEnumerable<object> Answer_CGSetGameSettingReq(CGSetGameSettingReq req)
		{
			yield return AckOf("protocol.CGSetGameSettingReq", req);
			PBGameSetting setting = new PBGameSetting();
			setting.id = req.id;
			setting.int_val = req.int_val;
			setting.str_val = req.str_val;
			lock (gameSettings)
			{
				gameSettings[req.id] = setting;
			}
			GCGameSettingChangeNtf ntf = new GCGameSettingChangeNtf();
			ntf.id = req.id;
			ntf.int_val = req.int_val;
			ntf.str_val = req.str_val;
			yield return ntf;
		}

		// a game setting is dropped: the ack, then the delete notice
		private IEnumerable<object> Answer_CGDelGameSettingReq(CGDelGameSettingReq req)
		{
			yield return AckOf("protocol.CGDelGameSettingReq", req);
			lock (gameSettings)
			{
				gameSettings.Remove(req.id);
			}
			GCDelGameSettingNtf ntf = new GCDelGameSettingNtf();
			ntf.id = req.id;
			yield return ntf;
		}
	}
}
