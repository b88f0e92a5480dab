/*
 * Protobuf-net contract that describes a loot reward as eight independent repeated lists:
 * parameter awards, template item awards, equips, warrior cards, org_air, skill, form_book and
 * words entries. A reward can mix any number of entries of each kind, and any list may be empty.
 * PBMailGift, PBLevelSale and PBLoopActivity all embed it, so changing a tag here changes every
 * message that carries a reward.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace data
{
	[ProtoContract(Name = @"PBLootReward")]
	[Serializable]
	public class PBLootReward : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Every list is readonly and created up front, so no list property returns null, even
        /// after decoding a reward that had no entries of that kind.
        /// </summary>
        private readonly List<data.PBParamLootAward> _param_awards = new List<data.PBParamLootAward>();
        private readonly List<data.PBTemplateItemLootAward> _template_awards = new List<data.PBTemplateItemLootAward>();
        private readonly List<PBEquip> _equips = new List<PBEquip>();
        private readonly List<PBCardWarrior> _warrior_cards = new List<PBCardWarrior>();
        private readonly List<PBOrgAir> _org_air = new List<PBOrgAir>();
        private readonly List<PBSkill> _skill = new List<PBSkill>();
        private readonly List<PBFormBook> _form_book = new List<PBFormBook>();
        private readonly List<PBWords> _words = new List<PBWords>();

        public PBLootReward() { }

        [ProtoMember(1, Name = @"param_awards", DataFormat = DataFormat.Default)]
        public List<data.PBParamLootAward> param_awards
        {
            get { return _param_awards; }
        }

        [ProtoMember(2, Name = @"template_awards", DataFormat = DataFormat.Default)]
        public List<data.PBTemplateItemLootAward> template_awards
        {
            get { return _template_awards; }
        }

        [ProtoMember(3, Name = @"equips", DataFormat = DataFormat.Default)]
        public List<PBEquip> equips
        {
            get { return _equips; }
        }

        [ProtoMember(4, Name = @"warrior_cards", DataFormat = DataFormat.Default)]
        public List<PBCardWarrior> warrior_cards
        {
            get { return _warrior_cards; }
        }

        [ProtoMember(5, Name = @"org_air", DataFormat = DataFormat.Default)]
        public List<PBOrgAir> org_air
        {
            get { return _org_air; }
        }

        [ProtoMember(6, Name = @"skill", DataFormat = DataFormat.Default)]
        public List<PBSkill> skill
        {
            get { return _skill; }
        }

        [ProtoMember(7, Name = @"form_book", DataFormat = DataFormat.Default)]
        public List<PBFormBook> form_book
        {
            get { return _form_book; }
        }

        [ProtoMember(8, Name = @"words", DataFormat = DataFormat.Default)]
        public List<PBWords> words
        {
            get { return _words; }
        }

        /// <summary>
        /// When createIfMissing is true, this lazily creates storage for unmapped fields. Fields
        /// with tags beyond 8, written by another schema, then survive a round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
#pragma warning restore 1591
