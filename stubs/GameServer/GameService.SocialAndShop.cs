// Stand-in for the game server's social, chat, shop, gift, daily-target and CD-key services: the other players the role meets, its friends and enemies, the store (store.txt) and the gift packs (gift.txt), and the notices that follow each request.
using System;
using System.Collections.Generic;
using data;
using protocol;

namespace LocalServer
{
	public partial class GameService
	{
		// the other players known here: role id → nick
		private static readonly Dictionary<uint, string> otherNicks = new Dictionary<uint, string>
		{
			{ 2, "Wanderer" },
			{ 3, "Follower" },
			{ 4, "Raider" },
			{ 5, "Bandit" },
		};

		// what each of them shows of itself: its job and gender (a row of role.txt), its level, the
		// warriors that fight beside its hero, and its signature
		private class OtherPlayer
		{
			public uint job;
			public uint gender;
			public uint level;
			public uint[] fighters;
			public string signature;
		}
		private static readonly Dictionary<uint, OtherPlayer> others = new Dictionary<uint, OtherPlayer>
		{
			{ 2, new OtherPlayer { job = 1, gender = 1, level = 12, fighters = new uint[0], signature = "Always on the road." } },
			{ 3, new OtherPlayer { job = 2, gender = 2, level = 8, fighters = new uint[0], signature = string.Empty } },
			{ 4, new OtherPlayer { job = 3, gender = 1, level = 15, fighters = new uint[] { 1003, 1004 }, signature = "Mine is mine." } },
			{ 5, new OtherPlayer { job = 1, gender = 1, level = 5, fighters = new uint[0], signature = string.Empty } },
		};
		// the hero every player leads
		private const uint OTHER_HERO = 1001;

		// the role's friends: those it respects, its fans (player 3 follows it) and its enemies (player 4 robbed it)
		private readonly List<uint> respects = new List<uint>();
		private readonly List<uint> fans = new List<uint> { 3 };
		private readonly List<PBEnemyInfo> enemies = new List<PBEnemyInfo> { Enemy(4, false) };

		// what was said to the role while it was offline: player 2's private line, and the system's
		// word that player 3 follows it, that player 5 robbed it and that player 4's rob beat its
		// defence (system messages' kinds, as the client's MessageData.SubType numbers them: a
		// friend's, a robbery, a rob's report with its counter-attack; the report's text is the
		// client's format for the robber's nick)
		public const uint SYS_FRIEND = 2;
		public const uint SYS_ROB = 3;
		public const uint SYS_ROB_DEFENCE_LOST = 7;
		private readonly List<GCRecvMessageNtf> mailbox = new List<GCRecvMessageNtf>
		{
			Message(EMessageType.PRIVATE, 0, 2, "hello", 1),
			Message(EMessageType.Email_Recive, SYS_FRIEND, 3, "Follower follows you now.", 2),
			Message(EMessageType.Email_Recive, SYS_ROB, 5, "Bandit robbed you on the road.", 3),
			Message(EMessageType.Email_Recive, SYS_ROB_DEFENCE_LOST, 4, "{0} beat your defence and robbed you.", 4),
		};

		// the number of the last line said here
		private uint messageSeq = 4;

		// the role's signature: its text, and its voice file on the voice centre with the voice's seconds
		private string textSignature = string.Empty;
		private string voiceSignature = string.Empty;
		private uint voiceSeconds;

		// today's daily targets by type: type 1 (3 times) done, type 12 not yet
		private readonly Dictionary<uint, PBDailyTargetUnit> dailyTargets = new Dictionary<uint, PBDailyTargetUnit> { { 1, DailyTarget(1, 3) }, { 12, DailyTarget(12, 0) } };

		// the gift packs bought (gift.txt); packs of type 2 are bought again and again
		private readonly List<uint> boughtGifts = new List<uint>();
		public const uint GIFT_TYPE_AGAIN = 2;

		// the one CD-key issued, good once, and the loot row it gives
		private readonly Dictionary<string, uint> cdKeys = new Dictionary<string, uint> { { "LOCAL-GIFT-1", 2131 } };

