/*
 * Names the kinds of group action: a simple group trigger or a running light.
 */
namespace VALVIVEL.PrireVan.Logic.GroupAction
{
    public enum ValvivelGroupActionType { SimpleGroupTrigger, RunningLight };
}
