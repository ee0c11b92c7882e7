// Stands in for Tekla Structures' Open API user interface (Tekla.Structures.Model.UI), which needs a
// running Tekla Structures: the user's selection is kept in this process, and the stand-in's user
// picks the first selected part.
using System.Collections.Generic;
using System.Linq;

namespace Tekla.Structures.Model.UI
{
    public class ModelObjectSelector
    {
        /// <summary>
        /// The objects currently selected in the model.
        /// </summary>
        public static List<ModelObject> Selection { get; } = new List<ModelObject>();

        public ModelObjectEnumerator GetSelectedObjects()
        {
            return new ModelObjectEnumerator(Selection);
        }
    }

    public class Picker
    {
        public enum PickObjectEnum
        {
            PICK_ONE_PART
        }

        /// <summary>
        /// Throws, as an interrupted pick does, when no part is selected.
        /// </summary>
        public ModelObject PickObject(PickObjectEnum type)
        {
            return ModelObjectSelector.Selection.OfType<Part>().First();
        }
    }
}