		// times each quick-buy was made today (by kind, and by stage for the kinds that buy a stage's kills); the daily
		// var that counts each other kind (EFastBuyType), and the timed var that a stamina or energy buy raises
		private readonly Dictionary<string, uint> fastBuys = new Dictionary<string, uint>();
		private static readonly Dictionary<uint, ERoleDailyVars> fastBuyCounts = new Dictionary<uint, ERoleDailyVars>
		{
			{ 1, ERoleDailyVars.ERDV_OnlineForcedanCount }, { 2, ERoleDailyVars.ERDV_AoeDrugCount }, { 3, ERoleDailyVars.ERDV_ArenaForcedanCount },
			{ 5, ERoleDailyVars.ERDV_DungeonForcedanCount }, { 7, ERoleDailyVars.ERDV_KingMatchForcedanCount },
		};
		private static readonly Dictionary<uint, ERoleTimedRecoverVars> fastBuyRaises = new Dictionary<uint, ERoleTimedRecoverVars>
		{
			{ 1, ERoleTimedRecoverVars.RV_TIMED_ActionForce }, { 2, ERoleTimedRecoverVars.RV_TIMED_AuthenticAir },
		};
		// the stage kills bought today: stage → kills
		private readonly Dictionary<uint, uint> boughtKills = new Dictionary<uint, uint>();
		// the stamina pill the role holds two of (a recovery item: item.txt type 105 whose sub-table row is in recover.txt)
		public const uint STAMINA_PILL = 5006;

		private void FillRole_SocialAndShop(PBRole role)
		{
			role.friends = new PBFriends();
			role.friends.respects.AddRange(respects);
			role.friends.fans.AddRange(fans);
			role.friends.enemies.AddRange(enemies);
			role.dailytarget_infos = new PBDailyTargetInfos();
			role.dailytarget_infos.units.AddRange(dailyTargets.Values);
			role.properties.str_vars.Add(StrVar(ERoleStringVars.RV_STR_TextSignature, textSignature));
			role.properties.str_vars.Add(StrVar(ERoleStringVars.RV_STR_VoiceSignature, voiceSignature));
			role.properties.int_vars.Add(IntVar(ERoleIntVars.ERIV_VoiceTime, voiceSeconds));
			MakeWarriors();
			role.properties.int_vars.Add(IntVar(ERoleIntVars.ERIV_TITLE_ID, TitleOf(GetProp(hero.base_warrior, EWarriorIntProps.EWIP_LEVEL))));
		}

		// the title of a level: the title.txt row of the highest level (condition type 1) reached, 0 for none
		private static uint TitleOf(uint level)
		{
			uint title = 0;
			uint best = 0;
			foreach (Dictionary<string, string> row in Tables.Rows("title"))
			{
				uint need = Tables.U(row, "条件数值");
				if (Tables.U(row, "条件类型") == 1 && need <= level && need >= best)
				{
					best = need;
					title = Tables.U(row, "ID");
				}
			}
			return title;
		}

		private static PBEnemyInfo Enemy(uint roleId, bool locked)
		{
			PBEnemyInfo e = new PBEnemyInfo();
			e.enemy = roleId;
			e.timestamp = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			e.locked = locked;
			return e;
		}

		private static PBDailyTargetUnit DailyTarget(uint type, uint done)
		{
			PBDailyTargetUnit u = new PBDailyTargetUnit();
			u.type = type;
			u.done_times = done;
			return u;
		}

		private static GCRecvMessageNtf Message(EMessageType type, uint subType, uint sender, string text, uint seq)
		{
			GCRecvMessageNtf m = new GCRecvMessageNtf();
			m.type = (uint)type;
			m.sub_type = subType;
			m.sender = sender;
			m.target = type == EMessageType.PRIVATE ? 1u : 0u;
			m.timestamp = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			m.seq = seq;
			m.nick = otherNicks[sender];
			m.message = new PBMessageDB();
			m.message.message = text;
			return m;
		}

		// the messages left for the role since the point the client names
		private IEnumerable<object> Answer_CGLoadOfflineMessageReq(CGLoadOfflineMessageReq req)
		{
			List<object> answers = new List<object>();
			foreach (GCRecvMessageNtf m in mailbox)
			{
				if (m.timestamp > req.timestamp || (m.timestamp == req.timestamp && m.seq > req.seq))
				{
					answers.Add(m);
				}
			}
			return answers;
		}

