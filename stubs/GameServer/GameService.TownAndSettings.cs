// Stand-in for the game server's town, mail, login notice and game-setting answers (jobs B and I): where each role
// in the town stands, told to the other clients there as it moves and leaves; the mail whose gifts give loot; the
// activities the login notice lists; the game settings kept for the client.
using System.Collections.Generic;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// the town's map id, and where the other players known here (GameService.SocialAndShop's) stand
		// in it (fixed point, scaled by 10000, as the client sends its own moves)
		public const uint TOWN_MAP = 1;
		public const uint TOWN_ROLE_ID = 2;
		public static readonly Dictionary<uint, int[]> TownSpots = new Dictionary<uint, int[]>
		{
			{ TOWN_ROLE_ID, new[] { -15000, 22500 } },
			{ 3, new[] { 60000, -45000 } },
		};

		// each client's role in the town, where it last moved to
		private readonly Dictionary<Session, PBSyncChangeMapCoordinate> inTown = new Dictionary<Session, PBSyncChangeMapCoordinate>();

		// the mail the role holds until its gift is taken: id → name, text and the loot row its gift gives
		public const uint MAIL_GIFT_ID = 7001;
		private class Mail
		{
			public string name;
			public string content;
			public uint loot;
		}
		private readonly SortedDictionary<uint, Mail> mails = new SortedDictionary<uint, Mail>
		{
			{ MAIL_GIFT_ID, new Mail { name = "Welcome", content = "Coins and a stamina pill for the road.", loot = 1 } },
			{ 7002, new Mail { name = "Server opening", content = "Gold and supplies to celebrate.", loot = 2 } },
			{ 7003, new Mail { name = "The world channel", content = "Speakers to be heard by everyone.", loot = 7003 } },
		};

		// the activities running, each with the text the login notice shows for it
		private static readonly PBRunActivityUnit[] activities =
		{
			Activity(EActivityType.ActivityType_Announce, "The inn summons twice as often this week."),
			Activity(EActivityType.ActivityType_Login, "Log in each day for a gift in the mail."),
			Activity(EActivityType.ActivityType_Recharge, "A first recharge doubles its gold."),
		};

		// the game settings the client saves here, by id
		private readonly Dictionary<uint, PBGameSetting> gameSettings = new Dictionary<uint, PBGameSetting>();

		private static PBRunActivityUnit Activity(EActivityType type, string text)
		{
			PBRunActivityUnit unit = new PBRunActivityUnit();
			unit.activity_type = (uint)type;
			unit.title = text;
			return unit;
		}

		private void FillRole_TownAndSettings(PBRole role)
		{
			role.game_setting = new PBGameSettings();
			role.game_setting.settings.AddRange(gameSettings.Values);
			role.mail_gifts = MailGifts();
		}

		private PBMailGifts MailGifts()
		{
			PBMailGifts gifts = new PBMailGifts();
			foreach (KeyValuePair<uint, Mail> mail in mails)
			{
				PBMailGift gift = new PBMailGift();
				gift.id = mail.Key;
				gift.name = mail.Value.name;
				gift.content = mail.Value.content;
				gifts.gifts.Add(gift);
			}
			return gifts;
		}

		// the mail the role holds, as the mail screen asks for it again
		private IEnumerable<object> Answer_CGPeekMailGiftReq(CGPeekMailGiftReq req)
		{
			GCPeekMailGiftAck ack = new GCPeekMailGiftAck();
			ack.gifts = MailGifts();
			yield return ack;
		}

		private static PBSyncChangeMapCoordinate Coordinate(uint roleId, uint x, uint y)
		{
			PBSyncChangeMapCoordinate pos = new PBSyncChangeMapCoordinate();
			pos.role_id = roleId;
			pos.map_id = TOWN_MAP;
			pos.x = x;
			pos.y = y;
			return pos;
		}

		// the other clients in the town are told
		private void TellTown(object ntf)
		{
			foreach (Session other in inTown.Keys)
			{
				if (other != asking)
				{
					other.notify(ntf);
				}
			}
		}

		// the roles in the town and where they stand, the asking client's own aside
		private IEnumerable<object> Answer_CGGetMapRolesCoordinateReq(CGGetMapRolesCoordinateReq req)
		{
			GCSyncChangeMapCoordinateNtf ntf = new GCSyncChangeMapCoordinateNtf();
			foreach (KeyValuePair<uint, int[]> spot in TownSpots)
			{
				ntf.info.Add(Coordinate(spot.Key, unchecked((uint)spot.Value[0]), unchecked((uint)spot.Value[1])));
			}
			foreach (KeyValuePair<Session, PBSyncChangeMapCoordinate> other in inTown)
			{
				if (other.Key != asking)
				{
					ntf.info.Add(other.Value);
				}
			}
			yield return ntf;
		}

		// the role moved: in the town (the map controller names no map) it stands where it moved to and
		// the others there see it; to another map it leaves the town
		private IEnumerable<object> Answer_CGChangeMapReq(CGChangeMapReq req)
		{
			if (req.map != 0 && req.map != TOWN_MAP)
			{
				LeaveTown(asking);
				yield return AckOf("protocol.CGChangeMapReq", req);
				yield break;
			}
			PBSyncChangeMapCoordinate pos = Coordinate(account.RoleId, req.x, req.y);
			inTown[asking] = pos;
			GCSyncChangeMapCoordinateNtf moved = new GCSyncChangeMapCoordinateNtf();
			moved.info.Add(pos);
			TellTown(moved);
			yield return AckOf("protocol.CGChangeMapReq", req);
		}

		// a role hidden while a dungeon's map is open leaves the town; its next move brings it back
		private IEnumerable<object> Answer_CGSetHideStateReq(CGSetHideStateReq req)
		{
			if (req.value != 0)
			{
				LeaveTown(asking);
			}
			yield break;
		}

		// a client that goes, or moves to another map, leaves the town: the others there see it go
		private void LeaveTown(Session session)
		{
			PBSyncChangeMapCoordinate pos;
			if (!inTown.TryGetValue(session, out pos))
			{
				return;
			}
			inTown.Remove(session);
			GCSyncDeleteFromMapNtf ntf = new GCSyncDeleteFromMapNtf();
			PBSyncDeleteFromMap gone = new PBSyncDeleteFromMap();
			gone.role_id = pos.role_id;
			gone.map_id = pos.map_id;
			ntf.info.Add(gone);
			foreach (Session other in inTown.Keys)
			{
				other.notify(ntf);
			}
		}

		// taking a mail's gift: its loot goes to the role (the notices first), then the ack shows it; a
		// mail taken already, or never sent, is refused
		private IEnumerable<object> Answer_CGGetMailGiftReq(CGGetMailGiftReq req)
		{
			GCGetMailGiftAck ack = (GCGetMailGiftAck)AckOf("protocol.CGGetMailGiftReq", req);
			Mail mail;
			List<object> notices = new List<object>();
			if (!mails.TryGetValue(req.id, out mail) || (ack.reward = Loot(mail.loot, notices)) == null)
			{
				ack.err_code = ERR_FAILED;
				ack.reward = new PBLootReward();
				yield return ack;
				yield break;
			}
			mails.Remove(req.id);
			ack.mail_title = mail.name;
			foreach (object ntf in notices)
			{
				yield return ntf;
			}
			yield return ack;
		}

		// the activities on the login notice
		private IEnumerable<object> Answer_CGRunActivityReq(CGRunActivityReq req)
		{
			GCRunActivityAck ack = (GCRunActivityAck)AckOf("protocol.CGRunActivityReq", req);
			ack.activities.AddRange(activities);
			yield return ack;
		}

		// the info of the activity asked; none for one that is not running
		private IEnumerable<object> Answer_CGGetActivityInfoReq(CGGetActivityInfoReq req)
		{
			GCGetActivityInfoAck ack = new GCGetActivityInfoAck();
			foreach (PBRunActivityUnit unit in activities)
			{
				if (unit.activity_type == req.type && unit.title == req.title)
				{
					ack.info = new PBActivityInfoUnitDB();
				}
			}
			yield return ack;
		}

		// a game setting is kept: the change notice the client stores it from, then the ack
		private IEnumerable<object> Answer_CGSetGameSettingReq(CGSetGameSettingReq req)
		{
			PBGameSetting setting = new PBGameSetting();
			setting.id = req.id;
			setting.int_val = req.int_val;
			setting.str_val = req.str_val;
			gameSettings[req.id] = setting;
			GCGameSettingChangeNtf ntf = new GCGameSettingChangeNtf();
			ntf.id = req.id;
			ntf.int_val = req.int_val;
			ntf.str_val = req.str_val;
			yield return ntf;
			yield return AckOf("protocol.CGSetGameSettingReq", req);
		}

		// a game setting is dropped: the delete notice, then the ack
		private IEnumerable<object> Answer_CGDelGameSettingReq(CGDelGameSettingReq req)
		{
			gameSettings.Remove(req.id);
			GCDelGameSettingNtf ntf = new GCDelGameSettingNtf();
			ntf.id = req.id;
			yield return ntf;
			yield return AckOf("protocol.CGDelGameSettingReq", req);
		}
	}
}
