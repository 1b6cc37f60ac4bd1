/*
 * Holds one column preset's settings as properties that read and write through BindableBase's Get
 * and Set. PrimaryKey joins use case, beam type and id into the string that PresetsGroup uses as
 * its dictionary key. The preset can be written to an XML string and rebuilt from one with
 * XmlSerializer, which handles the public read/write properties shown here.
 */
using WCFBidirectionalConnection.Interfaces.Datastructures;
using System.Runtime.Serialization;
using WCFBidirectionalConnection.Interfaces;
using System.IO;
using System.Xml.Serialization;

namespace Plugin.SEM.XTUIInteroperability
{
    [DataContract(IsReference = true)]
  public  class FakeColumnPreset: BindableBase
    {
        
 
 

        public string Id { get => Get(); set => Set(value); }
        public string Description { get => Get(); set => Set(value); }
        public string UseCaseName { get => Get(); set => Set(value); }
        public string BeamType { get => Get(); set => Set(value); }
        



        public double HighVoltage { get => Get(); set => Set(value); }
        public FakeDetectorSettings DetectorSettings { get => Get(); set => Set(value); }
        public bool CompoundLensFilterIsOn { get => Get(); set => Set(value); }

        public double ThresholdEnergy { get => Get(); set => Set(value); }

        public bool BeamDecelerationIsOn { get => Get(); set => Set(value); }

        public double StageBias { get => Get(); set => Set(value); }

        public double Spotsize { get => Get(); set => Set(value); }
        public bool ATubeIsOn { get => Get(); set => Set(value); }

        public double ATubeVoltage { get => Get(); set => Set(value); }


        public DoubleXY BeamShiftCorr { get => Get(); set => Set(value); }
        public double WorkingDistanceCorr { get => Get(); set => Set(value); }

        public double Contrast { get => Get(); set => Set(value); }
        public double Brightness { get => Get(); set => Set(value); }


        public DoubleXY SourceTilt { get => Get(); set => Set(value); }
        public DoubleXY LensAlign { get => Get(); set => Set(value); }
        public DoubleXY StigmatorCenteringX { get => Get(); set => Set(value); }
        public DoubleXY StigmatorCenteringY { get => Get(); set => Set(value); }
        
        public DoubleXY Stigmator { get => Get(); set => Set(value); }




        /// <summary>
        /// The order is use case, then beam type, then id, joined by "#". For example, "Imaging",
        /// "Electron" and "7" give "Imaging#Electron#7". A null part adds nothing, because string
        /// concatenation treats null as empty. The key is worked out again on each call, so
        /// changing any of the three properties changes the key.
        /// </summary>
        public string PrimaryKey()
        {
            return this.UseCaseName + "#" + this.BeamType + "#" + this.Id;

        }

        /// <summary>
        /// The StringWriter collects the XML in memory, and its contents are returned before the
        /// using block disposes it.
        /// </summary>
        public string SerializeToXml()
        {
            using (var writer = new StringWriter())
            {
                var serializer = new XmlSerializer(typeof(FakeColumnPreset));
                serializer.Serialize(writer, this);
                return writer.ToString();

            }


        }

        /// <summary>
        /// XmlSerializer.Deserialize throws InvalidOperationException when the text is not
        /// well-formed XML or does not match the FakeColumnPreset shape. In that case the reader is
        /// not closed and no preset is returned.
        /// </summary>
        public static FakeColumnPreset DeserializeFromXml(string xml)
        {
            
                var serializer = new XmlSerializer(typeof(FakeColumnPreset));
            var stringReader = new StringReader(xml);
            var returnValue = (FakeColumnPreset)serializer.Deserialize(stringReader);
            stringReader.Close();
            return returnValue;
            

        }


    }
}
