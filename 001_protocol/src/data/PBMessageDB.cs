/*
 * Protobuf-net contract for a stored message: a message string and an add_info string, alongside
 * nine repeated lists of attachments: equips, warrior cards, template item numbers, loot rewards,
 * form books, skills, org_air, words and hero entries. Several of these kinds also appear in
 * PBLootReward, which is itself one of the list types here, so an attachment can sit either
 * directly in a list or inside a loot_reward entry. The class does no merging or validation, and
 * each list is encoded as its own repeated field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

#pragma warning disable 1591

namespace data
{
    [ProtoContract(Name = @"PBMessageDB")]
    [Serializable]
    public class PBMessageDB : IExtensible
    {
        private string _message = "";
        private readonly List<PBEquip> _equips = new List<PBEquip>();
        private readonly List<PBCardWarrior> _warrior_cards = new List<PBCardWarrior>();
        private readonly List<uint> _template_items = new List<uint>();
        private readonly List<PBLootReward> _loot_reward = new List<PBLootReward>();
        private readonly List<PBFormBook> _form_books = new List<PBFormBook>();
        private readonly List<PBSkill> _skills = new List<PBSkill>();
        private readonly List<PBOrgAir> _org_air = new List<PBOrgAir>();
        private readonly List<PBWords> _words = new List<PBWords>();
        private string _add_info = "";
        private readonly List<PBHero> _hero = new List<PBHero>();
        private IExtension extensionObject;

        public PBMessageDB() { }

        /// <summary>
        /// This is a default-valued string: it is not written when unchanged, so decoding a message
        /// without it leaves the value from the initializer.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"message", DataFormat = DataFormat.Default)]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        [ProtoMember(2, Name = @"equips", DataFormat = DataFormat.Default)]
        public List<PBEquip> equips
        {
            get { return _equips; }
        }

        [ProtoMember(3, Name = @"warrior_cards", DataFormat = DataFormat.Default)]
        public List<PBCardWarrior> warrior_cards
        {
            get { return _warrior_cards; }
        }

        /// <summary>
        /// These are plain numbers, not messages: each uint is written as a separate unpacked
        /// varint under tag 4.
        /// </summary>
        [ProtoMember(4, Name = @"template_items", DataFormat = DataFormat.TwosComplement)]
        public List<uint> template_items
        {
            get { return _template_items; }
        }

        [ProtoMember(5, Name = @"loot_reward", DataFormat = DataFormat.Default)]
        public List<PBLootReward> loot_reward
        {
            get { return _loot_reward; }
        }

        [ProtoMember(6, Name = @"form_books", DataFormat = DataFormat.Default)]
        public List<PBFormBook> form_books
        {
            get { return _form_books; }
        }

        [ProtoMember(7, Name = @"skills", DataFormat = DataFormat.Default)]
        public List<PBSkill> skills
        {
            get { return _skills; }
        }

        [ProtoMember(8, Name = @"org_air", DataFormat = DataFormat.Default)]
        public List<PBOrgAir> org_air
        {
            get { return _org_air; }
        }

        [ProtoMember(9, Name = @"words", DataFormat = DataFormat.Default)]
        public List<PBWords> words
        {
            get { return _words; }
        }

        /// <summary>
        /// Tag 10 sits between the list tags, and this field is omitted on write while it equals
        /// its default.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(10, IsRequired = false, Name = @"add_info", DataFormat = DataFormat.Default)]
        public string add_info
        {
            get { return _add_info; }
            set { _add_info = value; }
        }

        /// <summary>
        /// This is the highest tag in the type, so a new field needs a tag not used here (1 to 11)
        /// to avoid clashing with stored data.
        /// </summary>
        [ProtoMember(11, Name = @"hero", DataFormat = DataFormat.Default)]
        public List<PBHero> hero
        {
            get { return _hero; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