		// a line the role says. A world line costs the consumption row that server constant 1400 names
		// (the speaker) and goes to every client in the game, the sayer's own too; a private line goes to
		// a player known here (the others have no client here to get it). Refused, nothing taken, when the
		// role lacks the speaker or the target is nobody.
		private IEnumerable<object> Answer_CGSendMessageReq(CGSendMessageReq req)
		{
			GCSendMessageAck ack = new GCSendMessageAck();
			List<object> answers = new List<object>();
			bool world = req.type == (uint)EMessageType.EMESSAGETYPE_WORLD;
			if (world ? !Pay(ServerConstant(1400), 1, answers) : !(req.type == (uint)EMessageType.PRIVATE && otherNicks.ContainsKey(req.target)))
			{
				return Refuse(ack);
			}
			GCRecvMessageNtf line = new GCRecvMessageNtf();
			line.type = req.type;
			line.sender = account.RoleId;
			line.target = req.target;
			line.timestamp = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			line.seq = ++messageSeq;
			line.nick = account.RoleNick;
			line.vip = RoleInt(ERoleIntVars.ERIV_VipLevel);
			line.message = new PBMessageDB();
			line.message.message = req.message;
			line.message.add_info = req.add_info;
			line.message.template_items.AddRange(req.template_item_ids);
			if (world)
			{
				foreach (Session other in sessions)
				{
					if (other != asking && other.roleChosen)
					{
						other.notify(line);
					}
				}
				answers.Add(line);
			}
			answers.Add(ack);
			return answers;
		}

		// following a player: the role respects them from now on (the notice, then the ack that redraws)
		private IEnumerable<object> Answer_CGRespectReq(CGRespectReq req)
		{
			object ack = AckOf("protocol.CGRespectReq", req);
			if (!otherNicks.ContainsKey(req.role_id) || respects.Contains(req.role_id))
			{
				return Refuse(ack);
			}
			respects.Add(req.role_id);
			GCAddRespectNtf ntf = new GCAddRespectNtf();
			ntf.role_id = req.role_id;
			return new[] { ntf, ack };
		}

		private IEnumerable<object> Answer_CGDespiseReq(CGDespiseReq req)
		{
			object ack = AckOf("protocol.CGDespiseReq", req);
			if (!respects.Remove(req.role_id))
			{
				return Refuse(ack);
			}
			GCDelRespectNtf ntf = new GCDelRespectNtf();
			ntf.role_id = req.role_id;
			return new[] { ntf, ack };
		}

		private IEnumerable<object> Answer_CGAddEnemyReq(CGAddEnemyReq req)
		{
			object ack = AckOf("protocol.CGAddEnemyReq", req);
			if (!otherNicks.ContainsKey(req.role_id))
			{
				return Refuse(ack);
			}
			PBEnemyInfo enemy = Enemy(req.role_id, false);
			enemies.RemoveAll(e => e.enemy == req.role_id);
			enemies.Add(enemy);
			GCAddEnemyNtf ntf = new GCAddEnemyNtf();
			ntf.enemy = enemy;
			return new[] { ntf, ack };
		}

		// locking an enemy, or unlocking a locked one
		private IEnumerable<object> Answer_CGLockEnemyReq(CGLockEnemyReq req)
		{
			object ack = AckOf("protocol.CGLockEnemyReq", req);
			PBEnemyInfo enemy = enemies.Find(e => e.enemy == req.role_id);
			if (enemy == null)
			{
				return Refuse(ack);
			}
			enemy.locked = !enemy.locked;
			GCModEnemyNtf ntf = new GCModEnemyNtf();
			ntf.enemy = enemy;
			return new[] { ntf, ack };
		}

		private IEnumerable<object> Answer_CGDelEnemyReq(CGDelEnemyReq req)
		{
			object ack = AckOf("protocol.CGDelEnemyReq", req);
			if (enemies.RemoveAll(e => e.enemy == req.role_id) == 0)
			{
				return Refuse(ack);
			}
			GCDelEnemyNtf ntf = new GCDelEnemyNtf();
			ntf.role_id = req.role_id;
			return new[] { ntf, ack };
		}

