using System;
using System.Runtime.InteropServices;

namespace IxdeVik
{
    /// <summary>
    /// Imported COM interface, so member order and DispIds must match the native definition;
    /// reordering or renumbering breaks vtable and late-bound callers alike. Type, Material,
    /// CuttingMaterial, Purpose and MeasurementSystem are read-only, so an entry's identity cannot
    /// be changed through this interface.
    /// </summary>
    [ComImport, ComVisible(true), Guid("8727C5CC-C1DA-4541-9D15-71514B675539")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [CLSCompliant(false)]
    public interface ICuttingProfile
    {
        /// <summary>
        /// Cutting profile type, material or custom.
        /// </summary>
        [DispId(1)]
        CuttingProfileType Type { [DispId(1)] get; }

        /// <summary>
        /// Material name
        /// </summary>
        [DispId(2)]
        string Material { [DispId(2)] get; }

        /// <summary>
        /// Get cutting material.
        /// </summary>
        [DispId(3)]
        string CuttingMaterial { [DispId(3)] get; }

        /// <summary>
        /// Purpose, a name of a purpose that this cutting profile is defined for, for example "roughing", "finishing".
        /// </summary>
        [DispId(4)]
        string Purpose { [DispId(4)] get; }

        /// <summary>
        /// Measurement system
        /// </summary>
        [DispId(5)]
        MeasurementSystem MeasurementSystem { [DispId(5)] get; }

        /// <summary>
        /// Feedrate
        /// </summary>
        [DispId(6)]
        double Feedrate { [DispId(6)] get; [DispId(6)] set; }
        /// <summary>
        /// Each numeric value is followed by a read-only flags word at the next DispId; the setter
        /// exists only on the value, so flags report status and cannot be written from here.
        /// </summary>
        [DispId(7)]
        uint FeedrateFlags { [DispId(7)] get; }

        /// <summary>
        /// Z feedrate
        /// </summary>
        [DispId(8)]
        double FeedrateZ { [DispId(8)] get; [DispId(8)] set; }
        /// <summary>
        /// Status flags for FeedrateZ, read-only like every flags member.
        /// </summary>
        [DispId(9)]
        uint FeedrateZFlags { [DispId(9)] get; }

        /// <summary>
        /// Reduced feedrate - used at turns or in difficult spots
        /// </summary>
        [DispId(10)]
        double ReducedFeedrate { [DispId(10)] get; [DispId(10)] set; }
        /// <summary>
        /// Status flags for ReducedFeedrate; MaxRedFeedrateAngle below is a separate value with its
        /// own flags.
        /// </summary>
        [DispId(11)]
        uint ReducedFeedrateFlags { [DispId(11)] get; }

        /// <summary>
        /// Fullcut feedrate
        /// </summary>
        [DispId(12)]
        double FullcutFeedrate { [DispId(12)] get; [DispId(12)] set; }
        [DispId(13)]
        uint FullcutFeedrateFlags { [DispId(13)] get; }

        /// <summary>
        /// Spindle speed
        /// </summary>
        [DispId(14)]
        double SpindleSpeed { [DispId(14)] get; [DispId(14)] set; }
        /// <summary>
        /// Status flags for SpindleSpeed; its unit comes from SpindleSpeedUnit, not from these
        /// flags.
        /// </summary>
        [DispId(15)]
        uint SpindleSpeedFlags { [DispId(15)] get; }

        /// <summary>
        /// Cutting speed, vc
        /// </summary>
        [DispId(16)]
        double CuttingSpeed { [DispId(16)] get; [DispId(16)] set; }
        /// <summary>
        /// Status flags for CuttingSpeed.
        /// </summary>
        [DispId(17)]
        uint CuttingSpeedFlags { [DispId(17)] get; }

        /// <summary>
        /// Feedrate per edge, this cutting profile has.
        /// </summary>
        [DispId(18)]
        double FeedratePerEdge { [DispId(18)] get; [DispId(18)] set; }
        [DispId(19)]
        uint FeedratePerEdgeFlags { [DispId(19)] get; }

        /// <summary>
        /// Drilling feedrate
        /// </summary>
        [DispId(20)]
        double DrillingFeedrate { [DispId(20)] get; [DispId(20)] set; }
        [DispId(21)]
        uint DrillingFeedrateFlags { [DispId(21)] get; }

        /// <summary>
        /// Cutting width
        /// </summary>
        [DispId(22)]
        double CuttingWidth { [DispId(22)] get; [DispId(22)] set; }
        [DispId(23)]
        uint CuttingWidthFlags { [DispId(23)] get; }

        /// <summary>
        /// Cutting length
        /// </summary>
        [DispId(24)]
        double CuttingLength { [DispId(24)] get; [DispId(24)] set; }
        /// <summary>
        /// CuttingDirection that follows has no flags member, and neither do SpindleSpeedUnit and
        /// FeedrateUnit, so DispIds skip no slot for them.
        /// </summary>
        [DispId(25)]
        uint CuttingLengthFlags { [DispId(25)] get; }

        /// <summary>
        /// Cutting direction
        /// </summary>
        [DispId(26)]
        CuttingDirection CuttingDirection { [DispId(26)] get; [DispId(26)] set; }

        /// <summary>
        /// Maximum turn angle.
        /// </summary>
        [DispId(27)]
        double MaxRedFeedrateAngle { [DispId(27)] get; [DispId(27)] set; }
        [DispId(28)]
        uint MaxRedFeedrateAngleFlags { [DispId(28)] get; }

        /// <summary>
        /// Plunge angle
        /// </summary>
        [DispId(29)]
        double PlungeAngle { [DispId(29)] get; [DispId(29)] set; }
        [DispId(30)]
        uint PlungeAngleFlags { [DispId(30)] get; }

        /// <summary>
        /// Supported coolants
        /// </summary>
        [DispId(31)]
        string Coolants { [DispId(31)] get; [DispId(31)] set; }
        /// <summary>
        /// Coolants is a string rather than a number, yet it keeps the same value-then-flags
        /// pairing.
        /// </summary>
        [DispId(32)]
        uint CoolantsFlags { [DispId(32)] get; }

        /// <summary>
        /// Spindle speed unit
        /// </summary>
        [DispId(33)]
        SpindleSpeedUnit SpindleSpeedUnit { [DispId(33)] get; [DispId(33)] set; }

        /// <summary>
        /// Feedrate unit
        /// </summary>
        [DispId(34)]
        FeedrateUnit FeedrateUnit { [DispId(34)] get; [DispId(34)] set; }

        /// <summary>
        /// Feedrate per rev
        /// </summary>
        [DispId(35)]
        double FeedratePerRev { [DispId(35)] get; [DispId(35)] set; }
        /// <summary>
        /// Per-revolution feedrates sit beside the plain feedrates as separate members with
        /// separate flags; setting one does not go through the other in this interface.
        /// </summary>
        [DispId(36)]
        uint FeedratePerRevFlags { [DispId(36)] get; }

        /// <summary>
        /// Reduced feedrate per rev
        /// </summary>
        [DispId(37)]
        double ReducedFeedratePerRev { [DispId(37)] get; [DispId(37)] set; }
        [DispId(38)]
        uint ReducedFeedratePerRevFlags { [DispId(38)] get; }

        /// <summary>
        /// Retract feedrate
        /// </summary>
        [DispId(39)]
        double RetractFeedrate { [DispId(39)] get; [DispId(39)] set; }
        [DispId(40)]
        uint RetractFeedrateFlags { [DispId(40)] get; }

        /// <summary>
        /// Retract feedrate per revolution, in length/revolution
        /// </summary>
        [DispId(41)]
        double RetractFeedratePerRev { [DispId(41)] get; [DispId(41)] set; }
        [DispId(42)]
        uint RetractFeedratePerRevFlags { [DispId(42)] get; }

        /// <summary>
        /// Approach feedrate
        /// </summary>
        [DispId(43)]
        double ApproachFeedrate { [DispId(43)] get; [DispId(43)] set; }
        [DispId(44)]
        uint ApproachFeedrateFlags { [DispId(44)] get; }

        /// <summary>
        /// Stroke feedrate
        /// </summary>
        [DispId(45)]
        double StrokeFeedrate { [DispId(45)] get; [DispId(45)] set; }
        [DispId(46)]
        uint StrokeFeedrateFlags { [DispId(46)] get; }

        /// <summary>
        /// Recommended overlap for top edge stroke. (Angular)
        /// </summary>
        [DispId(47)]
        double OverlapTop { [DispId(47)] get; [DispId(47)] set; }
        /// <summary>
        /// Overlaps are angular values, unlike the feedrates and widths around them.
        /// </summary>
        [DispId(48)]
        uint OverlapTopFlags { [DispId(48)] get; }

        /// <summary>
        /// Recommended overlap for bottom edge stroke. (Angular)
        /// </summary>
        [DispId(49)]
        double OverlapBottom { [DispId(49)] get; [DispId(49)] set; }
        /// <summary>
        /// Last DispId is 50; new members must take higher numbers to keep existing ids stable.
        /// </summary>
        [DispId(50)]
        uint OverlapBottomFlags { [DispId(50)] get; }
    }
}
