using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Logic.GroupAction;

namespace VALVIVEL.PrireVan.Gui.Editors.GroupAction
{
    /// <summary>
    /// Interface that defines methods to add custom group actions to the group action panel
    /// </summary>
    public interface IValvivelGroupActionEditor
    {
        void Init(ValvivelProfile profile);
        /// <summary>
        /// Returns false when the entered values are rejected; the group trigger should then be
        /// left unsaved.
        /// </summary>
        bool CheckGroupActionAndSaveValues(ValvivelGroupTrigger groupTrigger);
        void ShowGroupAction(ValvivelGroupTrigger groupTrigger);
    }
}
