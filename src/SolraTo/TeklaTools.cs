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
        public static void GetEntityAtrributes()
        {

            // The second argument is the user attribute key read from the host and written to the
            // bars; the first is only the label shown.
            List<EntityAtrribute> entityAtrributes = new List<EntityAtrribute>();
           
            EntityAtrribute entityAtrribute = GetEntityAtrribute("Bloque", "QC_BLOCK");
            entityAtrributes.Add(entityAtrribute);

            entityAtrribute = GetEntityAtrribute("Ubicacion", "QC_UBICATION");
            entityAtrributes.Add(entityAtrribute);

            entityAtrribute = GetEntityAtrribute("Nivel", "QC_LEVEL");
            entityAtrributes.Add(entityAtrribute);

            // This key and QC_TYPE are always filled from finish and name, not from the host user
            // attributes.
            entityAtrribute = GetEntityAtrribute("Aplicacion", "QC_APPLICATION");
            entityAtrributes.Add(entityAtrribute);

            entityAtrribute = GetEntityAtrribute("Tipo", "QC_TYPE");
            entityAtrributes.Add(entityAtrribute);

            entityAtrribute = GetEntityAtrribute("Plano", "QC_SHEET");
            entityAtrributes.Add(entityAtrribute);

            entityAtrribute = GetEntityAtrribute("Vaciado", "QC_EMPTYING");
            entityAtrributes.Add(entityAtrribute);

            entityAtrribute = GetEntityAtrribute("Orden de Produccion", "QC_OP");
            entityAtrributes.Add(entityAtrribute);


            entityAtrribute = GetEntityAtrribute("Lookahead", "QC_LOOKAHEAD");
            entityAtrributes.Add(entityAtrribute);


            // Replaces the whole catalogue, so checked states from an earlier build are lost.
            ViewTools.EntityAtrributes = entityAtrributes;

        }

        /// <summary>
        /// Método que crea un objeto EntityAtrribute
        /// </summary>
        /// <param name="name"> Nombre del atributo </param>
        /// <param name="internalName"> Nombre interno del atributo </param>
        /// <returns></returns>
        private static EntityAtrribute GetEntityAtrribute(string name, string internalName)
        {
            EntityAtrribute entityAtrribute = new EntityAtrribute();

            entityAtrribute.Name = name;
            entityAtrribute.InternalName = internalName;
            // New entries start in the state of the select-all box at the moment the list is
            // built.
            entityAtrribute.IsChecked = ViewTools.IsCheckedAll;

            return entityAtrribute;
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
