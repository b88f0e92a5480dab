public sealed partial class EmpriseSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges protobuf fields from the reader into a PBRole and returns it. It creates the object
    /// only if the caller passed null. Each known tag from 1 to 23 maps to one sub-message member
    /// and is read by the matching Read method, so the nested messages are handled elsewhere. For
    /// example, a stream holding tag 3 and then tag 11 fills bags through ReadPBBags and instances
    /// through ReadPBInstances, and leaves every other member as it was.
    /// </summary>
    protected static object ReadPBRole(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 once the current message ends. When
        // this method runs inside a parent's StartSubItem, the loop stops at the sub-item's length
        // boundary rather than at the end of the stream.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // One token variable serves all cases. Each case gives it a value with StartSubItem
            // and spends it with EndSubItem before leaving, so no token outlives its own case.
            ProtoBuf.SubItemToken token;
            switch (num)
            {
                case 1:
                {
                    // Creation is lazy and repeated in every case, because any tag may be the
                    // first one in the stream. A PBRole passed in by the caller is therefore
                    // reused and merged into, never replaced.
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        // The new object is registered with the reader before any nested read
                        // starts. The reader thus knows about this PBRole while its children are
                        // being read.
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    // The current properties object is handed to the nested reader so that it can
                    // merge into it. If tag 1 appears twice, the second occurrence updates the
                    // same object instead of starting from a blank one.
                    data.PBRoleProperties existing = ((data.PBRole)value).properties;
                    // StartSubItem consumes the length prefix and limits the nested reader to that
                    // many bytes. EndSubItem must then be called with the same token, or the
                    // reader's position and limits stay wrong for every field after this one.
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBRoleProperties read = (data.PBRoleProperties)ReadPBRoleProperties(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The member is written back only when the nested reader produced an object. A
                    // null result leaves the existing member in place.
                    if (read != null)
                    {
                        ((data.PBRole)target).properties = read;
                    }
                    // Continuing skips the extension-data fallback below the switch. A case that
                    // fell out of the switch would hand an already-consumed field to
                    // AppendExtensionData.
                    continue;
                }
                case 2:
                {
                    // Tag 2 follows the same create, merge and assign pattern as tag 1, here for
                    // formation_positions.
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBFormation existing = ((data.PBRole)value).formation_positions;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBFormation read = (data.PBFormation)ReadPBFormation(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).formation_positions = read;
                    }
                    continue;
                }
                // Tag 3 fills bags. Its length-delimited body is parsed by ReadPBBags inside its
                // own sub-item window.
                case 3:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBBags existing = ((data.PBRole)value).bags;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBBags read = (data.PBBags)ReadPBBags(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).bags = read;
                    }
                    continue;
                }
                // Tag 4 merges into login_raffle through ReadPBLoginRaffle. The tag number alone
                // selects the case, so the writer must use the same number for this member.
                case 4:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBLoginRaffle existing = ((data.PBRole)value).login_raffle;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBLoginRaffle read = (data.PBLoginRaffle)ReadPBLoginRaffle(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).login_raffle = read;
                    }
                    continue;
                }
                case 5:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBFriends existing = ((data.PBRole)value).friends;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBFriends read = (data.PBFriends)ReadPBFriends(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).friends = read;
                    }
                    continue;
                }
                // Tag 6 merges into have_buy_gift_ids. As in every case here, a repeated
                // occurrence merges into the same object rather than replacing it.
                case 6:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBHaveBuyGiftIds existing = ((data.PBRole)value).have_buy_gift_ids;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBHaveBuyGiftIds read = (data.PBHaveBuyGiftIds)ReadPBHaveBuyGiftIds(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).have_buy_gift_ids = read;
                    }
                    continue;
                }
                case 7:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBSaleBoughtInfos existing = ((data.PBRole)value).sale_bought_infos;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBSaleBoughtInfos read = (data.PBSaleBoughtInfos)ReadPBSaleBoughtInfos(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).sale_bought_infos = read;
                    }
                    continue;
                }
                // Tags 7, 8 and 9 feed three separate members, each with its own type and nested
                // reader. They are never combined with one another.
                case 8:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBDailySaleBoughtInfos existing = ((data.PBRole)value).daily_sale_bought_infos;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBDailySaleBoughtInfos read = (data.PBDailySaleBoughtInfos)ReadPBDailySaleBoughtInfos(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).daily_sale_bought_infos = read;
                    }
                    continue;
                }
                case 9:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBLevelSaleBoughtInfos existing = ((data.PBRole)value).level_sale_bought_infos;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBLevelSaleBoughtInfos read = (data.PBLevelSaleBoughtInfos)ReadPBLevelSaleBoughtInfos(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).level_sale_bought_infos = read;
                    }
                    continue;
                }
                case 10:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBFakeRandomInfos existing = ((data.PBRole)value).fake_random_infos;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBFakeRandomInfos read = (data.PBFakeRandomInfos)ReadPBFakeRandomInfos(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).fake_random_infos = read;
                    }
                    continue;
                }
                // Tag 11 merges into instances through ReadPBInstances. Swapping the reader for a
                // different one here would make the bytes be parsed with the wrong schema.
                case 11:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBInstances existing = ((data.PBRole)value).instances;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBInstances read = (data.PBInstances)ReadPBInstances(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).instances = read;
                    }
                    continue;
                }
                case 12:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBInnInfos existing = ((data.PBRole)value).inn_infos;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBInnInfos read = (data.PBInnInfos)ReadPBInnInfos(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).inn_infos = read;
                    }
                    continue;
                }
                case 13:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBRobInfos existing = ((data.PBRole)value).rob_infos;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBRobInfos read = (data.PBRobInfos)ReadPBRobInfos(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).rob_infos = read;
                    }
                    continue;
                }
                // Tag 14 fills the member game_setting, while the nested type and its reader are
                // named PBGameSettings. Both names are used exactly as declared.
                case 14:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBGameSettings existing = ((data.PBRole)value).game_setting;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBGameSettings read = (data.PBGameSettings)ReadPBGameSettings(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).game_setting = read;
                    }
                    continue;
                }
                case 15:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBMailGifts existing = ((data.PBRole)value).mail_gifts;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBMailGifts read = (data.PBMailGifts)ReadPBMailGifts(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).mail_gifts = read;
                    }
                    continue;
                }
                case 16:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    // For tag 16, the existing joust object is passed to ReadPBInstanceJoust, so
                    // that reader can merge into it.
                    data.PBInstanceJoust existing = ((data.PBRole)value).joust;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBInstanceJoust read = (data.PBInstanceJoust)ReadPBInstanceJoust(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).joust = read;
                    }
                    continue;
                }
                case 17:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBTimingRewardInfo existing = ((data.PBRole)value).timing_reward_info;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBTimingRewardInfo read = (data.PBTimingRewardInfo)ReadPBTimingRewardInfo(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).timing_reward_info = read;
                    }
                    continue;
                }
                case 18:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBExpertAdvices existing = ((data.PBRole)value).expert_advices;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBExpertAdvices read = (data.PBExpertAdvices)ReadPBExpertAdvices(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).expert_advices = read;
                    }
                    continue;
                }
                // Tag 19 merges into consecrate. Adding a new tag means adding a case of this same
                // shape and ending it with continue.
                case 19:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBConsecrate existing = ((data.PBRole)value).consecrate;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBConsecrate read = (data.PBConsecrate)ReadPBConsecrate(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).consecrate = read;
                    }
                    continue;
                }
                case 20:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBGrowGiftProcess existing = ((data.PBRole)value).grow_gift_process;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBGrowGiftProcess read = (data.PBGrowGiftProcess)ReadPBGrowGiftProcess(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).grow_gift_process = read;
                    }
                    continue;
                }
                case 21:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBBloodFightBuffInfos existing = ((data.PBRole)value).blood_fight_buff_infos;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBBloodFightBuffInfos read = (data.PBBloodFightBuffInfos)ReadPBBloodFightBuffInfos(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).blood_fight_buff_infos = read;
                    }
                    continue;
                }
                case 22:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    // For tag 22, the member is dailytarget_infos and the type is
                    // PBDailyTargetInfos. These spellings differ and are used as they stand.
                    data.PBDailyTargetInfos existing = ((data.PBRole)value).dailytarget_infos;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBDailyTargetInfos read = (data.PBDailyTargetInfos)ReadPBDailyTargetInfos(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).dailytarget_infos = read;
                    }
                    continue;
                }
                // Tag 23 is the highest tag handled here. The member blood_fight_reward uses the
                // type and reader spelled PBBloodFightReword. Any tag not listed, including one
                // above 23, goes to the fallback below.
                case 23:
                {
                    if (value == null)
                    {
                        data.PBRole created = new data.PBRole();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    data.PBBloodFightReword existing = ((data.PBRole)value).blood_fight_reward;
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    data.PBBloodFightReword read = (data.PBBloodFightReword)ReadPBBloodFightReword(existing, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (read != null)
                    {
                        ((data.PBRole)target).blood_fight_reward = read;
                    }
                    continue;
                }
            }
            // The fallback is reached only for unrecognised tags. It first makes sure an instance
            // exists, because the unknown field must be stored on an object.
            if (value == null)
            {
                data.PBRole created = new data.PBRole();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                value = created;
            }
            // The raw field is copied into the object's extension storage, so PBRole must
            // implement ProtoBuf.IExtensible or this cast throws. The writers in this file append
            // such data back with ProtoWriter.AppendExtensionData.
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        // An empty message, such as a zero-length sub-item, never enters the loop body. This step
        // still creates and returns a fresh PBRole, so the method does not return null.
        if (value == null)
        {
            data.PBRole created = new data.PBRole();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            value = created;
        }
        // The return value is the caller's own object when one was passed in. It is a new instance
        // only when value started as null.
        return value;
    }

    /// <summary>
    /// Writes a PBRoleAppearInfo as up to four fields in ascending tag order, followed by its
    /// extension data. Any field holding its default value is left out of the output entirely.
    /// </summary>
    protected static void WritePBRoleAppearInfo(object obj, ProtoBuf.ProtoWriter writer)
    {
        // The exact runtime type must match, so a subclass of PBRoleAppearInfo is rejected rather
        // than written as its base. A null obj fails earlier, at the GetType call.
        if (obj.GetType() != typeof(data.PBRoleAppearInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBRoleAppearInfo), obj.GetType());
        }
        // Given the exact-type check above, this cast cannot yield null.
        data.PBRoleAppearInfo message = obj as data.PBRoleAppearInfo;
        uint roleId = message.role_id;
        // A role_id of 0 is not written. On reading, a missing tag 1 leaves the member at whatever
        // the target object already holds, so 0 is only preserved if the reader's object also
        // starts at 0.
        if (roleId != 0)
        {
            // Tag 1 is written as a varint. For role_id 150 the header byte is 0x08 ((1 << 3) |
            // 0), followed by 0x96 0x01, since 150 needs two 7-bit groups.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(roleId, writer);
        }
        string nick = message.nick;
        // Both a null nick and an empty nick are skipped. The reader therefore cannot tell them
        // apart, and after a round trip nick holds whatever the receiving object started with.
        if (nick != null)
        {
            if (!(nick == ""))
            {
                // Tag 2 is length-delimited. For the nick "abc" the output is a header of 0x12 ((2
                // << 3) | 2), then the length 3, then the three UTF-8 bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(nick, writer);
            }
        }
        // In this message job uses tag 3 and gender uses tag 4. PBRoleBaseInfo below uses 5 and 4
        // for the same names, so each reader must keep its own numbering.
        uint job = message.job;
        if (job != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(job, writer);
        }
        uint gender = message.gender;
        if (gender != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(gender, writer);
        }
        // Unknown fields captured on an earlier read are emitted after the known fields. This lets
        // data this code does not understand pass through unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a PBRoleAppearInfo, creating it lazily as ReadPBRole does. Scalar tags are assigned
    /// directly, so when a tag repeats the last value wins: tag 1 read as 5 and then 9 leaves
    /// role_id at 9. Sub-messages in ReadPBRole merge instead.
    /// </summary>
    protected static object ReadPBRoleAppearInfo(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Tag 1 goes to role_id through ReadUInt32. The reader decodes the value according
                // to the wire type found in the field header.
                case 1:
                {
                    if (value == null)
                    {
                        data.PBRoleAppearInfo created = new data.PBRoleAppearInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleAppearInfo)value).role_id = source.ReadUInt32();
                    continue;
                }
                // Tag 2 is the nick string. It is read even when the object was just created, so
                // that the bytes are always consumed.
                case 2:
                {
                    if (value == null)
                    {
                        data.PBRoleAppearInfo created = new data.PBRoleAppearInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    string text = source.ReadString();
                    // Assignment happens only when ReadString yields a string. Otherwise nick
                    // keeps its current value.
                    if (text != null)
                    {
                        ((data.PBRoleAppearInfo)target).nick = text;
                    }
                    continue;
                }
                // Tag 3 is job and tag 4 is gender here, matching WritePBRoleAppearInfo above.
                case 3:
                {
                    if (value == null)
                    {
                        data.PBRoleAppearInfo created = new data.PBRoleAppearInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleAppearInfo)value).job = source.ReadUInt32();
                    continue;
                }
                case 4:
                {
                    if (value == null)
                    {
                        data.PBRoleAppearInfo created = new data.PBRoleAppearInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleAppearInfo)value).gender = source.ReadUInt32();
                    continue;
                }
            }
            // As in ReadPBRole, an unrecognised tag is stored as extension data, and the loop then
            // carries on with the next header.
            if (value == null)
            {
                data.PBRoleAppearInfo created = new data.PBRoleAppearInfo();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                value = created;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        // An empty message still returns a new PBRoleAppearInfo rather than null.
        if (value == null)
        {
            data.PBRoleAppearInfo created = new data.PBRoleAppearInfo();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a PBRoleBaseInfo as up to sixteen fields in ascending tag order, followed by its
    /// extension data. Zero numbers, a false flag, and null or empty strings are all omitted, so a
    /// freshly created object with no values set writes only its extension data.
    /// </summary>
    protected static void WritePBRoleBaseInfo(object obj, ProtoBuf.ProtoWriter writer)
    {
        // As in the other writer, only the exact type is accepted, and a derived type throws
        // through ThrowUnexpectedSubtype.
        if (obj.GetType() != typeof(data.PBRoleBaseInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(data.PBRoleBaseInfo), obj.GetType());
        }
        data.PBRoleBaseInfo message = obj as data.PBRoleBaseInfo;
        uint roleId = message.role_id;
        if (roleId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(roleId, writer);
        }
        // The existance flag is written only when true, as a varint of 1 after header 0x10 ((2 <<
        // 3) | 0). A false value produces no bytes.
        bool existance = message.existance;
        if (existance)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(existance, writer);
        }
        // Tag 3 carries nick here, not tag 2 as in PBRoleAppearInfo. Null and empty are treated
        // the same and both skipped.
        string nick = message.nick;
        if (nick != null)
        {
            if (!(nick == ""))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(nick, writer);
            }
        }
        // In this message gender uses tag 4 and job uses tag 5, which is the reverse of their
        // order in PBRoleAppearInfo. ReadPBRoleBaseInfo follows this same numbering.
        uint gender = message.gender;
        if (gender != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(gender, writer);
        }
        uint job = message.job;
        if (job != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(job, writer);
        }
        // The icon string goes to tag 6 under the same rule as nick: it is written only when it is
        // neither null nor empty.
        string icon = message.icon;
        if (icon != null)
        {
            if (!(icon == ""))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(icon, writer);
            }
        }
        // Tags 7 through 14 are all unsigned varints that are skipped when 0. A level of 1 costs
        // two bytes, 0x38 then 0x01.
        uint level = message.level;
        if (level != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
        }
        // laud_times uses tag 8 and laud_points uses tag 9. These are two distinct counters on the
        // wire.
        uint laudTimes = message.laud_times;
        if (laudTimes != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(laudTimes, writer);
        }
        uint laudPoints = message.laud_points;
        if (laudPoints != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(laudPoints, writer);
        }
        uint vipLevel = message.vip_level;
        if (vipLevel != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(vipLevel, writer);
        }
        uint titleId = message.title_id;
        if (titleId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(titleId, writer);
        }
        // A price of 0 is indistinguishable from an absent price after a round trip, because
        // neither one produces any bytes.
        uint price = message.price;
        if (price != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(price, writer);
        }
        uint templateId = message.template_id;
        if (templateId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(templateId, writer);
        }
        uint gmType = message.gm_type;
        if (gmType != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(gmType, writer);
        }
        // slaveholder_name is a length-delimited string at tag 15, skipped when it is null or
        // empty.
        string slaveholderName = message.slaveholder_name;
        if (slaveholderName != null)
        {
            if (!(slaveholderName == ""))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(slaveholderName, writer);
            }
        }
        // The local variable slaverNum reads the member slavernum, and the value is written at tag
        // 16, the last known field.
        uint slaverNum = message.slavernum;
        if (slaverNum != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(slaverNum, writer);
        }
        // Extension data captured by ReadPBRoleBaseInfo is written back here, after tag 16.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads a PBRoleBaseInfo with the same lazy-creation pattern as the other readers, mapping
    /// tags 1 to 16 onto the members. A repeated scalar tag overwrites the earlier value, so the
    /// last occurrence wins.
    /// </summary>
    protected static object ReadPBRoleBaseInfo(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).role_id = source.ReadUInt32();
                    continue;
                }
                // Tag 2 is read with ReadBoolean into existance. A field that is absent leaves the
                // flag unchanged, which matches the writer omitting false.
                case 2:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).existance = source.ReadBoolean();
                    continue;
                }
                // For tag 3, nick is set only when ReadString gives a non-null result.
                case 3:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        ((data.PBRoleBaseInfo)target).nick = text;
                    }
                    continue;
                }
                // Tag 4 reads into gender and tag 5 into job. This mirrors WritePBRoleBaseInfo and
                // is deliberately different from ReadPBRoleAppearInfo.
                case 4:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).gender = source.ReadUInt32();
                    continue;
                }
                case 5:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).job = source.ReadUInt32();
                    continue;
                }
                // Tag 6 is the icon string, under the same null guard as nick.
                case 6:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        ((data.PBRoleBaseInfo)target).icon = text;
                    }
                    continue;
                }
                // Tags 7 through 14 are each a single ReadUInt32 straight into their member, with
                // no validation of range or meaning.
                case 7:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).level = source.ReadUInt32();
                    continue;
                }
                case 8:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).laud_times = source.ReadUInt32();
                    continue;
                }
                case 9:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).laud_points = source.ReadUInt32();
                    continue;
                }
                case 10:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).vip_level = source.ReadUInt32();
                    continue;
                }
                case 11:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).title_id = source.ReadUInt32();
                    continue;
                }
                case 12:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).price = source.ReadUInt32();
                    continue;
                }
                case 13:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).template_id = source.ReadUInt32();
                    continue;
                }
                case 14:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).gm_type = source.ReadUInt32();
                    continue;
                }
                // Tag 15 sets slaveholder_name only for a non-null string.
                case 15:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    object target = value;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        ((data.PBRoleBaseInfo)target).slaveholder_name = text;
                    }
                    continue;
                }
                // Tag 16 reads into slavernum. It is the last known tag, so anything higher falls
                // to the extension-data fallback.
                case 16:
                {
                    if (value == null)
                    {
                        data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        value = created;
                    }
                    ((data.PBRoleBaseInfo)value).slavernum = source.ReadUInt32();
                    continue;
                }
            }
            // For an unrecognised tag, the object is created if needed and the raw field is kept
            // in its extension storage for WritePBRoleBaseInfo to emit later.
            if (value == null)
            {
                data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                value = created;
            }
            source.AppendExtensionData((ProtoBuf.IExtensible)value);
        }
        // A stream with no fields still yields a new PBRoleBaseInfo, so this method does not
        // return null.
        if (value == null)
        {
            data.PBRoleBaseInfo created = new data.PBRoleBaseInfo();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            value = created;
        }
        return value;
    }
}