		// a player's card: another player's or the role's own; a role not known here does not exist
		private IEnumerable<object> Answer_CGGetRoleBaseInfoReq(CGGetRoleBaseInfoReq req)
		{
			GCGetRoleBaseInfoAck ack = new GCGetRoleBaseInfoAck();
			ack.role_base = BaseInfo(req.role_id);
			return new object[] { ack };
		}

		// What a player's card shows: its nick, job, gender, level, title and hero, and its worth, summed as the
		// client sums a formation's (Card.GetPrice) over the warriors that it fields: the role's hero and fighters,
		// another player's hero and the warriors of its row at its level.
		private PBRoleBaseInfo BaseInfo(uint roleId)
		{
			MakeWarriors();
			PBRoleBaseInfo info = new PBRoleBaseInfo();
			info.role_id = roleId;
			List<PBBaseWarrior> fielded = new List<PBBaseWarrior>();
			OtherPlayer other;
			if (roleId == account.RoleId)
			{
				info.nick = account.RoleNick;
				info.job = account.RoleJob;
				info.gender = account.RoleGender;
				info.level = GetProp(hero.base_warrior, EWarriorIntProps.EWIP_LEVEL);
				info.template_id = hero.base_warrior.template_id;
				fielded.Add(hero.base_warrior);
				foreach (uint card in fightPos.Keys)
				{
					fielded.Add(cards[card].base_warrior);
				}
			}
			else if (others.TryGetValue(roleId, out other))
			{
				info.nick = otherNicks[roleId];
				info.job = other.job;
				info.gender = other.gender;
				info.level = other.level;
				info.template_id = OTHER_HERO;
				fielded.Add(NewWarrior(OTHER_HERO, other.level));
				foreach (uint warrior in other.fighters)
				{
					fielded.Add(NewWarrior(warrior, other.level));
				}
			}
			else
			{
				return info;
			}
			info.existance = true;
			info.icon = string.Empty;
			info.title_id = TitleOf(info.level);
			foreach (PBBaseWarrior w in fielded)
			{
				info.price += GetProp(w, EWarriorIntProps.WARRIOR_INT_PROPERTY_PRICE);
			}
			return info;
		}

		// another player's full info: their properties (the role id among them), their hero at its level
		// with the warriors that fight beside it, and their signature
		private IEnumerable<object> Answer_CGGetRoleInfoReq(CGGetRoleInfoReq req)
		{
			GCGetRoleInfoAck ack = (GCGetRoleInfoAck)AckOf("protocol.CGGetRoleInfoReq", req);
			OtherPlayer other;
			ack.existance = others.TryGetValue(req.role_id, out other);
			if (ack.existance)
			{
				ack.props.Add(IntVar(ERoleIntVars.ERIV_RoleId, req.role_id));
				ack.props.Add(IntVar(ERoleIntVars.ERIV_TITLE_ID, TitleOf(other.level)));
				ack.str_vars.Add(StrVar(ERoleStringVars.RV_STR_TextSignature, other.signature));
				ack.formation.hero = new PBHeroWarriorFormationPosition();
				ack.formation.hero.hero = new PBHeroWarrior();
				ack.formation.hero.hero.base_warrior = NewWarrior(OTHER_HERO, other.level);
				SetProp(ack.formation.hero.hero.base_warrior, EWarriorIntProps.EWIP_Sex, other.gender);
				SetProp(ack.formation.hero.hero.base_warrior, EWarriorIntProps.PROFESSION, other.job);
				for (int i = 0; i < other.fighters.Length; i++)
				{
					PBCardWarriorFormationPosition card = new PBCardWarriorFormationPosition();
					card.card = new PBCardWarrior();
					card.card.base_warrior = NewWarrior(other.fighters[i], other.level);
					card.pos = (uint)i + 1;
					ack.formation.fight_cards.Add(card);
				}
			}
			return new object[] { ack };
		}

