/*
 * Choice sets for editor values: a number or time can be absent, fixed or random, and a percentage
 * can be fixed or random.
 */
namespace VALVIVEL.PrireVan.Gui.Editors
{
    public enum ValvivelNumberOption { NoNumber, FixedNumber, RandomNumber };
    public enum ValvivelTimeOption { NoTime, FixedTime, RandomTime };
    public enum ValvivelPercentOption { FixedValue, RandomValue };
}
