/// <summary>
/// Names of the child objects in the prefabs of the shared screens (modal, item/equip/skill/gem
/// info, rewards, formation bag ...), by the kind of component the SpriteLink keeps them as. The
/// ToString() of a member is the child's name, so the members are spelt as the children are.
/// </summary>
public class ModuleStringDefine
{
    /// <summary>
    /// Button children, grouped by the UI class that holds them and then by one enum per screen.
    /// </summary>
    public class ButtonModuleComponent
    {
        public class UIButton
        {
            /// <summary>
            /// Members are written in alphabetical order, so adding a name shifts the numbers of
            /// the members after it. Code should use the names, not their numbers.
            /// </summary>
            public enum FormBookInfo
            {
                closeBtn,
                ok,
            }

            public enum FormationWarriorBag
            {
                checkBtn,
                closeBtn,
                switchBtn,
            }

            /// <summary>
            /// ToString must give the child's exact name, case included. That is why this enum name
            /// and its members start in lower case.
            /// </summary>
            public enum beiBaoResUseMore
            {
                add,
                addTen,
                cancel,
                close,
                minus,
                minusTen,
                ok,
            }

            public enum equipInfo
            {
                closeBtn,
                sellBtn,
                upBtn,
            }

            public enum gemInfo
            {
                closeBtn,
                left,
                right,
            }

            /// <summary>
            /// The same screen also appears as getReward in the Transform group and as
            /// getRewardChild in the Sprite group. Its children are split by the kind of component
            /// each is read as.
            /// </summary>
            public enum getReward
            {
                btn,
                okBtn,
            }

            public enum itemInfo
            {
                closeBtn,
                useBtn,
            }

            public enum modal
            {
                closeBtn,
                leftBtn,
                rightBtn,
            }

            /// <summary>
            /// skillInfo also has leftBtn and rightBtn in the SpriteText group, so the group used
            /// decides which component a name is read as.
            /// </summary>
            public enum skillInfo
            {
                closeBtn,
                leftBtn,
                rightBtn,
            }
        }
    }

    public class LabelModuleComponent
    {
        /// <summary>
        /// Only FormBookInfo has a child in this group, props.
        /// </summary>
        public class LableArray
        {
            public enum FormBookInfo
            {
                props,
            }
        }

        /// <summary>
        /// Text children. A screen's enum here sits next to its enums in the other groups under the
        /// same name.
        /// </summary>
        public class SpriteText
        {
            public enum FormBookInfo
            {
                desc,
                itemType,
                lv,
                name,
            }

            public enum FormationWarriorBag
            {
                desc,
                level,
                name,
                price,
            }

            /// <summary>
            /// ani001 has a single text child.
            /// </summary>
            public enum ani001
            {
                text,
            }

            public enum beiBaoResUseMore
            {
                num,
            }

            public enum equipInfo
            {
                bonus,
                explain,
                gemprop1,
                gemprop2,
                growth,
                itemName,
                lv,
                primi,
                sell,
                strengthen,
                type,
            }

            public enum gemInfo
            {
                effect,
                explain,
                itemName,
                left,
                lv,
                right,
            }

            public enum itemInfo
            {
                effect,
                explain,
                itemName,
                num,
            }

            public enum modal
            {
                desc,
                leftLabel,
                rightLabel,
                title,
            }

            public enum skillInfo
            {
                bluePower,
                costPower,
                effect,
                explain,
                itemName,
                /// <summary>
                /// The same names as the button enum's leftBtn and rightBtn, read here as text.
                /// </summary>
                leftBtn,
                lv,
                redPower,
                rightBtn,
                type,
            }
        }
    }

    /// <summary>
    /// Children fetched as plain objects. newSign appears in equipInfo, itemInfo and skillInfo
    /// alike.
    /// </summary>
    public class ObjectModuleComponent
    {
        public class Object
        {
            public enum equipInfo
            {
                newSign,
                price,
                star,
                starBG,
            }

            public enum itemInfo
            {
                newSign,
            }

            public enum skillInfo
            {
                /// <summary>
                /// costPower is also a SpriteText member of skillInfo.
                /// </summary>
                costPower,
                newSign,
                price,
                red,
            }
        }
    }

    public class SpriteModuleComponent
    {
        public class Sprite
        {
            public enum FormBookInfo
            {
                bg,
                icon,
                quality,
                type,
            }

            public enum FormationWarriorBag
            {
                icon,
                quality,
                qualityChar,
            }

            public enum equipInfo
            {
                grade,
                icon,
                quality,
                qualityBG,
            }

            public enum gemInfo
            {
                bg,
                icon,
                qualityBg,
            }

            /// <summary>
            /// Unlike the other enums, these members start with capitals, matching the child names
            /// they must equal.
            /// </summary>
            public enum getRewardChild
            {
                Child,
                Icon,
                Name,
                Num,
                Quality,
            }

            public enum itemInfo
            {
                icon,
                quality,
                qualityBG,
            }

            public enum skillInfo
            {
                icon,
                left,
                quality,
                qualityBG,
                qualityLeftTop,
                right,
            }
        }
    }

    /// <summary>
    /// FormationWarriorBag sits directly in this class, while getReward is nested one level lower
    /// under Transform, so the two are reached by different paths.
    /// </summary>
    public class TransformModuleComponent
    {
        public enum FormationWarriorBag
        {
            allProps,
            star,
            starBG,
        }

        public class Transform
        {
            public enum getReward
            {
                reward,
            }
        }
    }
}