		// the role's signature kept (its text, its voice file and length), sent to the role as its
		// properties; the voice file of the signature it replaces goes back to the client
		private IEnumerable<object> Answer_CGChangeSignatureReq(CGChangeSignatureReq req)
		{
			GCChangeSignatureAck ack = (GCChangeSignatureAck)AckOf("protocol.CGChangeSignatureReq", req);
			ack.old_voice_name = voiceSignature;
			textSignature = req.text_signature ?? string.Empty;
			voiceSignature = req.voice_signature ?? string.Empty;
			voiceSeconds = req.voice_signature_length;
			GCSyncPropNtf ntf = new GCSyncPropNtf();
			ntf.props = new PBRolePropertiesTransfer();
			ntf.props.str_vars.Add(StrVar(ERoleStringVars.RV_STR_TextSignature, textSignature));
			ntf.props.str_vars.Add(StrVar(ERoleStringVars.RV_STR_VoiceSignature, voiceSignature));
			ntf.props.int_vars.Add(IntVar(ERoleIntVars.ERIV_VoiceTime, voiceSeconds));
			return new object[] { ntf, ack };
		}

		// the store's goods: the rows of store.txt of type 0
		private IEnumerable<object> Answer_CGGetStoreConfigReq(CGGetStoreConfigReq req)
		{
			GCGetStoreConfigAck ack = new GCGetStoreConfigAck();
			ack.settings = new PBStoreSettiingsDB();
			foreach (Dictionary<string, string> row in Tables.Rows("store"))
			{
				if (Tables.U(row, "商店类型") == 0)
				{
					PBStoreSetting goods = new PBStoreSetting();
					goods.goods_id = Tables.U(row, "ID");
					goods.goods = ItemLoot(Tables.U(row, "物品ID"), Tables.U(row, "数量"));
					goods.cost_type = Tables.U(row, "花费参数");
					goods.money = Tables.U(row, "价格");
					ack.settings.settings.Add(goods);
				}
			}
			return new object[] { ack };
		}

		// goods of the store bought num times, for their price each, into the role's bags
		private IEnumerable<object> Answer_CGBuyReq(CGBuyReq req)
		{
			GCBuyAck ack = new GCBuyAck();
			ack.loot = new PBLootReward();
			Dictionary<string, string> row = Tables.Row("store", req.order_id);
			List<object> answers = new List<object>();
			if (row == null || Tables.U(row, "商店类型") != 0 || req.num == 0
				|| !PayParam((EConsumptionParams)Tables.U(row, "花费参数"), Tables.U(row, "价格") * req.num, answers))
			{
				return Refuse(ack);
			}
			Give(Tables.U(row, "物品ID"), Tables.U(row, "数量") * req.num, ack.loot, answers);
			answers.Add(ack);
			return answers;
		}

		// a gift pack of gift.txt, from its VIP level, once unless of a type bought again: its
		// consumption row paid, its loot given
		private IEnumerable<object> Answer_CGGetGiftReq(CGGetGiftReq req)
		{
			GCGetGiftAck ack = (GCGetGiftAck)AckOf("protocol.CGGetGiftReq", req);
			Dictionary<string, string> gift = Tables.Row("gift", req.id);
			List<object> answers = new List<object>();
			if (gift == null || (Tables.U(gift, "类型") != GIFT_TYPE_AGAIN && boughtGifts.Contains(req.id))
				|| Has(EConsumptionParams.ECP_VIP_LEVEL) < Tables.U(gift, "VIP等级") || !Pay(Tables.U(gift, "消耗ID"), 1, answers))
			{
				return Refuse(ack);
			}
			boughtGifts.Add(req.id);
			ack.loot_reward = Loot(Tables.U(gift, "掉落ID"), answers);
			answers.Add(ack);
			return answers;
		}

