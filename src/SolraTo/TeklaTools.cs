using QCLibraryTekla;
using System.Collections.Generic;
using Tekla.Structures.Model;
using static SolraTo.ViewModel;

namespace SolraTo
{
    /// <summary>
    /// Holds the shared model connection and builds the fixed catalogue of user attributes offered
    /// in the view.
    /// </summary>
    class TeklaTools
    {
        #region Tekla API

        //Obtenemos el modelo actual
        public static Model MyModel { get; set; }

        /// <summary>
        /// Método que Conecta el add-in con el modelo de Tekla Structures.
        /// </summary>
        public static bool IsModelConnected()
        {
            // Creates the model handle lazily and reuses it on later calls.
            if (MyModel == null)
            {
                MyModel = new Model();
            }

            // A handle can exist while no model is open, so the status is checked on every call.
            if (MyModel.GetConnectionStatus())
            {
                return true;
            }

            return false;
        }

        //Creamos el listado de atributos de usuario disponibles.
        public static void GetEntityAttributes()
        {

            // The second argument is the user attribute key read from the host and written to the
            // bars; the first is only the label shown.
            List<EntityAttribute> entityAttributes = new List<EntityAttribute>();
           
            EntityAttribute entityAttribute = GetEntityAttribute("Bloque", "QC_BLOCK");
            entityAttributes.Add(entityAttribute);

            entityAttribute = GetEntityAttribute("Ubicacion", "QC_UBICATION");
            entityAttributes.Add(entityAttribute);

            entityAttribute = GetEntityAttribute("Nivel", "QC_LEVEL");
            entityAttributes.Add(entityAttribute);

            // This key and QC_TYPE are always filled from finish and name, not from the host user
            // attributes.
            entityAttribute = GetEntityAttribute("Aplicacion", "QC_APPLICATION");
            entityAttributes.Add(entityAttribute);

            entityAttribute = GetEntityAttribute("Tipo", "QC_TYPE");
            entityAttributes.Add(entityAttribute);

            entityAttribute = GetEntityAttribute("Plano", "QC_SHEET");
            entityAttributes.Add(entityAttribute);

            entityAttribute = GetEntityAttribute("Vaciado", "QC_EMPTYING");
            entityAttributes.Add(entityAttribute);

            entityAttribute = GetEntityAttribute("Orden de Produccion", "QC_OP");
            entityAttributes.Add(entityAttribute);


            entityAttribute = GetEntityAttribute("Lookahead", "QC_LOOKAHEAD");
            entityAttributes.Add(entityAttribute);


            // Replaces the whole catalogue, so checked states from an earlier build are lost.
            ViewTools.EntityAttributes = entityAttributes;

        }

        /// <summary>
        /// Método que crea un objeto EntityAttribute
        /// </summary>
        /// <param name="name"> Nombre del atributo </param>
        /// <param name="internalName"> Nombre interno del atributo </param>
        /// <returns></returns>
        private static EntityAttribute GetEntityAttribute(string name, string internalName)
        {
            EntityAttribute entityAttribute = new EntityAttribute();

            entityAttribute.Name = name;
            entityAttribute.InternalName = internalName;
            // New entries start in the state of the select-all box at the moment the list is
            // built.
            entityAttribute.IsChecked = ViewTools.IsCheckedAll;

            return entityAttribute;
        }

        #endregion

        #region Class TeklaTools methods

        /// <summary>
        /// Método para obtener los objetos seleccionados en el modelo.
        /// </summary>
        /// <returns> retorna una lista de tipo ModelObject</returns>
        public static List<ModelObject> GetPartsSelect()
        {
            // Always a list; in single mode it holds exactly one entry, whatever the selection
            // call returns.
            List<ModelObject> parts = new List<ModelObject>();

            // The multiple flag decides whether one picked part or the whole current selection is
            // processed.
            if (ViewTools.IsMultiple)
            {
                parts = SelectionElements.ReturnPartsSelection(TeklaTools.MyModel);
            }
            else
            {
                parts.Add(SelectionElements.ReturnPartSelection(TeklaTools.MyModel));
            }

            return parts;
        }

        #endregion

    }
}
