using System.Drawing;
using Automation.Core.TaskModel.WindowModel;
using Automation.ObjectModel;
using Automation.ObjectAccessibility;
namespace TA.EditorX.UI.AvatarRepository
{
    /// <summary>
    /// Structure representing the Avatar properties  
    /// </summary>
    public class AvatarStructure
    {
        /// <summary>
        /// Gets/Sets the Avatar Image for
        /// </summary>
        public Image AvatarImage;
        /// <summary>
        /// Gets/Sets the Source Structure
        /// </summary>
        public WindowStructure SourceStructure;
        /// <summary>
        /// Gets/Sets the ObjectNode
        /// </summary>
        public AAObjectNode ObjectNode;
        /// <summary>
        /// Gets/Sets the AvatarType
        /// </summary>
        public AvatarType TypeOfAvatar;
        /// <summary>
        /// Gets/Sets the Create Technoloy
        /// </summary>
        public AAOABTechnology CreateTechnoloy;
    }
}
