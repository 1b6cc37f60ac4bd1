/*
 * Keeps column presets in a dictionary keyed by each preset's PrimaryKey and offers filters over
 * them. Each filter walks the values and builds a new group that holds the same preset objects,
 * not copies, so changing a preset in a filtered group also changes it here. The whole group can
 * be written to an XML string and read back.
 */
using System;
using WCFBidirectionalConnection.Interfaces.Datastructures;
using System.Runtime.Serialization;
using WCFBidirectionalConnection.Interfaces;
using System.IO;
using System.Xml.Serialization;

namespace Plugin.SEM.XTUIInteroperability
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class PresetsGroup: BindableBase
    {
        /// <summary>
        /// Setting up an empty dictionary here lets AddOrModifyPreset and the filters work on a
        /// newly created group.
        /// </summary>
        public PresetsGroup()
        {
            Presets = new SerializableDictionary<string, FakeColumnPreset>();
        
        }
        public SerializableDictionary<string,FakeColumnPreset> Presets { get => Get(); set => Set(value); }

        /// <summary>
        /// A null preset is ignored. A preset whose use case, beam type and id match one already
        /// stored replaces it under the same key.
        /// </summary>
        public void AddOrModifyPreset(FakeColumnPreset cp)
        {
            if (cp == null) return;
            this.Presets[cp.PrimaryKey()] = cp;
        }

        /// <summary>
        /// Matching uses exact, case-sensitive string equality. Keys are worked out again from the
        /// presets, so a preset whose identifying fields changed after it was added appears under
        /// its new key.
        /// </summary>
        public PresetsGroup SelectPresetByUsecase(string usecasename)
        {
            PresetsGroup returnValue = new PresetsGroup();
            foreach(var preset in this.Presets.Values)
            {
                if (preset.UseCaseName == usecasename)
                    returnValue.AddOrModifyPreset(preset);
                }
            
            return returnValue;
        }

        public PresetsGroup SelectPresetByBeamType(string beamtype)
        {
            PresetsGroup returnValue = new PresetsGroup();
            foreach (var preset in this.Presets.Values)
            {
                if (preset.BeamType == beamtype)
                    returnValue.AddOrModifyPreset(preset);
            }
          
            return returnValue;
        }

        /// <summary>
        /// The predicate is called once for each preset. A null predicate throws
        /// NullReferenceException on the first preset, but only if the group is not empty.
        /// </summary>
        public PresetsGroup SelectPresets(Func<FakeColumnPreset,bool> predicate)
        {
            PresetsGroup returnValue = new PresetsGroup();
            foreach (var preset in this.Presets.Values)
            {
                if (predicate(preset))
                    returnValue.AddOrModifyPreset(preset);
            }
         
            return returnValue;
        }

        /// <summary>
        /// Returns the first match found while enumerating the values. It returns null when nothing
        /// matches or the group is empty.
        /// </summary>
        public FakeColumnPreset SelectFirst(Func<FakeColumnPreset, bool> predicate)
        {
           FakeColumnPreset returnValue = null;
            foreach (var preset in this.Presets.Values)
            {
                if (predicate(preset))
                    return preset;
            }
          
            return returnValue;
        }

   

       


        public string SerializeToXml()
        {
            using (var writer = new StringWriter())
            {
                var serializer = new XmlSerializer(typeof(PresetsGroup));
                serializer.Serialize(writer, this);
                return writer.ToString();

            }
        }

        /// <summary>
        /// The returned group's Presets come from the XML content. Malformed input throws
        /// InvalidOperationException from the serializer.
        /// </summary>
        public static PresetsGroup DeserializeFromXml(string xml)
        {

            var serializer = new XmlSerializer(typeof(PresetsGroup));
            var stringReader = new StringReader(xml);
            var returnValue = (PresetsGroup)serializer.Deserialize(stringReader);
            stringReader.Close();
            return returnValue;


        }
    }
}
