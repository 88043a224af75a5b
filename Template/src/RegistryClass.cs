/*
 * Stores BindingLists by name and tracks which name is currently active. Active both selects a
 * list and returns it. GetActiveList returns it untyped, or null before any Active call.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Template
{
    public class RegistryClass
    {
        private readonly Dictionary<string, object> _registries = new Dictionary<string, object>();
        private string _activeKey = null;

        public void Save<T>(string Name, BindingList<T> list) where T : IDataClass
        {
            // Saving under an existing name replaces the stored list.
            _registries[Name] = list;
        }

        public BindingList<T> Active<T>(string Name) where T : IDataClass
        {
            if (!_registries.ContainsKey(Name))
                throw new KeyNotFoundException($"Classe '{Name}' non enregistrée");

            _activeKey = Name;

            // The cast succeeds only when T matches the element type used when the list was saved.
            return (BindingList<T>)_registries[Name];
        }

        public object GetActiveList()
        {
            if (_activeKey == null)
                return null;

            return _registries[_activeKey];
        }

        public string ActiveClassName => _activeKey;

        public bool IsActive(string Name) => _activeKey == Name;
    }
}
