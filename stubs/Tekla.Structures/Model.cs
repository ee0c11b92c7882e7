// Stands in for Tekla Structures' Open API, which needs a running Tekla Structures: the open model,
// its parts and their reinforcing bars are kept in this process. The real Tekla.Structures and
// Tekla.Structures.Model DLLs replace this project to work on a real model.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Tekla.Structures
{
    public class Identifier
    {
        public Guid GUID { get; set; } = Guid.NewGuid();
    }
}

namespace Tekla.Structures.Model
{
    public class Model
    {
        /// <summary>
        /// Name of the model open in the stand-in; null while no model is open.
        /// </summary>
        public static string OpenModelName { get; set; }

        public bool GetConnectionStatus()
        {
            return OpenModelName != null;
        }

        public ModelInfo GetInfo()
        {
            return new ModelInfo { ModelName = OpenModelName };
        }
    }

    public class ModelInfo
    {
        public string ModelName { get; set; }
    }

    public abstract class ModelObject
    {
        private readonly Hashtable userProperties = new Hashtable();

        public Identifier Identifier { get; set; } = new Identifier();

        public bool GetStringUserProperties(ref Hashtable values)
        {
            foreach (DictionaryEntry property in userProperties)
            {
                values[property.Key] = property.Value;
            }
            return true;
        }

        public bool SetUserProperty(string name, string value)
        {
            userProperties[name] = value;
            return true;
        }
    }

    public class Part : ModelObject
    {
        public string Name { get; set; }
        public string Finish { get; set; }
        public List<Reinforcement> Reinforcements { get; } = new List<Reinforcement>();

        public ModelObjectEnumerator GetReinforcements()
        {
            return new ModelObjectEnumerator(Reinforcements);
        }
    }

    public class Reinforcement : ModelObject
    {
    }

    public class ModelObjectEnumerator : IEnumerator
    {
        private readonly IEnumerator objects;

        internal ModelObjectEnumerator(IEnumerable objects)
        {
            this.objects = objects.GetEnumerator();
        }

        public object Current => objects.Current;

        public bool MoveNext()
        {
            return objects.MoveNext();
        }

        public void Reset()
        {
            objects.Reset();
        }
    }
}