		// a quick-buy of a kind (of a stage's kills, the stage named): the row of fastbuy.txt for that kind and the times
		// bought today prices it (refused with the client's "gold not enough" when short); at most the buys a day that
		// vipcontrol.txt gives the role's VIP level; stamina or energy rise by the row's value, or the stage's kills; then
		// today's count
		private IEnumerable<object> Answer_CGFastBuyReq(CGFastBuyReq req)
		{
			GCFastBuyAck ack = (GCFastBuyAck)AckOf("protocol.CGFastBuyReq", req);
			bool kills = req.fast_buy_type == (uint)EFastBuyType.EBT_DailyKillMonster || req.fast_buy_type == (uint)EFastBuyType.EBT_TreasureMonster;
			Dictionary<string, string> stage = kills && req.param.Count > 0 ? Tables.Row("dungeon", req.param[0]) : null;
			string kind = req.fast_buy_type + (kills ? "/" + Tables.U(stage, "ID") : string.Empty);
			uint times;
			fastBuys.TryGetValue(kind, out times);
			Dictionary<string, string> row = null;
			foreach (Dictionary<string, string> r in Tables.Rows("fastbuy"))
			{
				if (Tables.U(r, "类型") == req.fast_buy_type && Tables.U(r, "次数") <= times && (row == null || Tables.U(r, "次数") > Tables.U(row, "次数")))
				{
					row = r;
				}
			}
			Dictionary<string, string> vip = null;
			foreach (Dictionary<string, string> r in Tables.Rows("vipcontrol"))
			{
				if (Tables.U(r, "功能") == req.fast_buy_type && Tables.U(r, "VIPLevel") <= RoleInt(ERoleIntVars.ERIV_VipLevel) && (vip == null || Tables.U(r, "VIPLevel") > Tables.U(vip, "VIPLevel")))
				{
					vip = r;
				}
			}
			List<object> answers = new List<object>();
			if (row == null || (kills ? stage == null : !fastBuyCounts.ContainsKey(req.fast_buy_type)) || times >= Tables.U(vip, "参数"))
			{
				return Refuse(ack);
			}
			if (!Pay(Tables.U(row, "消耗ID"), 1, answers))
			{
				ack.err_code = ERR_GOLD_SHORT;
				return new object[] { ack };
			}
			fastBuys[kind] = ++times;
			ERoleTimedRecoverVars raised;
			if (fastBuyRaises.TryGetValue(req.fast_buy_type, out raised))
			{
				answers.Add(SetRoleTimed(raised, roleTimed[raised] + Tables.U(row, "值")));
			}
			if (kills)
			{
				uint bought;
				boughtKills.TryGetValue(req.param[0], out bought);
				boughtKills[req.param[0]] = bought + Tables.U(row, "值");
				GCSyncInstanceMonsterAdditionalKillCountNtf killNtf = new GCSyncInstanceMonsterAdditionalKillCountNtf();
				killNtf.instance_type = StageType(req.param[0]);
				killNtf.id = req.param[0];
				killNtf.addtional_kill_count = boughtKills[req.param[0]];
				killNtf.buy_times = times;
				answers.Add(killNtf);
			}
			else
			{
				GCSyncPropNtf ntf = new GCSyncPropNtf();
				ntf.props = new PBRolePropertiesTransfer();
				PBDailyRoleVar daily = new PBDailyRoleVar();
				daily.id = (uint)fastBuyCounts[req.fast_buy_type];
				daily.val = times;
				daily.last_reset_timestamp = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
				ntf.props.daily_vars.Add(daily);
				answers.Add(ntf);
			}
			answers.Add(ack);
			return answers;
		}

		// a recovery item used (the quick-buy's other way): its timed var rises by its recover.txt row's value for each
		// one; null for an item that is no recovery item
		private List<object> UseRecovery(CGUseItemReq req)
		{
			Dictionary<string, string> item = Tables.Row("item", req.template_id);
			Dictionary<string, string> recover = Tables.U(item, "物品类型") == 105 ? Tables.Row("recover", Tables.U(item, "子表ID")) : null;
			if (recover == null)
			{
				return null;
			}
			object ack = AckOf("protocol.CGUseItemReq", req);
			object del = DelItem(req.template_id, req.num);
			if (del == null)
			{
				SetErrCode(ack, ERR_FAILED);
				return new List<object> { ack };
			}
			ERoleTimedRecoverVars raised = (ERoleTimedRecoverVars)Tables.U(recover, "属性ID");
			return new List<object> { del, SetRoleTimed(raised, roleTimed[raised] + req.num * Tables.U(recover, "回复值")), ack };
		}

