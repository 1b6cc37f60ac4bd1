/*
 * Builds a column preset that carries only its identifying strings. The voltage, spot size, bias,
 * correction, contrast and brightness settings are set to zero, the switches are off and the
 * detector type and mode are empty strings.
 */
using System;
using WCFBidirectionalConnection.Interfaces.Datastructures;

namespace Plugin.SEM.XTUIInteroperability
{
    public static class ColumnPresetFactory
    {
        public static FakeColumnPreset Create(string id,string usecasename,string beamtype)
            {
            // Description, CompoundLensFilterIsOn, ThresholdEnergy, SourceTilt, LensAlign and the
            // stigmator properties are not assigned. For example, Create("1","Imaging","Electron")
            // gives the PrimaryKey "Imaging#Electron#1".
            return new FakeColumnPreset()
            {
                Id=id,
                UseCaseName=usecasename, 
                BeamType=beamtype,
                HighVoltage = 0,
                Spotsize = 0,
                BeamDecelerationIsOn = false,
                StageBias = 0,
                ATubeIsOn = false,
                ATubeVoltage = 0,
                BeamShiftCorr = new DoubleXY(0,0),
                WorkingDistanceCorr = 0,
                Contrast = 0,
                Brightness = 0,
                DetectorSettings=new FakeDetectorSettings() { Type="",Mode=""},


                };
            }

        }
    }
