/*
 * Holds a detector's type and mode as two string properties, stored through BindableBase and kept
 * inside a column preset.
 */
using System;
using System.Runtime.Serialization;
using WCFBidirectionalConnection.Interfaces;
using WCFBidirectionalConnection.Interfaces.Datastructures;


namespace Plugin.SEM.XTUIInteroperability
{
    [DataContract(IsReference = true)]
    public class FakeDetectorSettings: BindableBase
    {
        public string Type { get => Get(); set => Set(value); }
        public string Mode { get => Get(); set => Set(value); }
    }
}
