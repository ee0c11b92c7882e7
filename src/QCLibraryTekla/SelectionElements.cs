using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace QCLibraryTekla
{
    /// <summary>
    /// Métodos para obtener los objetos seleccionados en el modelo.
    /// </summary>
    public class SelectionElements
    {
        /// <summary>
        /// Método que retorna las barras de refuerzo del host; ninguna si no hay host.
        /// </summary>
        public static List<ModelObject> GetRebarsOfHost(Part host)
        {
            List<ModelObject> rebars = new List<ModelObject>();
            if (host != null)
            {
                AddObjects(host.GetReinforcements(), rebars);
            }
            return rebars;
        }

        /// <summary>
        /// Método que retorna las piezas de la selección actual del modelo.
        /// </summary>
        public static List<ModelObject> ReturnPartsSelection(Model model)
        {
            List<ModelObject> parts = new List<ModelObject>();
            AddObjects(new ModelObjectSelector().GetSelectedObjects(), parts);
            parts.RemoveAll(x => !(x is Part));
            return parts;
        }

        /// <summary>
        /// Método que pide al usuario una pieza; retorna null si la selección se interrumpe.
        /// </summary>
        public static ModelObject ReturnPartSelection(Model model)
        {
            try
            {
                return new Picker().PickObject(Picker.PickObjectEnum.PICK_ONE_PART);
            }
            catch
            {
                return null;
            }
        }

        private static void AddObjects(IEnumerator objects, List<ModelObject> list)
        {
            while (objects.MoveNext())
            {
                list.Add(objects.Current as ModelObject);
            }
        }
    }
}
