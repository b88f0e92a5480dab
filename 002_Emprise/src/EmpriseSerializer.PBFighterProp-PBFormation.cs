#pragma warning disable CS1591, CS0612, CS3021

using data;
    
    
    public sealed partial class EmpriseSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Builds or fills a PBFighterProp from the reader's current message. Field 1 becomes
        /// prop_id and field 2 becomes value. Any other field number is kept as extension data
        /// rather than dropped. The method returns the instance passed in, or a new one when obj is
        /// null. A later occurrence of the same scalar field overwrites the earlier one, so the
        /// last value in the stream wins.
        /// </summary>
        protected static object ReadPBFighterProp(object obj, global::ProtoBuf.ProtoReader source) {
            int num;
            // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which
            // ends the loop. Inside a nested message, EndSubItem in the caller depends on this
            // method consuming exactly the bytes of that sub-item.
            while ((num = source.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    // Creation is deferred until a field actually arrives, so a caller-supplied
                    // instance is filled in place and is never replaced.
                    if ((obj == null)) {
                        object obj0 = new data.PBFighterProp();
                        // Registers the freshly created instance with the reader before any field
                        // is assigned to it.
                        global::ProtoBuf.ProtoReader.NoteObject(obj0, source);
                        obj = obj0;
                    }
                    ((data.PBFighterProp)(obj)).prop_id = source.ReadUInt32();
                    // Skips the fallthrough to the unknown-field branch below; without it, the
                    // field just read would also be appended as extension data.
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        object obj1 = new data.PBFighterProp();
                        global::ProtoBuf.ProtoReader.NoteObject(obj1, source);
                        obj = obj1;
                    }
                    ((data.PBFighterProp)(obj)).value = source.ReadUInt32();
                    continue;
                }
                // Field numbers not handled above still force an instance into existence, because
                // the unknown data needs an object to live on.
                if ((obj == null)) {
                    object obj2 = new data.PBFighterProp();
                    global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                // Copies the raw unknown field onto the object so a later write can reproduce it.
                // The cast throws if the type does not implement IExtensible.
                source.AppendExtensionData(((global::ProtoBuf.IExtensible)(obj)));
            }
            // A message with no fields at all, or only a zero-length sub-item, still yields a
            // default instance, so callers never receive null from this method.
            if ((obj == null)) {
                object obj3 = new data.PBFighterProp();
                global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                obj = obj3;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes a PBFightFormation with these fields: hero as field 1, fighters as field 2,
        /// five_element_fighters as field 3, form_book_id as 10, form_book_level as 11, and the
        /// master hero as field 20. Zero, null and empty values are omitted, so a fresh instance
        /// serializes only its extension data.
        /// </summary>
        protected static void WritePBFightFormation(object obj, global::ProtoBuf.ProtoWriter dest) {
            // The comparison is exact, so even a subclass of PBFightFormation is rejected with an
            // exception instead of being written with this layout.
            if ((obj.GetType() != typeof(PBFightFormation))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBFightFormation), obj.GetType());
            }
            global::data.PBFightFormation objA = ((global::data.PBFightFormation)(obj));
            uint valueA = objA.hero;
            // A zero hero is not written at all; the reader then never sees field 1 and leaves the
            // value the constructor gave.
            if ((valueA != 0)) {
                // Field 1 with wire type Variant gives tag (1 << 3) | 0 = 8, a single byte,
                // followed by the varint value.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(valueA, dest);
            }
            // Each fighter is written as its own field-2 record, not packed, so three fighters
            // produce three separate header-plus-length-plus-body records in list order. A null
            // list and an empty list both write nothing.
            System.Collections.Generic.List<global::data.PBFighter> list = objA.fighters;
            if ((list != null)) {
                System.Collections.Generic.List<global::data.PBFighter>.Enumerator en = list.GetEnumerator();
                try {
                    for (
                    ; en.MoveNext(); ) {
                        global::data.PBFighter valueA0 = en.Current;
                        // Field 2 with the length-delimited wire type gives tag (2 << 3) | 2 = 18.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        // StartSubItem opens a length-delimited block and returns a token; the
                        // matching EndSubItem must receive that same token to close the block and
                        // fix up its length.
                        global::ProtoBuf.SubItemToken subBeginToken = global::ProtoBuf.ProtoWriter.StartSubItem(valueA0, dest);
                        WritePBFighter(valueA0, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(subBeginToken, dest);
                    }
                }
                finally {
                    // Disposing the enumerator in finally keeps cleanup paired with GetEnumerator
                    // even if a nested write throws. Changing the list while it is being written
                    // makes MoveNext throw.
                    en.Dispose();
                }
            }
            // five_element_fighters uses the same repeated, unpacked pattern as fighters under
            // field 3, whose tag byte is (3 << 3) | 2 = 26.
            System.Collections.Generic.List<global::data.PBFighter> list0 = objA.five_element_fighters;
            if ((list0 != null)) {
                System.Collections.Generic.List<global::data.PBFighter>.Enumerator en0 = list0.GetEnumerator();
                try {
                    for (
                    ; en0.MoveNext(); ) {
                        global::data.PBFighter valueB = en0.Current;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(valueB, dest);
                        WritePBFighter(valueB, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
                finally {
                    en0.Dispose();
                }
            }
            // Fields 10 and 11 are plain varints, with tag 80 for field 10 and 88 for field 11.
            // Each is written only when non-zero.
            uint valueB0 = objA.form_book_id;
            if ((valueB0 != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(valueB0, dest);
            }
            uint valueB1 = objA.form_book_level;
            if ((valueB1 != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(valueB1, dest);
            }
            global::data.PBHero valueB2 = objA.master;
            // A null master is skipped entirely. When master is present it is nested as a
            // length-delimited sub-message.
            if ((valueB2 != null)) {
                // Field 20 with the length-delimited wire type gives tag (20 << 3) | 2 = 162,
                // which needs two varint bytes, 0xA2 0x01.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(valueB2, dest);
                WritePBHero(valueB2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
            }
            // Unknown fields captured by an earlier read are appended after all known fields, so
            // data received with extra fields goes out with them again.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(objA, dest);
        }
        
        /// <summary>
        /// Reads the layout written by WritePBFightFormation. Scalar fields 1, 10 and 11 overwrite
        /// on each occurrence. Fields 2 and 3 append PBFighter elements read by ReadPBFighter.
        /// Field 20 merges into any existing master rather than always replacing it.
        /// </summary>
        protected static object ReadPBFightFormation(object obj, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        object obj0 = new data.PBFightFormation();
                        global::ProtoBuf.ProtoReader.NoteObject(obj0, source);
                        obj = obj0;
                    }
                    ((data.PBFightFormation)(obj)).hero = source.ReadUInt32();
                    // Each continue returns to the header loop so the next field is dispatched
                    // from the top.
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        object obj1 = new data.PBFightFormation();
                        global::ProtoBuf.ProtoReader.NoteObject(obj1, source);
                        obj = obj1;
                    }
                    // Elements are added to the list already held by the instance, so the list
                    // grows across repeated or scattered field-2 records instead of being reset.
                    System.Collections.Generic.List<data.PBFighter> valueA = ((data.PBFightFormation)(obj)).fighters;
                    if ((valueA == null)) {
                        valueA = new System.Collections.Generic.List<PBFighter>();
                    }
                    // Saves the field number of the header just read so the do-while below can
                    // keep taking consecutive records with that same number.
                    int fieldNumber = source.FieldNumber;
                    // The outer loop has already consumed the first header, so the body must run
                    // at least once before any further header is tried.
                    do {
                        System.Collections.Generic.List<global::data.PBFighter> list = valueA;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes ReadPBFighter create a new element for every record,
                        // so no two list entries share an instance.
                        data.PBFighter valueA0 = ((data.PBFighter)(ReadPBFighter(null, source)));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(valueA0);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if ((num == 3)) {
                    if ((obj == null)) {
                        object obj2 = new data.PBFightFormation();
                        global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    // Field 3 fills five_element_fighters by the same run-of-records method used
                    // for field 2.
                    System.Collections.Generic.List<data.PBFighter> valueB = ((data.PBFightFormation)(obj)).five_element_fighters;
                    if ((valueB == null)) {
                        valueB = new System.Collections.Generic.List<PBFighter>();
                    }
                    int fieldNumber0 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<global::data.PBFighter> list0 = valueB;
                        global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        data.PBFighter valueB0 = ((data.PBFighter)(ReadPBFighter(null, source)));
                        global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
                        list0.Add(valueB0);
                    }
                    while (source.TryReadFieldHeader(fieldNumber0));
                    continue;
                }
                // If field 10 appears twice, the later value replaces the earlier one because the
                // property is simply reassigned.
                if ((num == 10)) {
                    if ((obj == null)) {
                        object obj3 = new data.PBFightFormation();
                        global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                        obj = obj3;
                    }
                    ((data.PBFightFormation)(obj)).form_book_id = source.ReadUInt32();
                    continue;
                }
                if ((num == 11)) {
                    if ((obj == null)) {
                        object obj4 = new data.PBFightFormation();
                        global::ProtoBuf.ProtoReader.NoteObject(obj4, source);
                        obj = obj4;
                    }
                    ((data.PBFightFormation)(obj)).form_book_level = source.ReadUInt32();
                    continue;
                }
                // Field 20 is a nested PBHero. Reading it goes through StartSubItem and
                // EndSubItem, so ReadPBHero sees only the bytes of that sub-message.
                if ((num == 20)) {
                    if ((obj == null)) {
                        object obj5 = new data.PBFightFormation();
                        global::ProtoBuf.ProtoReader.NoteObject(obj5, source);
                        obj = obj5;
                    }
                    // Keeps a reference to the owning formation for the assignment after the
                    // nested read completes.
                    object obj6 = obj;
                    data.PBHero valueC = ((data.PBFightFormation)(obj)).master;
                    global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The current master is passed in, so a second field-20 record merges its
                    // fields into the same hero instead of discarding what the first record set.
                    data.PBHero valueD = ((data.PBHero)(ReadPBHero(valueC, source)));
                    global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                    // The master property is assigned only when the nested read produced an
                    // object; a null result leaves the current value untouched.
                    if ((valueD != null)) {
                        ((data.PBFightFormation)(obj6)).master = valueD;
                    }
                    continue;
                }
                // Unhandled field numbers are stored as extension data, so fields added later to
                // the message survive a read-then-write round trip.
                if ((obj == null)) {
                    object obj7 = new data.PBFightFormation();
                    global::ProtoBuf.ProtoReader.NoteObject(obj7, source);
                    obj = obj7;
                }
                source.AppendExtensionData(((global::ProtoBuf.IExtensible)(obj)));
            }
            // An empty formation message still returns a new PBFightFormation instead of null.
            if ((obj == null)) {
                object obj8 = new data.PBFightFormation();
                global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
                obj = obj8;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes PBFightFormationWithAllFighterInfo using the same numbers as PBFightFormation for
        /// hero, fighters, five_element_fighters, form_book_id and form_book_level, but with
        /// PBFighterAllInfo elements. It adds strategy_skills as field 4. Field 20 here is the
        /// varint role_id, whereas PBFightFormation uses the same number for a length-delimited
        /// master, so the two messages cannot be read with each other's reader.
        /// </summary>
        protected static void WritePBFightFormationWithAllFighterInfo(object obj, global::ProtoBuf.ProtoWriter dest) {
            // Only the exact type passes this check; any subclass triggers ThrowUnexpectedSubtype.
            if ((obj.GetType() != typeof(PBFightFormationWithAllFighterInfo))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBFightFormationWithAllFighterInfo), obj.GetType());
            }
            global::data.PBFightFormationWithAllFighterInfo objA = ((global::data.PBFightFormationWithAllFighterInfo)(obj));
            uint valueA = objA.hero;
            // A zero hero is omitted, as in the plain formation writer.
            if ((valueA != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(valueA, dest);
            }
            // Each PBFighterAllInfo is written as a separate field-2 sub-message in list order,
            // with no packing.
            System.Collections.Generic.List<global::data.PBFighterAllInfo> valueA0 = objA.fighters;
            if ((valueA0 != null)) {
                System.Collections.Generic.List<global::data.PBFighterAllInfo>.Enumerator en = valueA0.GetEnumerator();
                try {
                    for (
                    ; en.MoveNext(); ) {
                        global::data.PBFighterAllInfo valueB = en.Current;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken subBeginToken = global::ProtoBuf.ProtoWriter.StartSubItem(valueB, dest);
                        WritePBFighterAllInfo(valueB, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(subBeginToken, dest);
                    }
                }
                finally {
                    en.Dispose();
                }
            }
            // five_element_fighters goes out as repeated field 3 and follows the same
            // null-or-empty-writes-nothing rule.
            System.Collections.Generic.List<global::data.PBFighterAllInfo> list = objA.five_element_fighters;
            if ((list != null)) {
                System.Collections.Generic.List<global::data.PBFighterAllInfo>.Enumerator en0 = list.GetEnumerator();
                try {
                    for (
                    ; en0.MoveNext(); ) {
                        global::data.PBFighterAllInfo valueC = en0.Current;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(valueC, dest);
                        WritePBFighterAllInfo(valueC, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
                finally {
                    en0.Dispose();
                }
            }
            // strategy_skills becomes repeated field 4, tag (4 << 3) | 2 = 34, with each
            // PBStrategySkills written as its own length-delimited record.
            System.Collections.Generic.List<global::data.PBStrategySkills> list0 = objA.strategy_skills;
            if ((list0 != null)) {
                System.Collections.Generic.List<global::data.PBStrategySkills>.Enumerator en1 = list0.GetEnumerator();
                try {
                    for (
                    ; en1.MoveNext(); ) {
                        global::data.PBStrategySkills valueD = en1.Current;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(valueD, dest);
                        // The nested write runs between the sub-item tokens so its length prefix
                        // covers exactly the skill's bytes.
                        WritePBStrategySkills(valueD, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
                    }
                }
                finally {
                    en1.Dispose();
                }
            }
            // Fields 10 and 11 carry form_book_id and form_book_level as varints and are written
            // only when non-zero.
            uint valueD0 = objA.form_book_id;
            if ((valueD0 != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(valueD0, dest);
            }
            uint valueD1 = objA.form_book_level;
            if ((valueD1 != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(valueD1, dest);
            }
            uint valueD2 = objA.role_id;
            // role_id of 0 is not written, so a reader sees no field 20 and keeps its default.
            if ((valueD2 != 0)) {
                // Field 20 as a Variant gives tag (20 << 3) | 0 = 160, encoded as the two bytes
                // 0xA0 0x01.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(valueD2, dest);
            }
            // Preserved unknown fields always come last, after every known field.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(objA, dest);
        }
        
        /// <summary>
        /// Reads what WritePBFightFormationWithAllFighterInfo writes. Lists for fields 2, 3 and 4
        /// grow by consecutive runs of records, and the varints 1, 10, 11 and 20 overwrite on
        /// repeat. Other field numbers become extension data, and an empty message still yields an
        /// instance.
        /// </summary>
        protected static object ReadPBFightFormationWithAllFighterInfo(object obj, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        object obj0 = new data.PBFightFormationWithAllFighterInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj0, source);
                        obj = obj0;
                    }
                    ((data.PBFightFormationWithAllFighterInfo)(obj)).hero = source.ReadUInt32();
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        object obj1 = new data.PBFightFormationWithAllFighterInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj1, source);
                        obj = obj1;
                    }
                    // The list already held by the instance receives the new elements, so field-2
                    // records split across the stream all end up together.
                    System.Collections.Generic.List<data.PBFighterAllInfo> valueA = ((data.PBFightFormationWithAllFighterInfo)(obj)).fighters;
                    if ((valueA == null)) {
                        valueA = new System.Collections.Generic.List<PBFighterAllInfo>();
                    }
                    // The field number is captured so the loop stops as soon as a header for a
                    // different field appears.
                    int fieldNumber = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<global::data.PBFighterAllInfo> list = valueA;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element is read into a fresh PBFighterAllInfo because null is
                        // passed as the target.
                        data.PBFighterAllInfo valueA0 = ((data.PBFighterAllInfo)(ReadPBFighterAllInfo(null, source)));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(valueA0);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if ((num == 3)) {
                    if ((obj == null)) {
                        object obj2 = new data.PBFightFormationWithAllFighterInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    System.Collections.Generic.List<data.PBFighterAllInfo> valueB = ((data.PBFightFormationWithAllFighterInfo)(obj)).five_element_fighters;
                    if ((valueB == null)) {
                        valueB = new System.Collections.Generic.List<PBFighterAllInfo>();
                    }
                    // Field 3 reuses the run-reading pattern for five_element_fighters.
                    int fieldNumber0 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<global::data.PBFighterAllInfo> list0 = valueB;
                        global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        data.PBFighterAllInfo valueB0 = ((data.PBFighterAllInfo)(ReadPBFighterAllInfo(null, source)));
                        global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
                        list0.Add(valueB0);
                    }
                    while (source.TryReadFieldHeader(fieldNumber0));
                    continue;
                }
                if ((num == 4)) {
                    if ((obj == null)) {
                        object obj3 = new data.PBFightFormationWithAllFighterInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                        obj = obj3;
                    }
                    // Field 4 collects PBStrategySkills elements in the order they appear in the
                    // stream.
                    System.Collections.Generic.List<data.PBStrategySkills> valueC = ((data.PBFightFormationWithAllFighterInfo)(obj)).strategy_skills;
                    if ((valueC == null)) {
                        valueC = new System.Collections.Generic.List<PBStrategySkills>();
                    }
                    int fieldNumber1 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<global::data.PBStrategySkills> list1 = valueC;
                        global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // ReadPBStrategySkills is bounded by the surrounding sub-item tokens, so
                        // it cannot read past the element's length prefix.
                        data.PBStrategySkills valueC0 = ((data.PBStrategySkills)(ReadPBStrategySkills(null, source)));
                        global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                        list1.Add(valueC0);
                    }
                    while (source.TryReadFieldHeader(fieldNumber1));
                    continue;
                }
                if ((num == 10)) {
                    if ((obj == null)) {
                        object obj4 = new data.PBFightFormationWithAllFighterInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj4, source);
                        obj = obj4;
                    }
                    ((data.PBFightFormationWithAllFighterInfo)(obj)).form_book_id = source.ReadUInt32();
                    continue;
                }
                if ((num == 11)) {
                    if ((obj == null)) {
                        object obj5 = new data.PBFightFormationWithAllFighterInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj5, source);
                        obj = obj5;
                    }
                    ((data.PBFightFormationWithAllFighterInfo)(obj)).form_book_level = source.ReadUInt32();
                    continue;
                }
                // Field 20 is read as a varint here. That matches the writer above but differs
                // from the master sub-message under the same number in PBFightFormation.
                if ((num == 20)) {
                    if ((obj == null)) {
                        object obj6 = new data.PBFightFormationWithAllFighterInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj6, source);
                        obj = obj6;
                    }
                    ((data.PBFightFormationWithAllFighterInfo)(obj)).role_id = source.ReadUInt32();
                    continue;
                }
                if ((obj == null)) {
                    object obj7 = new data.PBFightFormationWithAllFighterInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(obj7, source);
                    obj = obj7;
                }
                // Any field number not listed above is stored on the object rather than skipped.
                source.AppendExtensionData(((global::ProtoBuf.IExtensible)(obj)));
            }
            // Ensures the return value is never null, even for a zero-length message.
            if ((obj == null)) {
                object obj8 = new data.PBFightFormationWithAllFighterInfo();
                global::ProtoBuf.ProtoReader.NoteObject(obj8, source);
                obj = obj8;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes a PBFightProcedure with these fields: the formations of camp1 as repeated field
        /// 1, camp2 as repeated field 2, the fight sequences as repeated field 10, and the
        /// camp1_win flag as field 100. Each nested formation is written through
        /// WritePBFightFormation, and each sequence through WritePBFightSequence.
        /// </summary>
        protected static void WritePBFightProcedure(object obj, global::ProtoBuf.ProtoWriter dest) {
            if ((obj.GetType() != typeof(PBFightProcedure))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBFightProcedure), obj.GetType());
            }
            global::data.PBFightProcedure objA = ((global::data.PBFightProcedure)(obj));
            // camp1 may hold several formations; each becomes its own field-1 record, and nothing
            // is written when the list is null or empty.
            System.Collections.Generic.List<global::data.PBFightFormation> list = objA.camp1;
            if ((list != null)) {
                System.Collections.Generic.List<global::data.PBFightFormation>.Enumerator en = list.GetEnumerator();
                try {
                    for (
                    ; en.MoveNext(); ) {
                        global::data.PBFightFormation valueA = en.Current;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken subBeginToken = global::ProtoBuf.ProtoWriter.StartSubItem(valueA, dest);
                        // Recurses into the formation writer, which in turn nests fighters and the
                        // master hero, so one procedure can produce several levels of
                        // length-delimited blocks.
                        WritePBFightFormation(valueA, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(subBeginToken, dest);
                    }
                }
                finally {
                    en.Dispose();
                }
            }
            // camp2 mirrors camp1 under field 2, so the reader can tell the two sides apart by
            // field number alone.
            System.Collections.Generic.List<global::data.PBFightFormation> list0 = objA.camp2;
            if ((list0 != null)) {
                System.Collections.Generic.List<global::data.PBFightFormation>.Enumerator en0 = list0.GetEnumerator();
                try {
                    for (
                    ; en0.MoveNext(); ) {
                        global::data.PBFightFormation valueB = en0.Current;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(valueB, dest);
                        WritePBFightFormation(valueB, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
                finally {
                    en0.Dispose();
                }
            }
            // Sequences are emitted in list order as repeated field 10, tag 82, and the reader
            // appends them in the same order.
            System.Collections.Generic.List<global::data.PBFightSequence> list1 = objA.sequences;
            if ((list1 != null)) {
                System.Collections.Generic.List<global::data.PBFightSequence>.Enumerator en1 = list1.GetEnumerator();
                try {
                    for (
                    ; en1.MoveNext(); ) {
                        global::data.PBFightSequence valueC = en1.Current;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(valueC, dest);
                        WritePBFightSequence(valueC, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
                    }
                }
                finally {
                    en1.Dispose();
                }
            }
            bool valueC0 = objA.camp1_win;
            // Only true is written; false, the default, produces no bytes, and the reader then
            // leaves camp1_win at its initial value.
            if ((valueC0 == true)) {
                // Field 100 with wire type Variant gives tag 800, encoded as the two varint bytes
                // 0xA0 0x06, followed by a single 0x01 byte for true.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(valueC0, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(objA, dest);
        }
        
        /// <summary>
        /// Reads a PBFightProcedure by dispatching fields 1, 2 and 10 into list runs of nested
        /// formations and sequences, and field 100 into the boolean flag. Unrecognized fields are
        /// kept as extension data.
        /// </summary>
        protected static object ReadPBFightProcedure(object obj, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        object obj0 = new data.PBFightProcedure();
                        global::ProtoBuf.ProtoReader.NoteObject(obj0, source);
                        obj = obj0;
                    }
                    // Formations for camp1 are appended to the instance's existing list, so
                    // field-1 records spread across the stream accumulate together.
                    System.Collections.Generic.List<data.PBFightFormation> valueA = ((data.PBFightProcedure)(obj)).camp1;
                    if ((valueA == null)) {
                        valueA = new System.Collections.Generic.List<PBFightFormation>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<global::data.PBFightFormation> list = valueA;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each formation is read recursively by ReadPBFightFormation into a new
                        // instance, because the target passed is null.
                        data.PBFightFormation valueA0 = ((data.PBFightFormation)(ReadPBFightFormation(null, source)));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(valueA0);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        object obj1 = new data.PBFightProcedure();
                        global::ProtoBuf.ProtoReader.NoteObject(obj1, source);
                        obj = obj1;
                    }
                    // camp2 is filled by the same run logic, keyed on field 2.
                    System.Collections.Generic.List<data.PBFightFormation> valueB = ((data.PBFightProcedure)(obj)).camp2;
                    if ((valueB == null)) {
                        valueB = new System.Collections.Generic.List<PBFightFormation>();
                    }
                    int fieldNumber0 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<global::data.PBFightFormation> list0 = valueB;
                        global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        data.PBFightFormation valueB0 = ((data.PBFightFormation)(ReadPBFightFormation(null, source)));
                        global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
                        list0.Add(valueB0);
                    }
                    while (source.TryReadFieldHeader(fieldNumber0));
                    continue;
                }
                if ((num == 10)) {
                    if ((obj == null)) {
                        object obj2 = new data.PBFightProcedure();
                        global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    // Field 10 records become PBFightSequence elements, each read into a new
                    // object.
                    System.Collections.Generic.List<data.PBFightSequence> valueC = ((data.PBFightProcedure)(obj)).sequences;
                    if ((valueC == null)) {
                        valueC = new System.Collections.Generic.List<PBFightSequence>();
                    }
                    int fieldNumber1 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<global::data.PBFightSequence> list1 = valueC;
                        global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        data.PBFightSequence valueC0 = ((data.PBFightSequence)(ReadPBFightSequence(null, source)));
                        global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                        list1.Add(valueC0);
                    }
                    while (source.TryReadFieldHeader(fieldNumber1));
                    continue;
                }
                // A repeated field 100 overwrites the flag, so the last occurrence decides it.
                if ((num == 100)) {
                    if ((obj == null)) {
                        object obj3 = new data.PBFightProcedure();
                        global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                        obj = obj3;
                    }
                    ((data.PBFightProcedure)(obj)).camp1_win = source.ReadBoolean();
                    continue;
                }
                if ((obj == null)) {
                    object obj4 = new data.PBFightProcedure();
                    global::ProtoBuf.ProtoReader.NoteObject(obj4, source);
                    obj = obj4;
                }
                // Unknown fields survive on the procedure so a rewrite can reproduce them.
                source.AppendExtensionData(((global::ProtoBuf.IExtensible)(obj)));
            }
            // A procedure message with no fields still comes back as a new, empty
            // PBFightProcedure.
            if ((obj == null)) {
                object obj5 = new data.PBFightProcedure();
                global::ProtoBuf.ProtoReader.NoteObject(obj5, source);
                obj = obj5;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes a PBFightSequence with these fields: group1 and group2 as varints 1 and 2, rounds
        /// as repeated field 10, compare_inner_power as an optional sub-message at field 11, and
        /// camp1_win at field 100. Zero groups, a null comparison and a false flag are all omitted.
        /// </summary>
        protected static void WritePBFightSequence(object obj, global::ProtoBuf.ProtoWriter dest) {
            if ((obj.GetType() != typeof(PBFightSequence))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBFightSequence), obj.GetType());
            }
            global::data.PBFightSequence objA = ((global::data.PBFightSequence)(obj));
            // group1 and group2 are written independently, and each is skipped when it is 0.
            uint valueA = objA.group1;
            if ((valueA != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(valueA, dest);
            }
            uint valueA0 = objA.group2;
            if ((valueA0 != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(valueA0, dest);
            }
            // Each PBRound is nested as its own field-10 record, so a sequence with four rounds
            // writes four length-delimited blocks in list order.
            System.Collections.Generic.List<global::data.PBRound> list = objA.rounds;
            if ((list != null)) {
                System.Collections.Generic.List<global::data.PBRound>.Enumerator en = list.GetEnumerator();
                try {
                    for (
                    ; en.MoveNext(); ) {
                        global::data.PBRound valueA1 = en.Current;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken subBeginToken = global::ProtoBuf.ProtoWriter.StartSubItem(valueA1, dest);
                        WritePBRound(valueA1, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(subBeginToken, dest);
                    }
                }
                finally {
                    en.Dispose();
                }
            }
            // compare_inner_power is a single optional sub-message, written only when set, under
            // tag (11 << 3) | 2 = 90.
            global::data.PBCompareInnerPower valueB = objA.compare_inner_power;
            if ((valueB != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(valueB, dest);
                WritePBCompareInnerPower(valueB, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            bool valueC = objA.camp1_win;
            // As in the procedure writer, only a true flag is emitted, as field 100.
            if ((valueC == true)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(valueC, dest);
            }
            // Extension data captured on read goes out after field 100, keeping all known fields
            // ahead of it.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(objA, dest);
        }
        
        /// <summary>
        /// Reads a PBFightSequence. Varint fields 1, 2 and 100 overwrite on repeat, field 10
        /// appends PBRound elements in runs, and field 11 merges into any existing
        /// compare_inner_power. Other fields become extension data.
        /// </summary>
        protected static object ReadPBFightSequence(object obj, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                if ((num == 1)) {
                    if ((obj == null)) {
                        object obj0 = new data.PBFightSequence();
                        global::ProtoBuf.ProtoReader.NoteObject(obj0, source);
                        obj = obj0;
                    }
                    ((data.PBFightSequence)(obj)).group1 = source.ReadUInt32();
                    continue;
                }
                if ((num == 2)) {
                    if ((obj == null)) {
                        object obj1 = new data.PBFightSequence();
                        global::ProtoBuf.ProtoReader.NoteObject(obj1, source);
                        obj = obj1;
                    }
                    ((data.PBFightSequence)(obj)).group2 = source.ReadUInt32();
                    continue;
                }
                if ((num == 10)) {
                    if ((obj == null)) {
                        object obj2 = new data.PBFightSequence();
                        global::ProtoBuf.ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    // Rounds are added to the sequence's existing list, keeping stream order
                    // within and across runs of field-10 records.
                    System.Collections.Generic.List<data.PBRound> valueA = ((data.PBFightSequence)(obj)).rounds;
                    if ((valueA == null)) {
                        valueA = new System.Collections.Generic.List<PBRound>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<global::data.PBRound> list = valueA;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // ReadPBRound gets null, so every record produces a separate round object.
                        data.PBRound valueA0 = ((data.PBRound)(ReadPBRound(null, source)));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(valueA0);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if ((num == 11)) {
                    if ((obj == null)) {
                        object obj3 = new data.PBFightSequence();
                        global::ProtoBuf.ProtoReader.NoteObject(obj3, source);
                        obj = obj3;
                    }
                    // Holds the owning sequence so the merged comparison can be assigned back
                    // after the nested read.
                    object obj4 = obj;
                    data.PBCompareInnerPower valueB = ((data.PBFightSequence)(obj)).compare_inner_power;
                    global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The existing compare_inner_power is passed in, so a second field-11 record
                    // updates the same object instead of starting over.
                    data.PBCompareInnerPower valueC = ((data.PBCompareInnerPower)(ReadPBCompareInnerPower(valueB, source)));
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
                    // The reference on the sequence is replaced only when the nested read returns
                    // a non-null value.
                    if ((valueC != null)) {
                        ((data.PBFightSequence)(obj4)).compare_inner_power = valueC;
                    }
                    continue;
                }
                if ((num == 100)) {
                    if ((obj == null)) {
                        object obj5 = new data.PBFightSequence();
                        global::ProtoBuf.ProtoReader.NoteObject(obj5, source);
                        obj = obj5;
                    }
                    ((data.PBFightSequence)(obj)).camp1_win = source.ReadBoolean();
                    continue;
                }
                if ((obj == null)) {
                    object obj6 = new data.PBFightSequence();
                    global::ProtoBuf.ProtoReader.NoteObject(obj6, source);
                    obj = obj6;
                }
                // Unrecognized field numbers are preserved as extension data instead of being
                // discarded.
                source.AppendExtensionData(((global::ProtoBuf.IExtensible)(obj)));
            }
            // A sequence message with no fields yields a new, empty instance.
            if ((obj == null)) {
                object obj7 = new data.PBFightSequence();
                global::ProtoBuf.ProtoReader.NoteObject(obj7, source);
                obj = obj7;
            }
            return obj;
        }
        
        /// <summary>
        /// Writes a PBFormation. hero is a nested PBHeroWarriorFormationPosition at field 1, not a
        /// varint as in PBFightFormation. fight_cards and five_element_cards are repeated card
        /// positions at fields 2 and 3, formbook_id is a nested PBUniqueId at field 4, and
        /// strategy_skill_orders is a repeated varint at field 20.
        /// </summary>
        protected static void WritePBFormation(object obj, global::ProtoBuf.ProtoWriter dest) {
            if ((obj.GetType() != typeof(PBFormation))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::data.PBFormation), obj.GetType());
            }
            global::data.PBFormation objA = ((global::data.PBFormation)(obj));
            data.PBHeroWarriorFormationPosition valueA = objA.hero;
            // A null hero position writes nothing; otherwise it becomes one length-delimited block
            // at field 1.
            if ((valueA != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken subBeginToken = global::ProtoBuf.ProtoWriter.StartSubItem(valueA, dest);
                WritePBHeroWarriorFormationPosition(valueA, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subBeginToken, dest);
            }
            // Each card position in fight_cards becomes its own field-2 record, preserving list
            // order.
            System.Collections.Generic.List<global::data.PBCardWarriorFormationPosition> valueA0 = objA.fight_cards;
            if ((valueA0 != null)) {
                System.Collections.Generic.List<global::data.PBCardWarriorFormationPosition>.Enumerator en = valueA0.GetEnumerator();
                try {
                    for (
                    ; en.MoveNext(); ) {
                        global::data.PBCardWarriorFormationPosition valueB = en.Current;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(valueB, dest);
                        WritePBCardWarriorFormationPosition(valueB, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
                finally {
                    en.Dispose();
                }
            }
            // five_element_cards follows the same unpacked pattern under field 3.
            System.Collections.Generic.List<global::data.PBCardWarriorFormationPosition> list = objA.five_element_cards;
            if ((list != null)) {
                System.Collections.Generic.List<global::data.PBCardWarriorFormationPosition>.Enumerator en0 = list.GetEnumerator();
                try {
                    for (
                    ; en0.MoveNext(); ) {
                        global::data.PBCardWarriorFormationPosition valueC = en0.Current;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(valueC, dest);
                        WritePBCardWarriorFormationPosition(valueC, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
                    }
                }
                finally {
                    en0.Dispose();
                }
            }
            // formbook_id is a nested message, so it is skipped only when the reference is null,
            // with no zero-value check.
            data.PBUniqueId valueC0 = objA.formbook_id;
            if ((valueC0 != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(valueC0, dest);
                WritePBUniqueId(valueC0, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
            }
            // The uint list is written unpacked, with one header per value. For example, [5, 7]
            // produces A0 01 05 A0 01 07: the two-byte tag 160 before each varint, six bytes in
            // all.
            System.Collections.Generic.List<uint> list0 = objA.strategy_skill_orders;
            if ((list0 != null)) {
                System.Collections.Generic.List<uint>.Enumerator en1 = list0.GetEnumerator();
                try {
                    for (
                    ; en1.MoveNext(); ) {
                        uint valueD = en1.Current;
                        // Field 20 uses wire type Variant, so each value is written as a bare
                        // varint with no length prefix, unlike the nested fields above.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
                        global::ProtoBuf.ProtoWriter.WriteUInt32(valueD, dest);
                    }
                }
                finally {
                    en1.Dispose();
                }
            }
            // Unknown fields stored on the formation are written last, after
            // strategy_skill_orders.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(objA, dest);
        }
    }

#pragma warning restore CS1591, CS0612, CS3021
