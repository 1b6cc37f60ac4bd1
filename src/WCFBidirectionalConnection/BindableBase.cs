using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WCFBidirectionalConnection.Interfaces
{
    /// <summary>
    /// Keeps each property's value under the property's name, so a property is written
    /// <c>{ get => Get(); set => Set(value); }</c>; one never set reads as its type's default.
    /// </summary>
    public class BindableBase: INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        protected dynamic Get([CallerMemberName] string propertyName = null)
        {
            object returnValue;
            if (values.TryGetValue(propertyName, out returnValue))
                return returnValue;
            var type = GetType().GetProperty(propertyName).PropertyType;
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        protected void Set(object value, [CallerMemberName] string propertyName = null)
        {
            if (Equals((object)Get(propertyName), value))
                return;
            values[propertyName] = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
