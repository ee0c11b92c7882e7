using QCLibraryTekla;
using System.Collections.Generic;
using Tekla.Structures.Model;

namespace SolraTo
{
    public class ViewModel
    {
        //Obtenemos la lista de atributos de smartpart
        private List<EntityAttribute> _attributes;

       

        //constructor
        public ViewModel()
        {
            //Conectamos con el modelo tekla
            if (TeklaTools.MyModel == null)
            {
                // Shares the handle with TeklaTools so both use the same connection.
                TeklaTools.MyModel = new Model();
            }

            //chequeamos que halla una conexión establecida
            if (!TeklaTools.MyModel.GetConnectionStatus())
            {
                //mostramos mensaje de error
                MessageView error = new MessageView("Warning message", "No open tekla model was found");
                error.ShowDialog();
                
                // Returning early leaves Attributes null, so the view shows no attribute list when
                // no model is open.
                return;
            }

            //Extraemos los atributos de Reinforce Bar
            TeklaTools.GetEntityAttributes();

            //Asignamos los atributos a la clase ViewModel(XAML)
            Attributes = ViewTools.EntityAttributes;

         
           

        }

        //Property list to view
        public List<EntityAttribute> Attributes
        {
            get => _attributes;
            set => _attributes = value;
        }

        //Status bindings
        public class EntityAttribute
        {
            public string Name { get; set; }
            /// <summary>
            /// Nullable so a bound checkbox can hold an undetermined third state.
            /// </summary>
            public bool? IsChecked { get; set; }
            public string InternalName { get; set; }
        }



    }
}
