using QCLibraryTekla;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using static SolraTo.ViewModel;

namespace SolraTo
{
    /// <summary>
    /// Copies the finish, the name and the ticked user attributes from selected host parts onto
    /// every reinforcing bar of each host.
    /// </summary>
    class RebarParameter
    {
        /// <summary>
        /// Order matters: the attribute check runs before the selection query, so the user is
        /// warned without touching the model when nothing is ticked.
        /// </summary>
        public static void Execute()
        {

            #region New attributes validator

            //validamos que el usuario seleccionó alguna propieda del listado.
            if (!ViewTools.EntityAttributesChecked.Any())
            {
                // An empty ticked list would still copy finish and name, so the run is stopped
                // here instead.
                MessageView infoMessage = new MessageView("Warning message", "No attribute has been selected");
                infoMessage.ShowDialog();
                return;
            }

            #endregion


            //obtenemos el objeto seleccionado en el modelo, puede ser single o multiple
            List<ModelObject> selections = TeklaTools.GetPartsSelect();

            //si esta vacío retorna
            if (!selections.Any())
            {
                MessageView warningMessage = new MessageView("Warning message", "No part selected");
                warningMessage.ShowDialog();
                return;
            }



            //realizamos la lógica de copiar las propiedades a las barras.

            #region preparamos los parametros de las barras y realizamos 

            foreach (Part item in selections)
            {
                //Ejecutamos la copia de los parametros
                CopyAttributes(item);
                          
            }

            #endregion



            //mostramos mensaje de confirmación.
            MessageView confirmationMessage = new MessageView("Confirmation message", "Attributes have been copied successfully");
            confirmationMessage.ShowDialog();
        }


        /// <summary>
        /// Método que copia las propiedades de un objeto hacía todas la barras del host.
        /// </summary>
        /// <param name="part"> Elemento que contiene las propiedades a copiar </param>
        public static void CopyAttributes(Part part)
        {
            //Obtenemos las barras que contiene el host
            var rebars = SelectionElements.GetRebarsOfHost(part);

            if (!rebars.Any())
                return;

            //extraemos los atributos del host.
            Dictionary<string, string> attributes = GetAttributes(part);

            // The same dictionary is written to every bar, so all bars of one host end up with
            // identical values for the chosen keys.
            foreach (ModelObject item in rebars)
            {
                CopyAttributes(attributes, item);
            }


        }


        /// <summary>
        /// Método que copia los atributos a un objeto de tipo reinforcingBar.
        /// </summary>
        /// <param name="attributes"> La lista de atributos. </param>
        /// <param name="r"> El objeto. </param>
        private static void CopyAttributes(Dictionary<string, string> attributes, ModelObject r)
        {
            // Left empty when replace is on, so no key is ever found and every attribute is
            // written over.
            Hashtable attributesBar = new Hashtable();

            //si no esta habilitado el replace extraemos los atribuitos del objeto
            if(!ViewTools.IsReplaceValue)
                r.GetStringUserProperties(ref attributesBar);

            // With replace off, only keys the bar has no string value for are written; existing
            // bar values win.
            foreach (var attribute in attributes)
            {
                //seteamos el atributo solo si  no existe en el object o esta activado el replace value
                if ((attributesBar.ContainsKey(attribute.Key)) && (!ViewTools.IsReplaceValue))
                {
                    // Skipped keys are left exactly as the bar had them, even when the host value
                    // differs.
                    continue;

                }

                //reemplazamos o asignamos el atributo faltante.
                try
                {
                    r.SetUserProperty(attribute.Key, attribute.Value);
                }
                catch (Exception)
                {
                    // A failed write skips only this key; the remaining keys and bars still get
                    // written and the success message is still shown.
                    continue;
                }
               
            }


        }

        /// <summary>
        /// Método que extrae los atributos del host.
        /// </summary>
        /// <param name="part"> El host</param>
        /// <returns> un dictionary con los atributos.</returns>
        public static Dictionary<string, string> GetAttributes(Part part)
        {
            Dictionary<string, string> attributesToCopy = new Dictionary<string, string>();
            Hashtable attributes = new Hashtable();

            part.GetStringUserProperties(ref attributes);

            // Finish and name are always copied under these two keys, whether or not they were
            // ticked.
            attributesToCopy.Add("QC_APPLICATION", part.Finish);
            attributesToCopy.Add("QC_TYPE", part.Name);


            foreach (EntityAttribute attribute in ViewTools.EntityAttributesChecked)
            {
                // These two keys are already filled from finish and name; adding them again would
                // make Dictionary.Add throw on a duplicate key.
                if (attribute.InternalName == "QC_APPLICATION" || attribute.InternalName == "QC_TYPE")
                { continue; }
                // Each ticked key appears once in the catalogue, so Add does not meet duplicates
                // here unless the list holds repeats.
                attributesToCopy.Add(attribute.InternalName, AttributeReading.GetStringValue(attributes, attribute.InternalName));
            }

            return attributesToCopy;

                   
        }
    }

}
