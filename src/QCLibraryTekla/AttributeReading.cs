using System.Collections;

namespace QCLibraryTekla
{
    /// <summary>
    /// Métodos para leer los atributos de usuario de un objeto.
    /// </summary>
    public class AttributeReading
    {
        /// <summary>
        /// Método que retorna el valor de texto de la clave; vacío si no existe.
        /// </summary>
        public static string GetStringValue(Hashtable attributes, string key)
        {
            return attributes[key] as string ?? string.Empty;
        }
    }
}
