using System.Collections.Generic;
using static SolraTo.ViewModel;

namespace SolraTo
{
    /// <summary>
    /// Static state shared between the view and the copy logic; it must be filled before Execute
    /// runs.
    /// </summary>
    class ViewTools
    {
        /// <summary>
        /// Lista de atributos disponibles para asignar al objeto seleccionado
        /// </summary>
        public static List<EntityAttribute> EntityAttributes { get; set; }

        /// <summary>
        /// lista de atributos ha asignar
        /// </summary>
        public static List<EntityAttribute> EntityAttributesChecked { get; set; }

        /// <summary>
        /// Propiedad para los checkbox
        /// </summary>
        public static bool IsCheckedAll { get; set; }

        /// <summary>
        /// True overwrites existing bar values; false keeps them and only adds missing keys.
        /// </summary>
        public static bool IsReplaceValue { get; set; }
        public static bool IsMultiple { get; set; }
    }
}
