using System;
using System.Runtime.InteropServices;
namespace IxdeVik
{
    /// <summary>
    /// Dual COM collection interface. Count gives the number of profiles, and GetItem returns one
    /// profile by its uint index. The valid index range is set by the native implementation.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("80C6DDA6-2B3A-49BE-9B20-80B41E32A268")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    // Объект -  это набор объектов IAdvancedCuttingProfile
    public interface IAdvancedCuttingProfiles
    {
        //Число объектов IAdvancedCuttingProfile в наборе
        [DispId(1)]
        uint Count { [DispId(1)] get; }

        //Возвращает нужный объект IAdvancedCuttingProfile
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IxdeVik.IAdvancedCuttingProfile GetItem([In] uint nItem);
    }
}
