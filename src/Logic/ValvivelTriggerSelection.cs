/*
 * Represents one trigger choice: either a single trigger type or a group trigger, with Type
 * telling which of the two is filled. Each constructor sets Type and its own member only, leaving
 * the other at its default. ToString turns the choice into translated text.
 */
using System;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using VALVIVEL.PrireVan.Logic.GroupAction;

namespace VALVIVEL.PrireVan.Logic
{
    public class ValvivelTriggerSelection
    {
        #region Constructors

        public ValvivelTriggerSelection(ValvivelTriggerType singleTriggerType)
        {
            Type = ValvivelTriggerSelectionType.SingleTrigger;
            SingleTriggerType = singleTriggerType;
        }

        public ValvivelTriggerSelection(ValvivelGroupTrigger groupTrigger)
        {
            Type = ValvivelTriggerSelectionType.GroupTrigger;
            GroupTrigger = groupTrigger;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Single types are described in general terms with "x%" because no threshold is held here.
        /// A group trigger is passed as the argument of the translated "[Group trigger]" text. Any
        /// Type or SingleTriggerType value without a case throws NotImplementedException.
        /// </summary>
        public override string ToString()
        {
            string s = string.Empty;
            switch (Type)
            {
                case ValvivelTriggerSelectionType.SingleTrigger:
                    switch (SingleTriggerType)
                    {
                        case ValvivelTriggerType.Always:
                            s = ValvivelMultiLanguage.Translate("Always active");
                            break;
                        case ValvivelTriggerType.InputValueGreaterThan:
                            s = ValvivelMultiLanguage.Translate("Active if hand controller value is greater than x%");
                            break;
                        case ValvivelTriggerType.InputValueLessThan:
                            s = ValvivelMultiLanguage.Translate("Active if hand controller value is less than x%");
                            break;
                        case ValvivelTriggerType.Random:
                            s = ValvivelMultiLanguage.Translate("Random activation");
                            break;
                        case ValvivelTriggerType.RandomAndInputValueGreaterThan:
                            s = ValvivelMultiLanguage.Translate("Random activation if hand controller value is greater than x%");
                            break;
                        case ValvivelTriggerType.RandomAndInputValueLessThan:
                            s = ValvivelMultiLanguage.Translate("Random activation if hand controller value is less than x%");
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    break;
                case ValvivelTriggerSelectionType.GroupTrigger:
                    s = ValvivelMultiLanguage.Translate("[Group trigger] {0}", GroupTrigger); 
                    break;
                default:
                    throw new NotImplementedException();
            }

            return s;
        }

        #endregion

        #region Properties

        public ValvivelTriggerSelectionType Type { get; set; }

        /// <summary>
        /// Only meaningful when Type is SingleTrigger. The group-trigger constructor leaves it at
        /// the enum's default value.
        /// </summary>
        public ValvivelTriggerType SingleTriggerType { get; set; }

        /// <summary>
        /// Null unless the object was built through the group-trigger constructor or the property
        /// is set later.
        /// </summary>
        public ValvivelGroupTrigger GroupTrigger { get; set; }

        #endregion
    }
}