		// the reward of a daily target done (its dailytarget.txt row's times) and not yet rewarded: its loot row
		private IEnumerable<object> Answer_CGDailyTargetRewardReq(CGDailyTargetRewardReq req)
		{
			GCDailyTargetRewardAck ack = (GCDailyTargetRewardAck)AckOf("protocol.CGDailyTargetRewardReq", req);
			Dictionary<string, string> row = Tables.Row("dailytarget", req.type);
			PBDailyTargetUnit unit;
			if (row == null || !dailyTargets.TryGetValue(req.type, out unit) || unit.rewarded || unit.done_times < Tables.U(row, "次数"))
			{
				return Refuse(ack);
			}
			List<object> answers = new List<object>();
			unit.rewarded = true;
			ack.rewards = Loot(Tables.U(row, "奖励LootID"), answers);
			GCDailyTargetNtf ntf = new GCDailyTargetNtf();
			ntf.unit = unit;
			answers.Add(ntf);
			answers.Add(ack);
			return answers;
		}

		// a CD-key issued and not used yet gives its loot row
		private IEnumerable<object> Answer_CGGetCdKeyGiftReq(CGGetCdKeyGiftReq req)
		{
			GCGetCdKeyGiftAck ack = new GCGetCdKeyGiftAck();
			uint loot;
			if (!cdKeys.TryGetValue(req.cd_key ?? string.Empty, out loot))
			{
				ack.err_code = ERR_FAILED;
				ack.reward = new PBLootReward();
				return new object[] { ack };
			}
			cdKeys.Remove(req.cd_key);
			List<object> answers = new List<object>();
			ack.reward = Loot(loot, answers);
			answers.Add(ack);
			return answers;
		}

		// the recharge options (pay id → price, gold); paying one goes through a platform, which never pays here
		private static readonly uint[][] rechargeOptions = { new uint[] { 1, 6, 60 }, new uint[] { 2, 50, 500 } };

		private IEnumerable<object> Answer_CGGetRechargeOptionListReq(CGGetRechargeOptionListReq req)
		{
			GCGetRechargeOptionListAck ack = new GCGetRechargeOptionListAck();
			foreach (uint[] o in rechargeOptions)
			{
				PBRechargeSetting option = new PBRechargeSetting();
				option.pay_id = o[0];
				option.price = o[1];
				option.gold = o[2];
				option.name = "recharge." + o[0];
				option.appstore_id = string.Empty;
				ack.recharge_option_list.Add(option);
			}
			return new object[] { ack };
		}

		// a paid bill's gold, once: the gold and the recharge total rise, and the VIP level that
		// viplevel.txt gives the total; an unpaid bill gives nothing
		private IEnumerable<object> Answer_CGGetRechargeResultReq(CGGetRechargeResultReq req)
		{
			GCGetRechargeResultAck ack = (GCGetRechargeResultAck)AckOf("protocol.CGGetRechargeResultReq", req);
			uint payId;
			uint[] option = bills.TryGetValue(req.billno ?? string.Empty, out payId) ? Array.Find(rechargeOptions, o => o[0] == payId) : null;
			if (option == null || !paidBills.Remove(req.billno))
			{
				SetErrCode(ack, ERR_UNPAID);
				return new object[] { ack };
			}
			bills.Remove(req.billno);
			ack.gold = option[2];
			uint total = RoleInt(ERoleIntVars.ERIV_TotalPayValue) + option[2];
			uint vip = 0;
			foreach (Dictionary<string, string> row in Tables.Rows("viplevel"))
			{
				if (total >= Tables.U(row, "元宝数"))
				{
					vip = Math.Max(vip, Tables.U(row, "VIPLevel"));
				}
			}
			return new object[] { SetRoleInt(ERoleIntVars.ERIV_Gold, RoleInt(ERoleIntVars.ERIV_Gold) + option[2]), SetRoleInt(ERoleIntVars.ERIV_TotalPayValue, total), SetRoleInt(ERoleIntVars.ERIV_VipLevel, vip), ack };
		}

		private static PBLootReward ItemLoot(uint templateId, uint num)
		{
			PBLootReward loot = new PBLootReward();
			PBTemplateItemLootAward item = new PBTemplateItemLootAward();
			item.template_id = templateId;
			item.num = num;
			loot.template_awards.Add(item);
			return loot;
		}
	}
}
